namespace Cyvenex
{
    public partial class TopoPadrao
    {
        protected global::System.Web.UI.WebControls.HyperLink HyperLink1;
    }
}
