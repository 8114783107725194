using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Cyvenex.Tests
{
    /// <summary>
    /// Abre as páginas do site iniciado (start.sh) e as envia de volta como um navegador: campos
    /// do formulário, botão clicado ou __EVENTTARGET, e cookies.
    /// </summary>
    public class Navegador
    {
        public const string Site = "http://127.0.0.1:8080/";
        public static readonly string Raiz = AcharRaiz();
        private readonly HttpClient _cliente = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(Site) };

        public string Html { get; private set; }
        public Uri Url { get; private set; }
        public HttpResponseMessage Resposta { get; private set; }

        /// <summary>GET do caminho; com host, o pedido leva esse cabeçalho Host, como se o site fosse chamado por outro nome.</summary>
        public Task<string> Abrir(string caminho, string host = null) => Enviar(new HttpRequestMessage(HttpMethod.Get, caminho) { Headers = { Host = host } });

        /// <summary>Clica num botão (submit ou imagem) ou, com argumento, dispara __doPostBack(alvo, argumento).</summary>
        public Task<string> Postar(string alvo, Dictionary<string, string> campos = null, string argumento = null, string arquivoCampo = null, string arquivoNome = null, byte[] arquivo = null)
        {
            var form = new MultipartFormDataContent();
            var valores = new Dictionary<string, string>();
            foreach (Match m in Regex.Matches(Html, @"<input\b[^>]*>", RegexOptions.IgnoreCase))
            {
                var a = Atributos(m.Value);
                string nome = a.GetValueOrDefault("name"), tipo = a.GetValueOrDefault("type", "text").ToLowerInvariant();
                if (nome == null || tipo == "submit" || tipo == "image" || tipo == "file") continue;
                if ((tipo == "checkbox" || tipo == "radio") && !a.ContainsKey("checked")) continue;
                valores[nome] = a.GetValueOrDefault("value", tipo == "checkbox" ? "on" : "");
            }
            foreach (var c in campos ?? new Dictionary<string, string>())
                if (c.Value == null) valores.Remove(c.Key); else valores[c.Key] = c.Value;
            if (argumento != null)
            {
                valores["__EVENTTARGET"] = alvo;
                valores["__EVENTARGUMENT"] = argumento;
            }
            else if (Regex.IsMatch(Html, "<input[^>]*type=\"image\"[^>]*name=\"" + Regex.Escape(alvo) + "\""))
            {
                valores[alvo + ".x"] = "5";
                valores[alvo + ".y"] = "5";
            }
            else
            {
                var botao = Regex.Match(Html, "<input[^>]*name=\"" + Regex.Escape(alvo) + "\"[^>]*>");
                Assert.True(botao.Success, "botão não encontrado: " + alvo);
                valores[alvo] = Atributos(botao.Value)["value"];
            }
            foreach (var v in valores) form.Add(new StringContent(v.Value), v.Key);
            if (arquivoCampo != null) form.Add(new ByteArrayContent(arquivo), arquivoCampo, arquivoNome);
            var acao = WebUtility.HtmlDecode(Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value);
            return Enviar(new HttpRequestMessage(HttpMethod.Post, new Uri(Url, acao)) { Content = form });
        }

        /// <summary>Um atributo (value, checked) do campo de nome dado na página aberta; null quando falta.</summary>
        public string Campo(string nome, string atributo = "value") =>
            Atributos(Regex.Match(Html, "<input[^>]*name=\"" + Regex.Escape(nome) + "\"[^>]*>").Value).GetValueOrDefault(atributo);

        /// <summary>A primeira linha (tr) de tabela da página aberta que contém o texto.</summary>
        public string Linha(string texto) =>
            Regex.Matches(Html, "<tr>.*?</tr>", RegexOptions.Singleline).Select(m => m.Value).First(l => l.Contains(texto));

        /// <summary>Os textos de uma coluna das linhas de dados (mais de três células) da grade de id dado.</summary>
        public string[] Coluna(string grade, int coluna) =>
            Regex.Matches(Regex.Match(Html, "id=\"" + grade + "\".*?</table>", RegexOptions.Singleline).Value, "<tr>(.*?)</tr>", RegexOptions.Singleline)
                .Select(m => Regex.Matches(m.Groups[1].Value, "<td[^>]*>(.*?)</td>", RegexOptions.Singleline)).Where(c => c.Count > 3)
                .Select(c => c[coluna].Groups[1].Value).ToArray();

        public async Task Entrar()
        {
            var config = XDocument.Load(Path.Combine(Raiz, "src", "Web.config"));
            string Valor(string chave) => config.Descendants("add").First(e => (string)e.Attribute("key") == chave).Attribute("value").Value;
            await Abrir("Admin/Login.aspx");
            await Postar("Button1", new Dictionary<string, string> { ["txtUsuario"] = Valor("Usuario"), ["txtSenha"] = Valor("Senha") });
        }

        /// <summary>Executa uma consulta no MariaDB do site e devolve a primeira coluna da primeira linha.</summary>
        public static string Consultar(string sql) => Executar("mariadb", "-N -B cyvenex", sql);

        /// <summary>O mesmo, no arquivo do Access servido pelo stand-in SQLite.</summary>
        public static string ConsultarMdb(string sql) => Executar("sqlite3", Path.Combine(Raiz, "src", "BancoDeDados", "Cyvenex.mdb"), sql);

        private static string Executar(string programa, string argumentos, string sql)
        {
            var p = Process.Start(new ProcessStartInfo(programa, argumentos) { RedirectStandardInput = true, RedirectStandardOutput = true });
            p.StandardInput.Write(sql);
            p.StandardInput.Close();
            string saida = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return saida.Split('\n')[0];
        }

        private async Task<string> Enviar(HttpRequestMessage pedido)
        {
            Resposta = await _cliente.SendAsync(pedido);
            Url = Resposta.RequestMessage.RequestUri;
            Html = await Resposta.Content.ReadAsStringAsync();
            return Html;
        }

        private static Dictionary<string, string> Atributos(string tag) =>
            Regex.Matches(tag, "([\\w:.$-]+)=\"([^\"]*)\"").GroupBy(m => m.Groups[1].Value.ToLowerInvariant())
                 .ToDictionary(g => g.Key, g => WebUtility.HtmlDecode(g.First().Groups[2].Value));

        private static string AcharRaiz()
        {
            var d = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(d.FullName, "src", "Web.config"))) d = d.Parent;
            return d.FullName;
        }
    }
}
