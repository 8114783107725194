/*
 * Holds application-wide paths, connection strings and URL helpers used by the pages, plus a
 * loader for a JSON list of member companies. The static fields are set once, at type
 * initialization, from the application base directory and configuration. GetUploadUrl and
 * GetBaseUrl are recomputed from the current HTTP request on every use.
 */
using Cyvenex.DataModel;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Configuration;

namespace Cyvenex
{
    static class Util
    {
        /// <summary>
        /// The path concatenations below rely on BaseDirectory ending with a directory separator.
        /// </summary>
        private static string WebAppDir = System.AppDomain.CurrentDomain.BaseDirectory;
        internal static string CaminhoArquivoCyvenexMDB = WebAppDir + @"BancoDeDados\Cyvenex.mdb";
        internal static string CaminhoArquivoCyvenexAssociadaMDB = WebAppDir + @"BancoDeDados\CyvenexAssociada.mdb";
        internal static string ConnectionStringAbrifaMDB = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " + CaminhoArquivoCyvenexMDB + ";Persist Security Info=False";
        internal static string ConnectionStringCyvenexAssociadaMDB = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " + CaminhoArquivoCyvenexAssociadaMDB + ";Persist Security Info=False";
        /// <summary>
        /// Read at type initialization, so a missing CyvenexAdminMySql entry makes the first use of
        /// Util fail.
        /// </summary>
        internal static string CyvenexConnectionString = WebConfigurationManager.ConnectionStrings["CyvenexAdminMySql"].ConnectionString;
        internal static string CaminhoFisicoUpload = WebAppDir + @"Upload\";
        internal static string GetUploadUrl { get { return GetBaseUrl() + "Upload/"; } }
        internal static string CaminhoArquivoUpload = System.Configuration.ConfigurationManager.AppSettings.Get("CaminhoArquivoUpload");

        internal static string GetBaseUrl()
        {
            var requestUrl = HttpContext.Current.Request.Url; //Pega a url da requisição

            var webAppPath = System.Web.HttpRuntime.AppDomainAppVirtualPath;

            if (!webAppPath.Equals("/"))
            {
                webAppPath += "/";
            }
            return string.Format("{0}://{1}{2}", requestUrl.Scheme, requestUrl.Authority, webAppPath);
        }

        /// <summary>
        /// Reads abifraadmin.json from the application directory on every call and returns what the
        /// deserializer produces, so a file holding JSON null yields null.
        /// </summary>
        internal static List<EmpresaAssociada> RetornarListaAssociadasJson()
        {
            List<EmpresaAssociada> empresas = new List<EmpresaAssociada>();
            using (StreamReader sr = new StreamReader(WebAppDir + "abifraadmin.json"))
            {
                string json = sr.ReadToEnd();
                empresas = JsonConvert.DeserializeObject<List<EmpresaAssociada>>(json);
            }
            return empresas;
        }
    }

    enum Action
    {
        Read,
        Insert,
        Update
    }
}
