namespace Cyvenex
{
    public partial class AssociadasDetalhe
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label lblTitulo;

        protected global::System.Web.UI.WebControls.Panel pnlDetalhes;

        protected global::System.Web.UI.WebControls.Label lblRazaoSocial;

        protected global::System.Web.UI.WebControls.Label lblNomeFantasia;

        protected global::System.Web.UI.WebControls.Label lblEndereco1;

        protected global::System.Web.UI.WebControls.Label lblEndereco2;

        protected global::System.Web.UI.WebControls.Label lblDddTelefone1;

        protected global::System.Web.UI.WebControls.Label lblTelefone1;

        protected global::System.Web.UI.WebControls.Label lblDddFax1;

        protected global::System.Web.UI.WebControls.Label lblFax1;

        protected global::System.Web.UI.WebControls.Label lblDddTelefone2;

        protected global::System.Web.UI.WebControls.Label lblTelefone2;

        protected global::System.Web.UI.WebControls.Label lblDddFax2;

        protected global::System.Web.UI.WebControls.Label lblFax2;

        protected global::System.Web.UI.WebControls.Label lblEmail;

        protected global::System.Web.UI.WebControls.HyperLink hplSite;

        protected global::System.Web.UI.WebControls.CheckBoxList cblArea;

        protected global::System.Web.UI.WebControls.HyperLink hplEGestao;
    }
}
