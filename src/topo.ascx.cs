/*
 * Holds an empty load handler, so the Topo user control runs no code of its own on load.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;


namespace Cyvenex
{
    public partial class Topo : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
}
}
