/*
 * Searches the ingredient table of the Access file at Util.CaminhoArquivoCyvenexMDB and shows
 * matching rows in GridView1. It offers a text search over five columns or letter links that match
 * the start of ds_nome_ifra_ordena. Each search stores its parameterized query in Session and
 * records the term and the search mode in ViewState. AplicarConsulta then turns the stored query
 * and term into the data source's command and parameters. Sorting and paging replay that stored
 * state, so the grid keeps showing the current search, and the Norma row command sends a stored
 * PDF as a download.
 */
using System;
using System.IO;
using System.Web.UI.WebControls;
using System.Web;
using System.Web.Configuration;

namespace Cyvenex
{
    public partial class ManualIFRA : cPadraoPagina
    {
        private string strBusca
        {
            get
            {
                // The search term last applied; reads as an empty string before any search.
                if (ViewState["strBusca"] != null)
                {
                    return ViewState["strBusca"].ToString();
                }
                else
                {
                    return "";
                }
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
                // true means text-search mode and false letter mode when a search is replayed for
                // paging; it reads true when never set.
                if (ViewState["bolBusca"] != null)
                {
                    return Convert.ToBoolean(ViewState["bolBusca"]);
                }
                else
                {
                    return true;
                }
            }
            set
            {
                ViewState["bolBusca"] = value;
            }
        }

        /// <summary>
        /// Base query with no placeholders; AplicarConsulta's placeholder count depends on this
        /// text containing no '?'.
        /// </summary>
        private String strSelectComand = "SELECT cd_cas, ds_nome_inci, ds_nome_ifra, ds_nome_ifra_ordena, ind_recomendacao, dt_ultimo_aditamento, ds_arquivo FROM tb_ingrediente WHERE fg_excluido = 0 ";

