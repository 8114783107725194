/*
 * Compares the entered user name and password with the Usuario and Senha settings. On a match, it
 * issues a forms authentication cookie and redirects to AdminMenu.aspx. A first, non-postback
 * visit signs out any current user.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;

namespace Cyvenex.Admin
{
    public partial class Login : Cyvenex.cPadraoPagina
    {
        protected void Page_Load(object sender, EventArgs e)
        {        
            if (!IsPostBack)
            {
                FormsAuthentication.SignOut();
            }
        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            lblErro.Visible = false;
            // The ticket is not persistent and expires one minute before Session.Timeout minutes,
            // so it lapses before the session. The user name is also stored as its UserData.
            if (txtUsuario.Text == Usuario && txtSenha.Text == Senha)            
            {
                FormsAuthenticationTicket ticket = new FormsAuthenticationTicket(1,
                    txtUsuario.Text,
                    DateTime.Now,
                    DateTime.Now.AddMinutes(Session.Timeout - 1),
                    false,
                    txtUsuario.Text);

                //Encrypts the ticket.

                string encrypt = FormsAuthentication.Encrypt(ticket);

                //Add the cookie back to the response to complete the manual forms authentication process.

                HttpCookie cookie = new HttpCookie(FormsAuthentication.FormsCookieName, encrypt);
                Response.Cookies.Add(cookie);            
                Response.Redirect("AdminMenu.aspx");
            }
            else
            {
                lblErro.Visible = true;
            }
        }
    }
}
