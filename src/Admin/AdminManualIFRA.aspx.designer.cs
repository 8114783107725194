namespace Cyvenex.Admin
{
    public partial class AdminManualIFRA
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected Topo Topo1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.TextBox TextBox1;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.Button Button2;
        protected global::System.Web.UI.WebControls.Panel Panel2;
        protected global::System.Web.UI.WebControls.GridView GridView1;
        protected global::System.Web.UI.WebControls.Panel Panel3;
        protected global::System.Web.UI.WebControls.TextBox txtCas;
        protected global::System.Web.UI.WebControls.TextBox txtNomeInci;
        protected global::System.Web.UI.WebControls.TextBox txtNomeIfra;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox txtNomeIfraOrdenacao;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.TextBox txtRecomendacao;
        protected global::System.Web.UI.WebControls.TextBox txtSinonimos;
        protected global::System.Web.UI.WebControls.TextBox txtDescricao;
        protected global::System.Web.UI.WebControls.TextBox txtDataAditamento;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.Label lblArquivo;
        protected global::System.Web.UI.WebControls.FileUpload fupArquivo;
        protected global::System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
        protected global::System.Web.UI.WebControls.Panel Panel4;
        protected global::System.Web.UI.WebControls.Button Button3;
        protected global::System.Web.UI.WebControls.Button Button4;
        protected global::System.Web.UI.WebControls.HyperLink hplEGestao;
        protected global::System.Web.UI.WebControls.AccessDataSource AccessDataSource1;
    }
}
