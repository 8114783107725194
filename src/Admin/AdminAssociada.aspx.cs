/*
 * Admin page that lists, searches, sorts, adds, edits and deactivates associated companies through
 * EmpresaAssociadaBO. HabilitarEdicaoAssociado switches it between grid mode and form mode. The
 * current mode sits in the session-backed Acao from cPadraoPagina, while the edited record's code
 * and the sort column sit in ViewState. Editing works like this: RowCommand loads a record into
 * the form and sets Acao to Update. Confirm then calls GravarAssociado, which builds an object
 * from the form and inserts or updates it according to Acao.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using Cyvenex.BusinessObjects;
using Cyvenex;
using Cyvenex.DataModel;
using System.IO;

namespace Cyvenex.Admin
{
    public partial class AdminAssociada : cPadraoPagina
    {

        #region Propriedades
        /// <summary>
        /// Code of the record being edited, kept in ViewState; reads 0 when nothing is stored,
        /// since Convert.ToInt32 turns null into 0.
        /// </summary>
        private int CodAssociado
        {
            get { return Convert.ToInt32(ViewState["cd_associada_editar"]); }
            set { ViewState["cd_associada_editar"] = value; }
        }

        /// <summary>
        /// Sort expression used by every grid query; empty until a column is sorted or BindGrid
        /// stores its default.
        /// </summary>
        private string OrdenarPor
        {
            get
            {
                if (ViewState["OrdenarPor"] != null)
                {
                    return Convert.ToString(ViewState["OrdenarPor"]);
                }
                else
                {
                    return string.Empty;
                }
            }
            set { ViewState["OrdenarPor"] = value; }
        }
        #endregion

        /// <summary>
        /// Only the first request sets grid mode and Acao and loads the full list.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                HabilitarEdicaoAssociado(false);
                Acao = Action.Read;
                BindGrid();
            }
        }

        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            BuscarAssociados();
        }

        /// <summary>
        /// Rebinds the grid, searching ds_nome_fantasia and ds_razao_social with the box text after
        /// double quotes and semicolons are stripped, e.g. Acme; "X" becomes Acme X. An empty box
        /// passes null columns and empty text, so the list is unfiltered. Unlike BindGrid, no
        /// default sort is applied.
        /// </summary>
        private void BuscarAssociados()
        {
            string strBusca = string.Empty;
            List<string> _camposBusca = null;
            if (!string.IsNullOrEmpty(txtBusca.Text))
            {
                _camposBusca= new List<string> { "ds_nome_fantasia", "ds_razao_social" };
                strBusca = txtBusca.Text.Replace("\"", "").Replace(";", "");
            }

            List<Cyvenex.DataModel.EmpresaAssociada> listaAssociados = new EmpresaAssociadaBO(Util.CyvenexConnectionString).ObterEmpresasAssociadas(
                                                                                        null,
                                                                                        _camposBusca,
                                                                                        strBusca,
                                                                                        OrdenarPor,
                                                                                        false);
            grdAssociados.DataSource = listaAssociados;
            grdAssociados.DataBind();
        }

        /// <summary>
        /// Only switches to the form; the fields hold whatever LimparCampos last left.
        /// </summary>
        protected void btnIncluir_Click(object sender, EventArgs e)
        {
            Acao = Action.Insert;
            HabilitarEdicaoAssociado(true);
        }

        /// <summary>
        /// The form is cleared and closed only when the save succeeded; on failure the user's input
        /// stays for correction. GravarAssociado already rebinds the grid.
        /// </summary>
        protected void btnConfirmar_Click(object sender, EventArgs e)
        {
            if (!GravarAssociado())
                return;
            LimparCampos();
            HabilitarEdicaoAssociado(false);
            Acao = Action.Read;
        }

        /// <summary>
        /// LimparCampos also empties the search box, and BindGrid reloads the unfiltered list.
        /// </summary>
        protected void btnCancelar_Click(object sender, EventArgs e)
        {
            LimparCampos();
            HabilitarEdicaoAssociado(false);
            Acao = Action.Read;
            BindGrid();
        }

        /// <summary>
        /// CommandArgument carries the company code as text, passed straight to
        /// ObterEmpresasAssociadas; both branches use the first record it returns.
        /// </summary>
        protected void grdAssociados_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            string _codigoAssociado = e.CommandArgument.ToString();
            if (e.CommandName.Equals("Editar"))
            {
                List<Cyvenex.DataModel.EmpresaAssociada> _listaAssociada = new EmpresaAssociadaBO(Util.CyvenexConnectionString).ObterEmpresasAssociadas(_codigoAssociado, null, null, null, false);
                PreencherCamposAssociado(_listaAssociada[0]);
                HabilitarEdicaoAssociado(true);
                Acao = Action.Update;
            }
            else if (e.CommandName.Equals("Excluir"))
            {
                // The record is read before deactivation so its trade name can appear in the
                // confirmation message.
                List<Cyvenex.DataModel.EmpresaAssociada> _listaAssociada = new EmpresaAssociadaBO(Util.CyvenexConnectionString).ObterEmpresasAssociadas(_codigoAssociado, null, null, null, false);
                new EmpresaAssociadaBO(Util.CyvenexConnectionString).DesativarEmpresaAssociada(_codigoAssociado);

                LimparCampos();
                HabilitarEdicaoAssociado(false);
                ExibirMensagem("Empresa associada " + _listaAssociada[0].ds_nome_fantasia + " excluída com sucesso.");
                BindGrid();
            }

        }

        /// <summary>
        /// Keeps only the clicked column; e.SortDirection is not used. It then requeries with the
        /// current search text.
        /// </summary>
        protected void grdAssociados_Sorting(object sender, GridViewSortEventArgs e)
        {
            OrdenarPor = e.SortExpression;
            BuscarAssociados();
        }

        /// <summary>
        /// The page index is set before the rebind so DataBind shows that page of the filtered
        /// list.
        /// </summary>
        protected void grdAssociados_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            grdAssociados.PageIndex = e.NewPageIndex;
            BuscarAssociados();
        }

        /// <summary>
        /// Copies a record into the form; a null code becomes 0, and null DDD values become empty
        /// text.
        /// </summary>
        private void PreencherCamposAssociado(Cyvenex.DataModel.EmpresaAssociada _associada)
        {
            CodAssociado = _associada.cd_associada.HasValue ? _associada.cd_associada.Value : 0;
            txtRazaoSocial.Text = _associada.ds_razao_social;
            txtNomeFantasia.Text = _associada.ds_nome_fantasia;
            txtEndereco1.Text = _associada.ds_endereco_1;
            txtEndereco2.Text = _associada.ds_endereco_2;
            txtDddTelefone1.Text = _associada.ds_ddd_fone_1.HasValue ? _associada.ds_ddd_fone_1.Value.ToString() : string.Empty;
            txtTelefone1.Text = _associada.ds_fone_1;
            txtDddFax1.Text = _associada.ds_ddd_fax_1.HasValue ? _associada.ds_ddd_fax_1.Value.ToString() : string.Empty;
            txtFax1.Text = _associada.ds_fax_1;
            txtDddTelefone2.Text = _associada.ds_ddd_fone_2.HasValue ? _associada.ds_ddd_fone_2.Value.ToString() : string.Empty;
            txtTelefone2.Text = _associada.ds_fone_2;
            txtDddFax2.Text = _associada.ds_ddd_fax_2.HasValue ? _associada.ds_ddd_fax_2.Value.ToString() : string.Empty;
            txtFax2.Text = _associada.ds_fax_2;
            txtSite.Text = _associada.ds_site;
            txtEmail.Text = _associada.ds_email;
            lblDataAlteracao.Text = _associada.dt_alteracao.ToString("dd/MM/yyyy");
            lblArquivo.Text = _associada.ds_url_logo;

            // ds_area is a '|'-separated list of cblArea values, as written by
            // PreencherObjEmpresaAssociada. For example, "2|5" ticks the items with Value "2" and
            // "5". Boxes are only ticked here, never unticked, so earlier ticks must be cleared by
            // LimparCampos first.
            string[] areas = _associada.ds_area.Split('|');
            for (int i = 0; i < areas.Length; i++)
            {
                foreach (ListItem li in cblArea.Items)
                {
                    if (li.Value.Equals(areas[i]))
                        li.Selected = true;
                }
            }
        }

        /// <summary>
        /// Resets CodAssociado to 0 and unticks every area so the next insert or edit starts empty.
        /// </summary>
        private void LimparCampos()
        {
            CodAssociado = 0;
            txtRazaoSocial.Text = string.Empty;
            txtNomeFantasia.Text = string.Empty;
            txtEndereco1.Text = string.Empty;
            txtEndereco2.Text = string.Empty;
            txtDddTelefone1.Text = string.Empty;
            txtTelefone1.Text = string.Empty;
            txtDddFax1.Text = string.Empty;
            txtFax1.Text = string.Empty;
            txtDddTelefone2.Text = string.Empty;
            txtTelefone2.Text = string.Empty;
            txtDddFax2.Text = string.Empty;
            txtFax2.Text = string.Empty;
            txtSite.Text = string.Empty;
            txtEmail.Text = string.Empty;
            lblDataAlteracao.Text = string.Empty;
            lblArquivo.Text = string.Empty;
            txtBusca.Text = string.Empty;
            foreach (ListItem li in cblArea.Items)
            {
                li.Selected = false;
            }
        }

        /// <summary>
        /// Visible and Enabled are set together, and btnConfirmar is enabled only in form mode.
        /// </summary>
        private void HabilitarEdicaoAssociado(bool edita)
        {
            if (edita)
            {
                pnlBusca.Visible = false;
                pnlBusca.Enabled = false;
                pnlGradeAssociados.Visible = false;
                pnlGradeAssociados.Enabled = false;
                pnlDetalhesAssociado.Visible = true;
                pnlDetalhesAssociado.Enabled = true;
                btnConfirmar.Enabled = true;
            }
            else
            {
                pnlBusca.Visible = true;
                pnlBusca.Enabled = true;
                pnlGradeAssociados.Visible = true;
                pnlGradeAssociados.Enabled = true;
                pnlDetalhesAssociado.Visible = false;
                pnlDetalhesAssociado.Enabled = false;
                btnConfirmar.Enabled = false;
            }
        }

        /// <summary>
        /// Any Acao other than Insert or Update writes nothing yet returns true. Any exception,
        /// such as a rejected logo extension or a non-numeric DDD, becomes an alert with ex.Message
        /// and a false result.
        /// </summary>
        private bool GravarAssociado()
        {
            try
            {
                if (Acao == Action.Insert)
                {
                    Cyvenex.DataModel.EmpresaAssociada _empresa = PreencherObjEmpresaAssociada();
                    new EmpresaAssociadaBO(Util.CyvenexConnectionString).InserirEmpresaAssociada(_empresa);

                    ExibirMensagem("Associada " + _empresa.ds_nome_fantasia + " incluída com sucesso!");
                    BindGrid();
                }
                else if (Acao == Action.Update)
                {
                    Cyvenex.DataModel.EmpresaAssociada _empresa = PreencherObjEmpresaAssociada();
                    // The object built from the form has no code, so the one kept in ViewState
                    // identifies the row to update.
                    _empresa.cd_associada = CodAssociado;
                    new EmpresaAssociadaBO(Util.CyvenexConnectionString).AtualizarEmpresaAssociada(_empresa);

                    ExibirMensagem("Associada " + _empresa.ds_nome_fantasia + " atualizada com sucesso!");
                    BindGrid();
                }
                return true;
            }
            catch (Exception ex)
            {
                if (Acao == Action.Insert)
                {
                    ExibirMensagem("Houve o seguinte erro ao inserir a nova empresa: " + ex.Message);                           
                }
                else if (Acao == Action.Update)
                {
                    ExibirMensagem("Houve o seguinte erro ao atualizar empresa: " + ex.Message);                           
                }
                return false;
            }
        }

        /// <summary>
        /// Ticked areas are joined with '|' in list order, e.g. ticked values "1" and "3" give
        /// "1|3"; with nothing ticked the result is empty text. DDD boxes are converted only when
        /// non-empty, otherwise the nullable field stays null.
        /// </summary>
        private Cyvenex.DataModel.EmpresaAssociada PreencherObjEmpresaAssociada()
        {
            Cyvenex.DataModel.EmpresaAssociada _empresa = new Cyvenex.DataModel.EmpresaAssociada();

            StringBuilder strAreaAssociada = new StringBuilder();
            string sep = "|";

            for (int t = 0; t < cblArea.Items.Count; t++)
            {
                if (cblArea.Items[t].Selected)
                {
                    if (strAreaAssociada.Length > 0)
                        strAreaAssociada.Append(sep);
                    strAreaAssociada.Append(cblArea.Items[t].Value);
                }
            }

            _empresa.ds_razao_social = txtRazaoSocial.Text;
            _empresa.ds_nome_fantasia = txtNomeFantasia.Text;
            _empresa.ds_endereco_1 = txtEndereco1.Text;
            _empresa.ds_endereco_2 = txtEndereco2.Text;
            if (!string.IsNullOrEmpty(txtDddTelefone1.Text))
                _empresa.ds_ddd_fone_1 = Convert.ToInt32(txtDddTelefone1.Text);
            _empresa.ds_fone_1 = txtTelefone1.Text;
            if (!string.IsNullOrEmpty(txtDddFax1.Text))
                _empresa.ds_ddd_fax_1 = Convert.ToInt32(txtDddFax1.Text);
            _empresa.ds_fax_1 = txtFax1.Text;
            if (!string.IsNullOrEmpty(txtDddTelefone2.Text))
                _empresa.ds_ddd_fone_2 = Convert.ToInt32(txtDddTelefone2.Text);
            _empresa.ds_fone_2 = txtTelefone2.Text;
            if (!string.IsNullOrEmpty(txtDddFax2.Text))
                _empresa.ds_ddd_fax_2 = Convert.ToInt32(txtDddFax2.Text);
            _empresa.ds_fax_2 = txtFax2.Text;
            _empresa.ds_site = txtSite.Text;
            _empresa.ds_email = txtEmail.Text;
            _empresa.ds_area = strAreaAssociada.ToString();

            // The lowercased extension must be .gif, .jpg, .jpeg or .png. The upload folder is
            // created if missing. The file gets a new GUID name in "N" format plus the extension,
            // so uploads with the same original name do not collide. Only that name goes into
            // ds_url_logo; with no upload it stays unset.
            if (fupArquivo.HasFile && !string.IsNullOrEmpty(fupArquivo.FileName))
            {
                string extensao = Path.GetExtension(fupArquivo.FileName).ToLowerInvariant();
                if (!new[] { ".gif", ".jpg", ".jpeg", ".png" }.Contains(extensao))
                    throw new Exception("O logotipo deve ser uma imagem gif, jpg ou png.");

                DirectoryInfo diretorioUpload = new DirectoryInfo(CaminhoArquivoUpload);
                if (!diretorioUpload.Exists)
                    diretorioUpload.Create();

                string nomeArquivo = Guid.NewGuid().ToString("N") + extensao;
                fupArquivo.SaveAs(Path.Combine(diretorioUpload.FullName, nomeArquivo));
                _empresa.ds_url_logo = nomeArquivo;                
            }

            return _empresa;
        }

        /// <summary>
        /// The default sort is stored into OrdenarPor, so later searches and sorts keep using it.
        /// </summary>
        private void BindGrid() 
        {
            if (string.IsNullOrEmpty(OrdenarPor))
            {
                OrdenarPor = "ds_nome_fantasia";
            }            

            List<Cyvenex.DataModel.EmpresaAssociada> listaAssociados = new EmpresaAssociadaBO(Util.CyvenexConnectionString).ObterEmpresasAssociadas(null, null, null, OrdenarPor, false);
            grdAssociados.DataSource = listaAssociados;
            grdAssociados.DataBind();
        }
    }
}
