namespace Cyvenex
{
    public partial class ManualIFRA
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::Cyvenex.Topo Topo1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel Panel2;
        protected global::System.Web.UI.WebControls.TextBox TextBox1;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.Label lblHelp;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.LinkButton lnkA;
        protected global::System.Web.UI.WebControls.LinkButton lnkB;
        protected global::System.Web.UI.WebControls.LinkButton lnkC;
        protected global::System.Web.UI.WebControls.LinkButton lnkD;
        protected global::System.Web.UI.WebControls.LinkButton lnkE;
        protected global::System.Web.UI.WebControls.LinkButton lnkF;
        protected global::System.Web.UI.WebControls.LinkButton lnkG;
        protected global::System.Web.UI.WebControls.LinkButton lnkH;
        protected global::System.Web.UI.WebControls.LinkButton lnkI;
        protected global::System.Web.UI.WebControls.LinkButton lnkJ;
        protected global::System.Web.UI.WebControls.LinkButton lnkK;
        protected global::System.Web.UI.WebControls.LinkButton lnkL;
        protected global::System.Web.UI.WebControls.LinkButton lnkM;
        protected global::System.Web.UI.WebControls.LinkButton lnkN;
        protected global::System.Web.UI.WebControls.LinkButton lnkO;
        protected global::System.Web.UI.WebControls.LinkButton lnkP;
        protected global::System.Web.UI.WebControls.LinkButton lnkQ;
        protected global::System.Web.UI.WebControls.LinkButton lnkR;
        protected global::System.Web.UI.WebControls.LinkButton lnkS;
        protected global::System.Web.UI.WebControls.LinkButton lnkT;
        protected global::System.Web.UI.WebControls.LinkButton lnkU;
        protected global::System.Web.UI.WebControls.LinkButton lnkV;
        protected global::System.Web.UI.WebControls.LinkButton lnkW;
        protected global::System.Web.UI.WebControls.LinkButton lnkX;
        protected global::System.Web.UI.WebControls.LinkButton lnkY;
        protected global::System.Web.UI.WebControls.LinkButton lnkZ;
        protected global::System.Web.UI.WebControls.GridView GridView1;
        protected global::System.Web.UI.WebControls.HyperLink hplEGestao;
        protected global::System.Web.UI.WebControls.AccessDataSource AccessDataSource1;
    }
}
