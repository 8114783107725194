namespace Cyvenex.Admin
{
    public partial class AdminAssociada
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected TopoPadrao Topo1;
        protected global::System.Web.UI.WebControls.Panel pnlSuperior;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink1;
        protected global::System.Web.UI.WebControls.Panel pnlBusca;
        protected global::System.Web.UI.WebControls.TextBox txtBusca;
        protected global::System.Web.UI.WebControls.Button btnBuscar;
        protected global::System.Web.UI.WebControls.Button btnIncluir;
        protected global::System.Web.UI.WebControls.Panel pnlGradeAssociados;
        protected global::System.Web.UI.WebControls.GridView grdAssociados;
        protected global::System.Web.UI.WebControls.Panel pnlDetalhesAssociado;
        protected global::System.Web.UI.WebControls.TextBox txtRazaoSocial;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorRazaoSocial;
        protected global::System.Web.UI.WebControls.TextBox txtNomeFantasia;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorNomeFantasia;
        protected global::System.Web.UI.WebControls.TextBox txtEndereco1;
        protected global::System.Web.UI.WebControls.TextBox txtEndereco2;
        protected global::System.Web.UI.WebControls.TextBox txtDddTelefone1;
        protected global::System.Web.UI.WebControls.TextBox txtTelefone1;
        protected global::System.Web.UI.WebControls.TextBox txtDddFax1;
        protected global::System.Web.UI.WebControls.TextBox txtFax1;
        protected global::System.Web.UI.WebControls.TextBox txtDddTelefone2;
        protected global::System.Web.UI.WebControls.TextBox txtTelefone2;
        protected global::System.Web.UI.WebControls.TextBox txtDddFax2;
        protected global::System.Web.UI.WebControls.TextBox txtFax2;
        protected global::System.Web.UI.WebControls.CheckBoxList cblArea;
        protected global::System.Web.UI.WebControls.TextBox txtSite;
        protected global::System.Web.UI.WebControls.TextBox txtEmail;
        protected global::System.Web.UI.WebControls.Label lblDataAlteracao;
        protected global::System.Web.UI.WebControls.Label lblArquivo;
        protected global::System.Web.UI.WebControls.FileUpload fupArquivo;
        protected global::System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
        protected global::System.Web.UI.WebControls.Panel pnlInferior;
        protected global::System.Web.UI.WebControls.Button btnConfirmar;
        protected global::System.Web.UI.WebControls.Button btnCancelar;
        protected global::System.Web.UI.WebControls.HyperLink hplEGestao;
        protected global::System.Web.UI.WebControls.Label lblErro;
    }
}
