/*
 * Checks the public list of associated companies and its detail page, both opened without logging
 * in. Companies are created through the admin helper with a logo, and their cd_associada ids are
 * read from MariaDB so links and detail URLs can be built. Nomes reads the company names out of
 * the list for the assertions.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace Cyvenex.Tests
{
    public class AssociadasTests
    {
        private static async Task<string> Incluir(string nome, string razao, params string[] areas)
        {
            // A logo is always sent, so each company appears in the list with an image link as
            // well as a text link.
            await AdminAssociadaTests.Incluir(nome, razao, areas, logo: new byte[] { 1, 2, 3 });
            return Navegador.Consultar($"select cd_associada from tb_associada where ds_nome_fantasia = '{nome}'");
        }

        private static string[] Nomes(string html) =>
            Regex.Matches(Regex.Match(html, "id=\"lstEmpresas\".*?</table>", RegexOptions.Singleline).Value, "<a href=\"[^\"]*\">([^<]*)</a>").Select(m => WebUtility.HtmlDecode(m.Groups[1].Value)).ToArray();

        [Fact]
        public async Task ListaAsAtivasPorNomeFantasiaComLogotipoELinkParaODetalhe()
        {
            // The names contain '&' to check encoding. Sharing the same suffix, "Lista A" must
            // sort before "Lista B".
            string b = AdminAssociadaTests.Unico("Lista B & Cia"), a = b.Replace("Lista B", "Lista A");
            string idB = await Incluir(b, "Razao " + b, "A"), idA = await Incluir(a, "Razao " + a, "A");
            string logoA = Navegador.Consultar($"select ds_url_logo from tb_associada where cd_associada = {idA}");
            var n = new Navegador();
            await n.Abrir("Associadas.aspx");
            var nomes = Nomes(n.Html).ToList();
            // IndexOf gives -1 for a missing name, so this holds only when both names are present
            // and a comes first.
            Assert.True(nomes.IndexOf(a) >= 0 && nomes.IndexOf(a) < nomes.IndexOf(b));
            // The logo link and the image source are absolute URLs built on the site address.
            Assert.Contains($"<a id=\"lnk_{idA}\" href=\"{Navegador.Site}AssociadasDetalhe.aspx?id={idA}\"><img src=\"{Navegador.Site}Upload/{logoA}\"", n.Html);
            Assert.Contains($"<a href=\"{Navegador.Site}AssociadasDetalhe.aspx?id={idB}\">{WebUtility.HtmlEncode(b)}</a>", n.Html);
            await n.Abrir("Associadas.aspx", "localhost:8080");
            // With a different Host header, the same links must use that host.
            Assert.Contains($"<a id=\"lnk_{idA}\" href=\"http://localhost:8080/AssociadasDetalhe.aspx?id={idA}\"><img src=\"http://localhost:8080/Upload/{logoA}\"", n.Html);
        }

        [Fact]
        public async Task CadaSegmentoMostraSoSuasEmpresas()
        {
            string duas = AdminAssociadaTests.Unico("Segmentos AF"), oleo = AdminAssociadaTests.Unico("Segmento OE");
            await Incluir(duas, "Razao " + duas, "A", "F");
            await Incluir(oleo, "Razao " + oleo, "OE");
            var n = new Navegador();
            await n.Abrir("Associadas.aspx");
            // Each segment button filters the list. The A+F company must appear under Aroma and
            // Fragrância only, the OE company under Óleo Essencial only, and neither under the
            // fourth segment.
            foreach (var (botao, comDuas, comOleo) in new[] { ("btnAroma", true, false), ("btnFragrancia", true, false), ("btnOleoEssencial", false, true), ("btnProdutoQuimicoAromatico", false, false) })
            {
                await n.Postar(botao);
                Assert.Equal((comDuas, comOleo), (Nomes(n.Html).Contains(duas), Nomes(n.Html).Contains(oleo)));
            }
        }

        [Fact]
        public async Task PesquisaPorParteDoNomeFantasiaOuDaRazaoSocial()
        {
            string nome = AdminAssociadaTests.Unico("Pesquisa");
            await Incluir(nome, "Razao Encontrada " + nome, "A");
            var n = new Navegador();
            await n.Abrir("Associadas.aspx");
            // "Pesquisa " is 9 characters long, so Substring(9) is the unique hex suffix of the
            // nome fantasia.
            await n.Postar("btnPesquisar", new Dictionary<string, string> { ["txtPesquisa"] = nome.Substring(9) });
            Assert.Equal(new[] { nome }, Nomes(n.Html));
            await n.Postar("btnPesquisar", new Dictionary<string, string> { ["txtPesquisa"] = "Encontrada " + nome });
            Assert.Equal(new[] { nome }, Nomes(n.Html));
        }

        [Fact]
        public async Task DetalheMostraOsDadosEOsSegmentosMarcados()
        {
            string nome = AdminAssociadaTests.Unico("Detalhe & Cia");
            string id = await Incluir(nome, "Razao " + nome, "F", "PQA");
            var n = new Navegador();
            await n.Abrir("AssociadasDetalhe.aspx?id=" + id);
            Assert.Contains($"<span id=\"lblNomeFantasia\">{WebUtility.HtmlEncode(nome)}</span>", n.Html);
            Assert.Contains($"<span id=\"lblRazaoSocial\">Razao {WebUtility.HtmlEncode(nome)}</span>", n.Html);
            Assert.Contains("<span id=\"lblDddTelefone1\">11</span>", n.Html);
            // The segments F and PQA sit at indexes 1 and 3 of the checkbox list.
            Assert.Equal(new[] { false, true, false, true }, Enumerable.Range(0, 4).Select(i => n.Campo("cblArea$" + i, "checked") != null));
        }

        [Fact]
        public async Task DetalheSemIdComIdInexistenteOuDeEmpresaDesativadaVoltaALista()
        {
            string nome = AdminAssociadaTests.Unico("Desativada");
            string id = await Incluir(nome, "Razao " + nome, "A");
            Navegador.Consultar($"update tb_associada set fg_excluido = 1 where cd_associada = {id}");
            var n = new Navegador();
            foreach (var consulta in new[] { "", "?id=999999", "?id=" + id })
            {
                await n.Abrir("AssociadasDetalhe.aspx" + consulta);
                // HttpClient follows the redirect, so Url is the final list page in each case.
                Assert.Equal("/Associadas.aspx", n.Url.AbsolutePath);
            }
            // The company has been deactivated, so it must not be listed either.
            Assert.DoesNotContain(nome, Nomes(n.Html));
        }
    }
}