        private String strMySelectComand
        {
            get
            {
                // Kept in Session, so it is shared by every request of the user's session that
                // reads this key; falls back to the base query.
                if (Session["strMySelectComand"] != null)
                {
                    return Session["strMySelectComand"].ToString();
                }
                else
                {
                    return strSelectComand;
                }
            }
            set
            {
                Session["strMySelectComand"] = value;
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Set on every request so the data source points at the Access file before any
            // binding.
            AccessDataSource1.DataFile = Util.CaminhoArquivoCyvenexMDB;

            if (!IsPostBack)
            {
                // The first request runs a text search with the box's current text; an empty box
                // gives the pattern %% for every placeholder.
                Button1_Click1(null, null);
            }
        }

        protected void Button1_Click1(object sender, EventArgs e)
        {
            BuscarBotao(TextBox1.Text);
        }

        private void BuscarBotao(string strTexto)
        {
            // Double quotes and semicolons are removed, e.g. rose;"a becomes rosea.
            strTexto = strTexto.Replace("\"", "");
            strTexto = strTexto.Replace(";", "");

            // A new search starts at page 0; paging sets the wanted page afterwards.
            GridView1.PageIndex = 0;
            strBusca = strTexto;
            bolBusca = true;

            // Five placeholders, which OLE DB binds by position in this order; AplicarConsulta
            // gives each of them %term%.
            strMySelectComand = strSelectComand + " AND (ds_nome_ifra LIKE ? ";
            strMySelectComand = strMySelectComand + " OR cd_cas LIKE ? ";
            strMySelectComand = strMySelectComand + " OR ds_nome_inci LIKE ? ";
            strMySelectComand = strMySelectComand + " OR ds_sinonimos LIKE ? ";
            strMySelectComand = strMySelectComand + " OR ds_produto LIKE ? )";

            AplicarConsulta();

            // GridView.Sort raises the Sorting event, whose handler reapplies the query and binds
            // before the DataBind below.
            GridView1.Sort("ds_nome_ifra_ordena", GridView1.SortDirection);
            GridView1.DataBind();
        }

        private void Buscar(string strNomeIfra)
        {
            GridView1.PageIndex = 0;
            strBusca = strNomeIfra;
            bolBusca = false;

            // Letter mode uses one placeholder, which AplicarConsulta fills with a prefix pattern,
            // e.g. A gives A%.
            strMySelectComand = strSelectComand + " AND ds_nome_ifra_ordena LIKE ? ";

            AplicarConsulta();

            GridView1.DataBind();
        }

        private void AplicarConsulta()
        {
            AccessDataSource1.SelectCommand = strMySelectComand;
            AccessDataSource1.SelectParameters.Clear();
            // The '?' count tells the modes apart: one placeholder means prefix matching, any
            // other count wraps the term on both sides. The text search musk yields five
            // parameters p0 to p4, each %musk%, while the letter B yields a single B%.
            int qtdParametros = strMySelectComand.Split('?').Length - 1;
            string valor = qtdParametros == 1 ? strBusca + "%" : "%" + strBusca + "%";
            for (int i = 0; i < qtdParametros; i++)
            {
                AccessDataSource1.SelectParameters.Add("p" + i, valor);
            }
        }
        
        /// <summary>
        /// Each letter link runs a prefix search on its own letter; the handlers down to Z follow
        /// the same form.
        /// </summary>
        protected void lnkA_Click(object sender, EventArgs e)
        {
            Buscar("A");
        }

        protected void lnkB_Click(object sender, EventArgs e)
        {
            Buscar("B");
        }

        protected void lnkC_Click(object sender, EventArgs e)
        {
            Buscar("C");
        }

        protected void lnkD_Click(object sender, EventArgs e)
        {
            Buscar("D");
        }

        protected void lnkE_Click(object sender, EventArgs e)
        {
            Buscar("E");
        }

        protected void lnkF_Click(object sender, EventArgs e)
        {
            Buscar("F");
        }

        protected void lnkG_Click(object sender, EventArgs e)
        {
            Buscar("G");
        }

        protected void lnkH_Click(object sender, EventArgs e)
        {
            Buscar("H");
        }

        protected void lnkI_Click(object sender, EventArgs e)
        {
            Buscar("I");
        }

        protected void lnkJ_Click(object sender, EventArgs e)
        {
            Buscar("J");
        }

        protected void lnkK_Click(object sender, EventArgs e)
        {
            Buscar("K");
        }

        protected void lnkL_Click(object sender, EventArgs e)
        {
            Buscar("L");
        }

        protected void lnkM_Click(object sender, EventArgs e)
        {
            Buscar("M");
        }

        protected void lnkN_Click(object sender, EventArgs e)
        {
            Buscar("N");
        }

        protected void lnkO_Click(object sender, EventArgs e)
        {
            Buscar("O");
        }

        protected void lnkP_Click(object sender, EventArgs e)
        {
            Buscar("P");
        }

        protected void lnkQ_Click(object sender, EventArgs e)
        {
            Buscar("Q");
        }

        protected void lnkR_Click(object sender, EventArgs e)
        {
            Buscar("R");
        }

        protected void lnkS_Click(object sender, EventArgs e)
        {
            Buscar("S");
        }

        protected void lnkT_Click(object sender, EventArgs e)
        {
            Buscar("T");
        }

        protected void lnkU_Click(object sender, EventArgs e)
        {
            Buscar("U");
        }

        protected void lnkV_Click(object sender, EventArgs e)
        {
            Buscar("V");
        }

        protected void lnkW_Click(object sender, EventArgs e)
        {
            Buscar("W");
        }

        protected void lnkX_Click(object sender, EventArgs e)
        {
            Buscar("X");
        }

        protected void lnkY_Click(object sender, EventArgs e)
        {
            Buscar("Y");
        }
        
        protected void lnkZ_Click(object sender, EventArgs e)
        {
            Buscar("Z");
        }

        protected void GridView1_Sorting(object sender, GridViewSortEventArgs e)
        {
            // Restores the command and parameters from the stored query and term before rebinding,
            // so sorting stays within the current search.
            AplicarConsulta();
            GridView1.DataBind();
         }

        protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Norma")
            {
                // FileInfo.Length throws FileNotFoundException when the file named by the command
                // argument is absent from CaminhoArquivoUpload.
                FileInfo file = new FileInfo(CaminhoArquivoUpload + e.CommandArgument);
                Response.Clear();
                Response.AddHeader("Content-Length", file.Length.ToString());
                Response.AddHeader("Content-Disposition", "attachment;filename=" + e.CommandArgument);
                Response.ContentType = "application/pdf";
                Response.WriteFile(file.FullName);
                Response.Flush();
                // Response.End ends the request here, so no page markup follows the PDF bytes.
                Response.End();
            }
        }

        protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // \r\n is replaced before the single characters: a\r\nb becomes a<br>b, whereas
                // replacing \n first would give a\r<br>b and then a<br><br>b.
                e.Row.Cells[2].Text = e.Row.Cells[2].Text.Replace("\r\n", "<br>");
                e.Row.Cells[2].Text = e.Row.Cells[2].Text.Replace("\n", "<br>");
                e.Row.Cells[2].Text = e.Row.Cells[2].Text.Replace("\r", "<br>");
            }
        }

        protected void GridView1_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Replays the search in the stored mode, which resets PageIndex to 0 and binds; the
            // new index is set afterwards so that reset does not override it.
            if (!bolBusca)
            {
                Buscar(strBusca);
            }
            else
            {
                BuscarBotao(strBusca);
            }
            GridView1.PageIndex = e.NewPageIndex;
        }
    }
}
