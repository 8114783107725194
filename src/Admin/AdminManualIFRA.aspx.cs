/*
 * Admin page for tb_ingrediente in an Access database, bound through AccessDataSource1. Search,
 * save and delete build SQL text by concatenation and hand it to the data source's Select, Update
 * or Insert command. Panel1/Panel2 (search and grid) and Panel3/Panel4 (form and buttons) are
 * swapped to move between list and form. The search SQL and the edited ingredient code are kept in
 * Session, and the search text is kept in ViewState. A code of int.MinValue means a new record.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Cyvenex.Admin
{
    public partial class AdminManualIFRA : Cyvenex.cPadraoPagina
    {

        #region Propriedades

        /// <summary>
        /// Last search text as typed, read back by GridView1_PageIndexChanging.
        /// </summary>
        private string strBusca
        {
            get
            {
                if (ViewState["strBusca"] != null)
                    return ViewState["strBusca"].ToString();
                else
                    return "";
            }
            set
            {
                ViewState["strBusca"] = value;
            }
        }

        private bool bolBusca
        {
            get
            {
                if (ViewState["bolBusca"] == null)
                {
                    return true;
                }
                else
                {
                    return Convert.ToBoolean(ViewState["bolBusca"]);
                }
            }
            set
            {
                ViewState["bolBusca"] = value;
            }

        }

        /// <summary>
        /// Current search SQL, kept in Session so GridView1_Sorting rebinds with the same filter.
        /// Being in Session, it is shared by all pages of the same session. It falls back to the
        /// unfiltered base query.
        /// </summary>
        private string strMySelectComand {
            get
            {
                if (Session["strMySelectComand"]!=null)
                    return Session["strMySelectComand"].ToString();
                else
                    return strSelectComand;
            } 
            set {
                Session["strMySelectComand"] = value;
            }
        }

        /// <summary>
        /// Code of the ingredient being edited; int.MinValue, also returned when unset, puts
        /// Button3_Click in insert mode.
        /// </summary>
        private int intCodigoIngrediente
        {
            get
            {
                if (Session["intCodigoIngrediente"] != null)
                    return Convert.ToInt32(Session["intCodigoIngrediente"]);
                else
                    return int.MinValue;
            }
            set
            {
                Session["intCodigoIngrediente"] = value;
            }
        }

        #endregion Propriedades

        /// <summary>
        /// Lists only rows with fg_excluido = 0, which Excluir sets to 1. It ends in a WHERE clause
        /// so searches can append AND conditions.
        /// </summary>
        private string strSelectComand = "SELECT [cd_ingrediente], [cd_cas], [ds_nome_ifra], [ind_recomendacao], [dt_alteracao], [ds_nome_inci], ds_nome_ifra_ordena FROM [tb_ingrediente] WHERE fg_excluido = 0 ";
        /// <summary>
        /// DataFile is set on each request before any command runs. The first visit searches empty
        /// text, and LIKE '%%' matches any row with at least one searched column non-null.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            AccessDataSource1.DataFile = Cyvenex.Util.CaminhoArquivoCyvenexMDB;
            if (!IsPostBack)
            {
                Button1_Click(null, null);
            }
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            BuscarBotao(TextBox1.Text);
        }

        /// <summary>
        /// Resets to page 0 and stores the raw text for paging. Single quotes become spaces, and
        /// double quotes and semicolons are dropped, e.g. O'Neil searches for O Neil. The text then
        /// goes into five LIKE conditions joined by OR. GridView1.Sort raises GridView1_Sorting,
        /// which binds with the SQL just stored.
        /// </summary>
        private void BuscarBotao(string strTexto)
        {
            GridView1.PageIndex = 0;
            strBusca = strTexto;
            Panel1.Visible = true;
            Panel2.Visible = true;
            Panel3.Visible = false;
            Panel4.Visible = false;
            strTexto = strTexto.Replace("'", " ").Replace("\"", "").Replace(";", "");
            strMySelectComand = strSelectComand + " AND (ds_nome_ifra LIKE '%" + strTexto + "%' ";
            strMySelectComand = strMySelectComand + " OR cd_cas LIKE '%" + strTexto + "%' ";
            strMySelectComand = strMySelectComand + " OR ds_nome_inci LIKE '%" + strTexto + "%' ";
            strMySelectComand = strMySelectComand + " OR ds_sinonimos LIKE '%" + strTexto + "%' ";
            strMySelectComand = strMySelectComand + " OR ds_produto LIKE '%" + strTexto + "%') ";
            AccessDataSource1.SelectCommand = strMySelectComand;
            GridView1.Sort("ds_nome_ifra_ordena", GridView1.SortDirection);            
            GridView1.DataBind();
        }

        /// <summary>
        /// Opens an empty form in insert mode.
        /// </summary>
        protected void Button2_Click(object sender, EventArgs e)
        {
            Panel1.Visible = false;
            Panel2.Visible = false;
            Panel3.Visible = true;
            Panel4.Visible = true;
            intCodigoIngrediente = int.MinValue;
            LimparCampos();
        }

        /// <summary>
        /// Doubles single quotes so O'Neil stays inside its SQL literal as 'O''Neil'; null passes
        /// through and concatenates as empty text.
        /// </summary>
        private static string EscaparAspas(string texto)
        {
            return texto == null ? null : texto.Replace("'", "''");
        }

        /// <summary>
        /// A non-empty upload must end in .pdf (any case), or nothing is saved. The file is stored
        /// under CaminhoArquivoUpload by its bare name, replacing any file of that name. The path
        /// is plain concatenation, so the setting needs a trailing separator.
        /// </summary>
        protected void Button3_Click(object sender, EventArgs e)
        {
            if (fupArquivo.FileName.Trim() != "")
            {
                if (!System.IO.Path.GetExtension(fupArquivo.FileName).Equals(".pdf", StringComparison.OrdinalIgnoreCase))
                {
                    ExibirMensagem("O arquivo anexo deve ser um PDF.");
                    return;
                }
                if (System.IO.File.Exists(CaminhoArquivoUpload + System.IO.Path.GetFileName(fupArquivo.FileName)))
                {
                    System.IO.File.Delete(CaminhoArquivoUpload + System.IO.Path.GetFileName(fupArquivo.FileName));
                }
                fupArquivo.SaveAs(CaminhoArquivoUpload + System.IO.Path.GetFileName(fupArquivo.FileName));
            }
            string strSQL = "";
            // dt_alteracao is written as dd/MM/yyyy HH:mm text. ds_arquivo changes only when a
            // file was uploaded. The month/year box is prefixed with '01/' to mean the first day
            // of that month, and an empty box writes null. The branches differ only in where
            // commas fall, so the SET list stays valid before WHERE.
            if (intCodigoIngrediente != int.MinValue)
            {
                strSQL = "UPDATE tb_ingrediente SET dt_alteracao = '" + DateTime.Now.ToString("dd/MM/yyyy HH:mm") + "', ";
                strSQL = strSQL + "cd_cas = '" + EscaparAspas(txtCas.Text) + "',";
                strSQL = strSQL + "ds_nome_inci = '" + EscaparAspas(txtNomeInci.Text) + "',";
                strSQL = strSQL + "ds_nome_ifra = '" + EscaparAspas(txtNomeIfra.Text) + "',";
                strSQL = strSQL + "ds_nome_ifra_ordena = '" + EscaparAspas(txtNomeIfraOrdenacao.Text) + "',";
                strSQL = strSQL + "ind_recomendacao = '" + EscaparAspas(txtRecomendacao.Text) + "',";
                strSQL = strSQL + "ds_sinonimos = '" + EscaparAspas(txtSinonimos.Text) + "',";
                strSQL = strSQL + "ds_produto = '" + EscaparAspas(txtDescricao.Text) + "',";

                if (fupArquivo.FileName.Trim() != "")
                {
                    if (txtDataAditamento.Text != "")
                    {
                        strSQL = strSQL + "dt_ultimo_aditamento = '01/" + EscaparAspas(txtDataAditamento.Text) + "',";
                    }
                    else
                    {
                        strSQL += "dt_ultimo_aditamento = null,";
                    }
                    strSQL = strSQL + "ds_arquivo = '" + EscaparAspas(fupArquivo.FileName) + "'";
                }
                else if (txtDataAditamento.Text != "")
                {
                    strSQL = strSQL + "dt_ultimo_aditamento = '01/" + EscaparAspas(txtDataAditamento.Text) + "'";
                }
                else
                {
                    strSQL += "dt_ultimo_aditamento = null";
                }

                strSQL = strSQL + " WHERE (cd_ingrediente = " + intCodigoIngrediente.ToString() + ")";
                AccessDataSource1.UpdateCommand = strSQL;
                AccessDataSource1.Update();
            }
            else
            {
                // Values follow the column list order. ds_arquivo gets the uploaded name, or empty
                // text when no file was sent.
                strSQL = "insert into tb_ingrediente (";
                strSQL += "cd_cas, ";
                strSQL += "ds_nome_inci, ";
                strSQL += "ds_nome_ifra, ";
                strSQL += "ds_nome_ifra_ordena, ";
                strSQL += "ind_recomendacao, ";
                strSQL += "ds_sinonimos, ";
                strSQL += "ds_produto, ";
                strSQL += "dt_ultimo_aditamento, ";
                strSQL += "ds_arquivo, ";
                strSQL += "dt_alteracao) ";
                strSQL += "Values ( ";
                strSQL = strSQL + "'" + EscaparAspas(txtCas.Text);
                strSQL = strSQL + "', '" + EscaparAspas(txtNomeInci.Text);
                strSQL = strSQL + "', '" + EscaparAspas(txtNomeIfra.Text);
                strSQL = strSQL + "', '" + EscaparAspas(txtNomeIfraOrdenacao.Text);
                strSQL = strSQL + "', '" + EscaparAspas(txtRecomendacao.Text);
                strSQL = strSQL + "', '" + EscaparAspas(txtSinonimos.Text);
                strSQL = strSQL + "', '" + EscaparAspas(txtDescricao.Text);
                if (txtDataAditamento.Text == "")
                {
                    strSQL += "', null";
                    strSQL = strSQL + ", '" + EscaparAspas(fupArquivo.FileName);
                }
                else
                {
                    strSQL = strSQL + "', '" + "01/" + EscaparAspas(txtDataAditamento.Text);
                    strSQL = strSQL + "', '" + EscaparAspas(fupArquivo.FileName);
                }
                strSQL = strSQL + "', '" + DateTime.Now.ToString("dd/MM/yyyy HH:mm") + "')";
                AccessDataSource1.InsertCommand = strSQL;
                AccessDataSource1.Insert();
            }
            // Leaves edit state and reruns the search with the box text, which also shows the list
            // panels again.
            intCodigoIngrediente = int.MinValue;
            Button1_Click(null, null);
        }

        protected void Button4_Click(object sender, EventArgs e)
        {
            Button1_Click(null, null);
            intCodigoIngrediente = int.MinValue;
            LimparCampos();
        }

        /// <summary>
        /// CommandArgument is used as the row index into DataKeys to get the ingredient code.
        /// Editar shows the stored date as MM/yyyy, which matches the '01/' prefix added on save,
        /// and shows '!Vazio!' for no file. Excluir only sets fg_excluido = 1, so the row leaves
        /// the base query but stays in the table.
        /// </summary>
        protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Editar")
            {
                intCodigoIngrediente = Convert.ToInt32(GridView1.DataKeys[Convert.ToInt32(e.CommandArgument)].Value);
                AccessDataSource1.SelectCommand = "SELECT cd_cas, ds_nome_inci, ds_nome_ifra, ds_nome_ifra_ordena, ind_recomendacao, ds_sinonimos, ds_produto, dt_ultimo_aditamento, ds_arquivo, dt_alteracao FROM tb_ingrediente WHERE (cd_ingrediente = " + intCodigoIngrediente.ToString() + ")";
                System.Data.DataView dv = (System.Data.DataView)AccessDataSource1.Select(new System.Web.UI.DataSourceSelectArguments(""));
                System.Data.DataTable dt = dv.Table;
                System.Data.DataRow dr = dt.Rows[0];
                txtCas.Text = dr["cd_cas"].ToString();
                txtNomeInci.Text = dr["ds_nome_inci"].ToString();
                txtNomeIfra.Text = dr["ds_nome_ifra"].ToString();
                txtNomeIfraOrdenacao.Text = dr["ds_nome_ifra_ordena"].ToString();
                txtRecomendacao.Text = dr["ind_recomendacao"].ToString();
                txtSinonimos.Text = dr["ds_sinonimos"].ToString();
                txtDescricao.Text = dr["ds_produto"].ToString();
                txtDataAditamento.Text = dr["dt_ultimo_aditamento"] == DBNull.Value ? "" : Convert.ToDateTime(dr["dt_ultimo_aditamento"]).ToString("MM/yyyy");
                lblArquivo.Text = dr["ds_arquivo"] == DBNull.Value ? "!Vazio!" : dr["ds_arquivo"].ToString();
                Panel1.Visible = false;
                Panel2.Visible = false;
                Panel3.Visible = true;
                Panel4.Visible = true;
            }
            else if (e.CommandName == "Excluir")
            {
                AccessDataSource1.UpdateCommand = "UPDATE tb_ingrediente SET dt_alteracao = '" + DateTime.Now.ToString("dd/MM/yyyy HH:mm") + "', fg_excluido = 1 WHERE (cd_ingrediente = " + Convert.ToInt32(GridView1.DataKeys[Convert.ToInt32(e.CommandArgument)].Value).ToString() + ")";
                AccessDataSource1.Update();
                Button1_Click(null, null);
            }
        }

        /// <summary>
        /// Rebinds with the stored search SQL, leaving the ordering to the GridView and data
        /// source.
        /// </summary>
        protected void GridView1_Sorting(object sender, GridViewSortEventArgs e)
        {
            AccessDataSource1.SelectCommand = strMySelectComand;
            GridView1.DataBind();
        }

        /// <summary>
        /// '!Vazio!' is the label text for no attached file, as Editar shows for a null ds_arquivo.
        /// </summary>
        private void LimparCampos()
        {
            txtCas.Text = "";
            txtNomeInci.Text = "";
            txtNomeIfra.Text = "";
            txtNomeIfraOrdenacao.Text = "";
            txtRecomendacao.Text = "";
            txtSinonimos.Text = "";
            txtDescricao.Text = "";
            txtDataAditamento.Text = "";
            lblArquivo.Text = "!Vazio!";
        }
        /// <summary>
        /// \r\n is replaced first so a Windows line break becomes one &lt;br&gt;, not two.
        /// </summary>
        protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {                    
                e.Row.Cells[2].Text = e.Row.Cells[2].Text.Replace("\r\n", "<br>").Replace("\n", "<br>").Replace("\r", "<br>");

            }
        }
        /// <summary>
        /// BuscarBotao resets PageIndex to 0 and binds. The requested index is set afterwards so
        /// that reset does not override it.
        /// </summary>
        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            BuscarBotao(strBusca);
             
            GridView1.PageIndex = e.NewPageIndex;
        
        }
    }
}
