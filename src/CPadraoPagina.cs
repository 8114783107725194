/*
 * Base page giving admin pages the upload path, user name and password from AppSettings, the
 * session-stored Acao and an alert helper.
 */
using System;
using System.Configuration;
using System.Web;

namespace Cyvenex
{
    public class cPadraoPagina : System.Web.UI.Page
    {
        internal string CaminhoArquivoUpload
        {
            get { return ConfigurationManager.AppSettings["CaminhoArquivoUpload"]; }
        }
        internal string Senha
        {
            get { return ConfigurationManager.AppSettings["Senha"]; }
        }
        internal string Usuario
        {
            get { return ConfigurationManager.AppSettings["Usuario"]; }
        }
        internal Action Acao
        {
            // Unboxes straight from Session, so Acao must be assigned before it is first read.
            get { return (Action)Session["Acao"]; }
            set { Session["Acao"] = value; }
        }

        internal void ExibirMensagem(string mensagem)
        {
            // The message is JavaScript-string-encoded and registered under the key "Alert", so
            // only one alert is emitted per response.
            ClientScript.RegisterStartupScript(Type.GetType("System.String"), "Alert", "<script language='javascript'> { window.alert(\"" + HttpUtility.JavaScriptStringEncode(mensagem) + "\") }</script>");
           
        }
    }
}
