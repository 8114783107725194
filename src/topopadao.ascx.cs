/*
 * Holds an empty load handler, so the TopoPadrao user control runs no code of its own on load.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;
using System.Web.Configuration;

namespace Cyvenex
{
    public partial class TopoPadrao : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
}
}
