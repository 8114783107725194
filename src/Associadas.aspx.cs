/*
 * Lists member companies twice: as a grid of linked logos and as three columns of linked names.
 * Both link to AssociadasDetalhe.aspx with the company's cd_associada as id. Each rendering first
 * calls BuscarAssociados, which fills _associadas from EmpresaAssociadaBO using the search box
 * text and the sort column kept in ViewState. It then calls MontarQuadroLogotipos to build
 * controls from that list. The four segment buttons reload the list and narrow it in memory by a
 * boolean flag before rendering, so a segment filter combines with any text in the search box.
 */
using System;
using System.Web.UI;
using Cyvenex.BusinessObjects;
using Cyvenex.DataModel;
using MySql.Data.MySqlClient;
using System.Linq;
using Newtonsoft.Json;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Web.UI.WebControls;
using System.Collections.Generic;

namespace Cyvenex
{
    public partial class Associadas : Page
    {
        /// <summary>
        /// Filled by BuscarAssociados and read by MontarQuadroLogotipos within one request; it
        /// stays null until BuscarAssociados runs.
        /// </summary>
        private List<EmpresaAssociada> _associadas;
        private int CodAssociado
        {
            get
            {
                // Reads 0 when ViewState has no cd_associada entry, because Convert.ToInt32 turns
                // null into 0.
                return Convert.ToInt32(ViewState["cd_associada"]);
            }
            set
            {
                ViewState["cd_associada"] = value;
            }
        }
        /// <summary>
        /// Sort column handed to the query; kept in ViewState so it survives postbacks, and read as
        /// an empty string when never set.
        /// </summary>
        private string OrdenarPor
        {
            get
            {
                return ViewState["OrdenarPor"] != null ? Convert.ToString(ViewState["OrdenarPor"]) : string.Empty;
            }
            set
            {
                ViewState["OrdenarPor"] = value;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first request renders here; on postbacks a button handler queries and
            // renders again.
            if (!Page.IsPostBack)
            {
                if (string.IsNullOrEmpty(OrdenarPor))
                {
                    // Default sort on the first request; later postbacks keep whatever ViewState
                    // already holds.
                    OrdenarPor = "ds_nome_fantasia";
                }
                BuscarAssociados();
                MontarQuadroLogotipos();
            }
        }

        protected void btnAroma_Click(object sender, EventArgs e)
        {
            BuscarAssociados();
            // Filtering runs after the database query, so any text search still applies and the
            // segment flag only narrows its result; the next three handlers follow the same
            // pattern.
            _associadas = _associadas.Where(x => x.SegmentoAromas).ToList();
            MontarQuadroLogotipos();
        }

        protected void btnFragrancia_Click(object sender, EventArgs e)
        {
            BuscarAssociados();
            _associadas = _associadas.Where(x => x.SegmentoFragancias).ToList();
            MontarQuadroLogotipos();
        }

        protected void btnOleoEssencial_Click(object sender, EventArgs e)
        {
            BuscarAssociados();
            _associadas = _associadas.Where(x => x.SegmentoOleosEssenciais).ToList();
            MontarQuadroLogotipos();
        }

        protected void btnProdutoQuimicoAromatico_Click(object sender, EventArgs e)
        {
            BuscarAssociados();
            _associadas = _associadas.Where(x => x.SegmentoProdutosQuimicosAromaticos).ToList();
            MontarQuadroLogotipos();
        }

        protected void btnPesquisar_Click(object sender, EventArgs e)
        {
            BuscarAssociados();
            MontarQuadroLogotipos();
        }

        private void BuscarAssociados()
        {
            var pesquisa = string.Empty;
            List<string> camposPesquisa = null;
            // Only a non-empty box sets search fields; otherwise camposPesquisa stays null and
            // pesquisa stays empty.
            if (!string.IsNullOrEmpty(txtPesquisa.Text))
            {
                camposPesquisa = new List<string>{ "ds_nome_fantasia", "ds_razao_social" };
                // Double quotes and semicolons are removed before the text reaches the query, e.g.
                // a;b"c becomes abc.
                pesquisa = txtPesquisa.Text.Replace("\"", "").Replace(";", "");
            }
            // The first argument is passed as null and the last as false in every call; the sort
            // column comes from OrdenarPor.
            _associadas = new EmpresaAssociadaBO(Util.CyvenexConnectionString).ObterEmpresasAssociadas(null, camposPesquisa, pesquisa, OrdenarPor, false);
        }

        private void MontarQuadroLogotipos()
        {
            var caminhoImagem = Util.GetUploadUrl;
            var paginaDestino = Util.GetBaseUrl() + "AssociadasDetalhe.aspx?id=";
            TableRow tr = null;
            for (int i = 0; i < _associadas.Count; i++)
            {
                // Starts a new row every fourth logo: 10 companies open rows at i = 0, 4 and 8,
                // which hold 4, 4 and 2 cells.
                if (i % 4 == 0 || i == 0)
                {
                    tr = new TableRow();
                    tr.ID = "tr_" + i;
                    tblLogos.Rows.Add(tr);
                }
                var td = new TableCell();
                var lnk = new HyperLink();
                // cd_associada.Value throws InvalidOperationException when the id is null, so
                // every listed company needs an id; the id also forms the cell and link IDs.
                td.ID = "td_" + _associadas[i].cd_associada.Value.ToString();
                td.Height = 150;
                td.Width = 150;
                td.VerticalAlign = VerticalAlign.Middle;
                td.HorizontalAlign = HorizontalAlign.Center;
                lnk.ID = "lnk_" + _associadas[i].cd_associada.Value.ToString();
                // The image URL is the Upload folder URL followed by ds_url_logo exactly as
                // stored.
                lnk.ImageUrl = caminhoImagem + _associadas[i].ds_url_logo;
                lnk.NavigateUrl = paginaDestino + _associadas[i].cd_associada.Value;
                td.Controls.Add(lnk);
                tr.Cells.Add(td);
            }
            StringBuilder html = new StringBuilder();
            html.Append("<table>");
            html.Append("<tr>");
            
            // Rounds the count up to a multiple of three and splits it into three columns: 10
            // becomes 12, so qtdPorColuna is 4 and the columns hold 4, 4 and 2 names. With 0
            // companies qtdPorColuna is 0, but the loop below never runs, so nothing is divided by
            // it.
            var qtdLista = _associadas.Count;
            while ((qtdLista % 3) != 0)
            {
                qtdLista += 1;
            }
            int qtdPorColuna = qtdLista / 3;

            for (int i = 0; i < _associadas.Count; i++)
            {
                // At each column boundary the previous cell is closed and a new one opened; the
                // last name closes the final cell below.
                if (i > 0 && i % qtdPorColuna == 0)
                {
                    html.Append("</td>");
                }
                if (i == 0 || i % qtdPorColuna == 0)
                {
                    html.Append("<td width=\"230px\" align=\"top\">");
                }
                html.Append("<ul>");
                html.Append("<li>");
                html.Append("<a href=\"");
                html.Append(paginaDestino + _associadas[i].cd_associada.Value);
                html.Append("\">");
                // Names are HTML-encoded because the built string is assigned as raw InnerHtml.
                html.Append(Server.HtmlEncode(_associadas[i].ds_nome_fantasia));
                html.Append("</a>");
                html.Append("</li>");
                html.Append("</ul>");
                
                if (i == _associadas.Count - 1)
                {
                    html.Append("</td>");
                }
            }
            html.Append("</tr>");
            html.Append("</table>");
            // Each call adds a new generated list as a child of pnlEmpresa.
            var htmlGenCtrl = new HtmlGenericControl();
            htmlGenCtrl.ID = "lstEmpresas";
            htmlGenCtrl.InnerHtml = html.ToString();
            pnlEmpresa.Controls.Add(htmlGenCtrl);
        }
    }
}
