/*
 * Checks the public IFRA manual page manualifraex.aspx, opened by a browser that has not logged
 * in. Ingredients are created and deleted through the admin helpers, and this page is read with
 * the same search button and grid column as the admin page. Together the tests cover the default
 * listing, search, first-letter filtering with paging, the PDF download and the hiding of deleted
 * rows.
 */
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace Cyvenex.Tests
{
    public class ManualIFRATests
    {
        private static async Task<Navegador> Manual()
        {
            var n = new Navegador();
            await n.Abrir("manualifraex.aspx");
            return n;
        }

        private static Task Buscar(Navegador n, string texto) => AdminManualIFRATests.Buscar(n, texto);

        private static string[] Nomes(Navegador n) => AdminManualIFRATests.Coluna(n, 2);

        [Fact]
        public async Task PrimeiraVisitaListaOsNaoExcluidosPelaOrdenacao()
        {
            // Excluding all earlier '!' sort names leaves the two new ingredients first in
            // sort-name order. A is listed before B even though it was inserted later.
            Navegador.ConsultarMdb("update tb_ingrediente set fg_excluido = 1 where ds_nome_ifra_ordena like '!%'");
            string nome = AdminAssociadaTests.Unico("Primeira");
            await AdminManualIFRATests.Incluir(nome + " B", ordena: "!" + nome + " B");
            await AdminManualIFRATests.Incluir(nome + " A", ordena: "!" + nome + " A", data: "07/2023");
            var n = await Manual();
            Assert.Equal(new[] { nome + " A", nome + " B" }, Nomes(n).Take(2));
            // Column 4 shows the aditamento as month/year, and it is empty for an ingredient saved
            // without a date.
            Assert.Equal(new[] { "07/2023", "" }, AdminManualIFRATests.Coluna(n, 4).Take(2));
        }

        [Fact]
        public async Task BuscaPeloNomeCasInciSinonimoEProdutoComAspas()
        {
            // The name contains a single quote. "4'-Publica " is 11 characters long, so the CAS is
            // the 8 hex characters.
            string nome = AdminAssociadaTests.Unico("4'-Publica"), cas = nome.Substring(11);
            await AdminManualIFRATests.Incluir(nome, cas: cas);
            var n = await Manual();
            foreach (var texto in new[] { nome, cas, "INCI " + nome, "Sinonimo " + nome, "Produto " + nome })
            {
                await Buscar(n, texto);
                // The grid shows the name HTML-encoded, so the quote arrives as an entity.
                Assert.Equal(new[] { WebUtility.HtmlEncode(nome) }, Nomes(n));
            }
        }

        [Fact]
        public async Task LetraListaOsQueComecamPorElaEAsPaginasMantemALetraOuABusca()
        {
            Navegador.ConsultarMdb("update tb_ingrediente set fg_excluido = 1 where ds_nome_ifra_ordena like 'Q%'");
            string marca = AdminAssociadaTests.Unico("Pagina");
            for (int i = 0; i < 12; i++)
                Navegador.ConsultarMdb($"insert into tb_ingrediente (ds_nome_ifra, ds_nome_ifra_ordena) values ('{marca} {i:00}', '{(i == 5 ? "Z" : "Q")} {marca} {i:00}')");
            var n = await Manual();
            await n.Postar("lnkQ", argumento: "");
            // The Q link lists eleven rows. The first page shows ten, 00 to 11 without 05.
            Assert.Equal(Enumerable.Range(0, 11).Where(i => i != 5).Select(i => $"{marca} {i:00}"), Nomes(n));
            await n.Postar("GridView1", argumento: "Page$2");
            // Paging keeps the letter filter, so page 2 has only row 11.
            Assert.Equal(new[] { $"{marca} 11" }, Nomes(n));
            await Buscar(n, marca);
            await n.Postar("GridView1", argumento: "Page$2");
            // After a search, paging keeps the search instead. All twelve rows match, ordered by
            // sort name with the Q rows before the Z row, so page 2 holds 11 and then 05.
            Assert.Equal(new[] { $"{marca} 11", $"{marca} 05" }, Nomes(n));
        }

        [Fact]
        public async Task NormaBaixaOPdfDoIngrediente()
        {
            string nome = AdminAssociadaTests.Unico("Norma"), arquivo = nome.Replace(' ', '_') + ".pdf";
            await AdminManualIFRATests.Incluir(nome, "02/2022", arquivo);
            var n = await Manual();
            await Buscar(n, nome);
            // The row's first postback link is the download. The response must be the stored PDF,
            // sent as an attachment under the stored file name.
            await n.Postar(Regex.Match(n.Linha(nome), "__doPostBack\\(&#39;([^&]*)&#39;").Groups[1].Value, argumento: "");
            Assert.Equal("application/pdf", n.Resposta.Content.Headers.ContentType.MediaType);
            Assert.Equal(("attachment", arquivo), (n.Resposta.Content.Headers.ContentDisposition.DispositionType, n.Resposta.Content.Headers.ContentDisposition.FileName));
            Assert.Equal(AdminManualIFRATests.Pdf, await n.Resposta.Content.ReadAsByteArrayAsync());
        }

        [Fact]
        public async Task IngredienteExcluidoNaAdministracaoSaiDoManual()
        {
            string nome = AdminAssociadaTests.Unico("Excluido");
            var admin = await AdminManualIFRATests.Incluir(nome);
            await Buscar(admin, nome);
            // Apagar on the admin page flags the row, and the public search must no longer find
            // it.
            await admin.Postar(AdminManualIFRATests.Botao(admin, nome, "Apagar"));
            var n = await Manual();
            await Buscar(n, nome);
            Assert.Empty(Nomes(n));
        }
    }
}
