/*
 * Shows one member company's details. Page_Load reads the id query value and asks
 * EmpresaAssociadaBO for active companies with that code. It hands the first match to
 * PreencherCamposAssociado, which copies the fields into the labels and ticks the area checkboxes.
 * A missing id or an id with no match sends the browser back to Associadas.aspx.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using Cyvenex.BusinessObjects;
using Cyvenex.DataModel;
using Newtonsoft.Json;

namespace Cyvenex
{
    public partial class AssociadasDetalhe : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Both conditions must hold: HasKeys needs at least one query key, and id must also be
            // non-empty.
            if (Request.QueryString.HasKeys() && !string.IsNullOrEmpty(Request.QueryString["id"]))
            {
                string codAssociado = Request.QueryString["id"];

                // The final false limits the query to rows with fg_excluido = 0, so a deactivated
                // company's id finds nothing and redirects. The null arguments add no search or
                // sort.
                List<EmpresaAssociada> listaDeAssociados = new EmpresaAssociadaBO(Util.CyvenexConnectionString).ObterEmpresasAssociadas(codAssociado, null, null, null, false);

                // Only the first row is used. Passing true to Redirect ends the response, so
                // nothing after it runs for that request.
                if (listaDeAssociados.Count > 0)
                    PreencherCamposAssociado(listaDeAssociados[0]);
                else
                    Response.Redirect(Util.GetBaseUrl() + "Associadas.aspx", true);
            }
            else
            {
                Response.Redirect(Util.GetBaseUrl() + "Associadas.aspx", true);
            }
            
        }

        private void PreencherCamposAssociado(EmpresaAssociada _associada)
        {
            // Only razão social and nome fantasia pass through Server.HtmlEncode; the other text
            // fields are assigned as read.
            lblRazaoSocial.Text = Server.HtmlEncode(_associada.ds_razao_social);
            lblNomeFantasia.Text = Server.HtmlEncode(_associada.ds_nome_fantasia);
            lblEndereco1.Text = _associada.ds_endereco_1;
            lblEndereco2.Text = _associada.ds_endereco_2;
            // A stored DDD prints as its number, so 11 gives "11", and a null one leaves the label
            // empty.
            lblDddTelefone1.Text = _associada.ds_ddd_fone_1.HasValue ? _associada.ds_ddd_fone_1.Value.ToString() : string.Empty;
            lblTelefone1.Text = _associada.ds_fone_1;
            lblDddFax1.Text = _associada.ds_ddd_fax_1.HasValue ? _associada.ds_ddd_fax_1.Value.ToString() : string.Empty;
            lblFax1.Text = _associada.ds_fax_1;
            lblDddTelefone2.Text = _associada.ds_ddd_fone_2.HasValue ? _associada.ds_ddd_fone_2.Value.ToString() : string.Empty;
            lblTelefone2.Text = _associada.ds_fone_2;
            lblDddFax2.Text = _associada.ds_ddd_fax_2.HasValue ? _associada.ds_ddd_fax_2.Value.ToString() : string.Empty;
            lblFax2.Text = _associada.ds_fax_2;
            hplSite.Text = _associada.ds_site;
            lblEmail.Text = _associada.ds_email;

            // Each '|'-separated code ticks the checkbox whose value equals it exactly, case
            // included. For example, "A|OE" selects the items valued "A" and "OE", and boxes
            // already ticked stay ticked. An empty ds_area splits into one empty string.
            string[] areasCol = _associada.ds_area.Split('|');

            for (int i = 0; i < areasCol.Length; i++)
            {
                foreach (ListItem item in cblArea.Items)
                {
                    if (item.Value.Equals(areasCol[i]))
                    {
                        item.Selected = true;
                    }
                }
            }
        }
    }
}
