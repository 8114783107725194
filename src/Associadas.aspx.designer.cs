namespace Cyvenex
{
    public partial class Associadas
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::Cyvenex.TopoPadrao Topo1;
        protected global::System.Web.UI.WebControls.Label lblTitulo;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Button btnAroma;
        protected global::System.Web.UI.WebControls.Button btnFragrancia;
        protected global::System.Web.UI.WebControls.Button btnOleoEssencial;
        protected global::System.Web.UI.WebControls.Button btnProdutoQuimicoAromatico;
        protected global::System.Web.UI.WebControls.Panel Panel2;
        protected global::System.Web.UI.WebControls.TextBox txtPesquisa;
        protected global::System.Web.UI.WebControls.Button btnPesquisar;
        protected global::System.Web.UI.WebControls.Label lblHelp;
        protected global::System.Web.UI.WebControls.Panel pnlLogos;
        protected global::System.Web.UI.WebControls.Table tblLogos;
        protected global::System.Web.UI.WebControls.Panel pnlEmpresa;
        protected global::System.Web.UI.WebControls.HyperLink hplEGestao;
    }
}
