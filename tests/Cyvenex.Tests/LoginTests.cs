/*
 * Checks admin authentication. Entrar logs in with the user and password read from Web.config and
 * must land on the menu. A wrong password shows the error and still leaves the menu redirecting to
 * login. An admin page opened without logging in sends the browser to Login.aspx.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Xunit;

namespace Cyvenex.Tests
{
    public class LoginTests
    {
        [Fact]
        public async Task EntrarComAsCredenciaisDoWebConfigAbreOMenu()
        {
            var n = new Navegador();
            await n.Entrar();
            Assert.EndsWith("/Admin/AdminMenu.aspx", n.Url.AbsolutePath);
            Assert.Contains("[Manual IFRA]", n.Html);
            Assert.Contains("[Associadas]", n.Html);
        }

        [Fact]
        public async Task SenhaErradaMostraAMensagemENaoDaAcesso()
        {
            var n = new Navegador();
            await n.Abrir("Admin/Login.aspx");
            await n.Postar("Button1", new Dictionary<string, string> { ["txtUsuario"] = "admin", ["txtSenha"] = "errada" });
            Assert.Contains("Usuário ou Senha incorretos.", n.Html);
            // The same Navegador keeps its cookies, so this shows the failed post granted no
            // session.
            await n.Abrir("Admin/AdminMenu.aspx");
            Assert.EndsWith("/Admin/Login.aspx", n.Url.AbsolutePath);
        }

        [Fact]
        public async Task PaginaAdministrativaSemLoginLevaAoLogin()
        {
            var n = new Navegador();
            await n.Abrir("Admin/AdminAssociada.aspx");
            Assert.EndsWith("/Admin/Login.aspx", n.Url.AbsolutePath);
        }
    }
}
