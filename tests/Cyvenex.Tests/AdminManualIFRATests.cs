/*
 * Drives the IFRA manual admin page, whose ingredient rows live in the SQLite database file that
 * Navegador.ConsultarMdb queries. Button2 opens the form, Button3 confirms it, Button4 cancels it
 * and Button1 with TextBox1 searches. Grid rows are edited or deleted through image buttons found
 * by their alt text. The helpers here (Incluir, Mdb, Buscar, Botao, Coluna and the Pdf bytes) are
 * reused by the public manual tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace Cyvenex.Tests
{
    public class AdminManualIFRATests
    {
        /// <summary>
        /// Fixture contents posted as the attachment whenever a file name is given, and later
        /// compared byte for byte with what was stored or downloaded.
        /// </summary>
        internal static readonly byte[] Pdf = { 37, 80, 68, 70, 45, 49, 46, 52, 10, 37, 1, 2, 3 };

        /// <summary>Entra, abre Admin/AdminManualIFRA.aspx e inclui um ingrediente pela página (Incluir, Confirmar).</summary>
        internal static async Task<Navegador> Incluir(string nomeIfra, string data = "", string arquivo = null, string cas = "1-2-3", string ordena = null)
        {
            var n = new Navegador();
            await n.Entrar();
            await n.Abrir("Admin/AdminManualIFRA.aspx");
            await n.Postar("Button2");
            // An empty data leaves the aditamento date blank. When ordena is null, the sort name
            // equals the display name.
            await n.Postar("Button3", new Dictionary<string, string>
            {
                ["txtCas"] = cas, ["txtNomeInci"] = "INCI " + nomeIfra, ["txtNomeIfra"] = nomeIfra, ["txtNomeIfraOrdenacao"] = ordena ?? nomeIfra,
                ["txtRecomendacao"] = "Restrito", ["txtSinonimos"] = "Sinonimo " + nomeIfra, ["txtDescricao"] = "Produto " + nomeIfra, ["txtDataAditamento"] = data
            }, arquivoCampo: arquivo == null ? null : "fupArquivo", arquivoNome: arquivo, arquivo: Pdf);
            return n;
        }

        /// <summary>
        /// The sqlite3 shell prints the selected columns separated by '|'. The name is placed
        /// inside single quotes unescaped.
        /// </summary>
        internal static string Mdb(string colunas, string nomeIfra) => Navegador.ConsultarMdb($"select {colunas} from tb_ingrediente where ds_nome_ifra = '{nomeIfra}'");

        /// <summary>Busca (Button1, TextBox1): a mesma nas páginas de administração e pública do manual.</summary>
        internal static Task Buscar(Navegador n, string texto) => n.Postar("Button1", new Dictionary<string, string> { ["TextBox1"] = texto });

        /// <summary>
        /// Botao finds the name attribute of the input, in the row containing the text, whose alt
        /// follows it. Because that input is an image button, Postar then sends name.x and name.y
        /// for it.
        /// </summary>
        internal static string Botao(Navegador n, string texto, string alt) => Regex.Match(n.Linha(texto), "name=\"([^\"]*)\"[^>]*alt=\"" + alt + "\"").Groups[1].Value;

        /// <summary>
        /// Column 2 of GridView1 holds the IFRA name, and column 0 holds the CAS number.
        /// </summary>
        internal static string[] Coluna(Navegador n, int coluna) => n.Coluna("GridView1", coluna);

        [Fact]
        public async Task IncluirGravaODataDoAditamentoEOArquivoNaPastaDeUpload()
        {
            string nome = AdminAssociadaTests.Unico("Inclusao Ifra"), arquivo = nome.Replace(' ', '_') + ".pdf";
            var n = await Incluir(nome, "05/2024", arquivo);
            // The month/year entry is stored with day 01 of that month, next to the posted file
            // name and fg_excluido 0.
            Assert.Equal("01/05/2024|" + arquivo + "|0", Mdb("dt_ultimo_aditamento, ds_arquivo, fg_excluido", nome));
            // The upload lands under src/Upload in the repository root, keeping the posted file
            // name.
            Assert.Equal(Pdf, File.ReadAllBytes(Path.Combine(Navegador.Raiz, "src", "Upload", arquivo)));
            await Buscar(n, nome);
            Assert.Equal(new[] { nome }, Coluna(n, 2));
            // A non-PDF name must be refused: the message appears, the form keeps the name and no
            // row is stored.
            n = await Incluir(nome + " Texto", arquivo: nome + ".txt");
            Assert.Contains("O arquivo anexo deve ser um PDF.", n.Html);
            Assert.Equal(nome + " Texto", n.Campo("txtNomeIfra"));
            Assert.Equal("0", Mdb("count(*)", nome + " Texto"));
        }

        [Fact]
        public async Task EditarCarregaOIngredienteDaLinhaEGravaAAlteracao()
        {
            string marca = AdminAssociadaTests.Unico("Edicao Ifra"), primeiro = marca + " A", segundo = marca + " B";
            await Incluir(primeiro, "01/2020", "a.pdf");
            var n = await Incluir(segundo, "05/2024", "b.pdf");
            await Buscar(n, marca);
            // Botao targets the second row specifically, so the form must load that row rather
            // than the first match.
            await n.Postar(Botao(n, segundo, "Editar"));
            Assert.Equal(new[] { segundo, "05/2024" }, new[] { n.Campo("txtNomeIfra"), n.Campo("txtDataAditamento") });
            // The current file name is shown in lblArquivo.
            Assert.Contains("<span id=\"lblArquivo\">b.pdf</span>", n.Html);
            // No new file is posted. The assertion below expects ds_arquivo to stay b.pdf while
            // the recommendation and date change.
            await n.Postar("Button3", new Dictionary<string, string> { ["txtRecomendacao"] = "Proibido", ["txtDataAditamento"] = "03/2025" });
            Assert.Equal("Proibido|01/03/2025|b.pdf", Mdb("ind_recomendacao, dt_ultimo_aditamento, ds_arquivo", segundo));
            // The other row sharing the marca must keep its original values.
            Assert.Equal("Restrito|01/01/2020", Mdb("ind_recomendacao, dt_ultimo_aditamento", primeiro));
            await Buscar(n, marca);
            await n.Postar(Botao(n, segundo, "Editar"));
            Assert.Equal("03/2025", n.Campo("txtDataAditamento"));
        }

        [Fact]
        public async Task ExcluirMarcaOIngredienteDaLinhaETiraDaLista()
        {
            string marca = AdminAssociadaTests.Unico("Exclusao Ifra"), primeiro = marca + " A", segundo = marca + " B";
            await Incluir(primeiro);
            var n = await Incluir(segundo);
            await Buscar(n, marca);
            // Apagar only flags the chosen row: its fg_excluido becomes 1, while its neighbour
            // stays 0 and remains listed.
            await n.Postar(Botao(n, segundo, "Apagar"));
            Assert.Equal(new[] { "0", "1" }, new[] { Mdb("fg_excluido", primeiro), Mdb("fg_excluido", segundo) });
            await Buscar(n, marca);
            Assert.Equal(new[] { primeiro }, Coluna(n, 2));
        }

        [Fact]
        public async Task BuscaPeloNomeCasInciSinonimoEProdutoSemQuebrarComAspas()
        {
            // "Busca Ifra " is 11 characters long, so Substring(11) is the 8 hex characters, used
            // here as a CAS number unique to the test.
            string nome = AdminAssociadaTests.Unico("Busca Ifra"), cas = nome.Substring(11);
            var n = await Incluir(nome, cas: cas);
            // The last text contains a single quote and must still return the same single row,
            // without an error page.
            foreach (var texto in new[] { nome, cas, "INCI " + nome, "Sinonimo " + nome, "Produto " + nome, "Busca'Ifra " + cas })
            {
                await Buscar(n, texto);
                Assert.Equal(new[] { nome }, Coluna(n, 2));
            }
        }

        [Fact]
        public async Task ListaPelaOrdenacaoComPaginasEOrdenacaoPorColuna()
        {
            string marca = AdminAssociadaTests.Unico("Lista Ifra");
            for (int i = 0; i < 12; i++)
                Navegador.ConsultarMdb($"insert into tb_ingrediente (cd_cas, ds_nome_ifra, ds_nome_ifra_ordena, fg_excluido) values ('{11 - i:00}', '{marca} {i:00}', '{marca} {i:00}', {(i == 4 ? 1 : 0)})");
            var n = new Navegador();
            await n.Entrar();
            await n.Abrir("Admin/AdminManualIFRA.aspx");
            await Buscar(n, marca);
            // The first page holds ten rows, 00 to 10 without 04, so only name 11 spills onto page
            // 2.
            Assert.Equal(Enumerable.Range(0, 11).Where(i => i != 4).Select(i => $"{marca} {i:00}"), Coluna(n, 2));
            await n.Postar("GridView1", argumento: "Page$2");
            Assert.Equal(new[] { $"{marca} 11" }, Coluna(n, 2));
            await n.Postar("GridView1", argumento: "Sort$cd_cas");
            // Sorting by cd_cas keeps the search. The lowest values, 00, 01 and 02, belong to
            // names 11, 10 and 09.
            Assert.Equal(new[] { "00", "01", "02" }, Coluna(n, 0).Take(3));
        }

        [Fact]
        public async Task CancelarVoltaAListaSemGravar()
        {
            string nome = AdminAssociadaTests.Unico("Cancelada Ifra");
            var n = new Navegador();
            await n.Entrar();
            await n.Abrir("Admin/AdminManualIFRA.aspx");
            await n.Postar("Button2");
            // Checks that Cancel renders without an onclick attribute before posting it with a
            // name typed in.
            Assert.Null(n.Campo("Button4", "onclick"));
            await n.Postar("Button4", new Dictionary<string, string> { ["txtNomeIfra"] = nome });
            Assert.Contains("id=\"GridView1\"", n.Html);
            Assert.DoesNotContain("id=\"txtNomeIfra\"", n.Html);
            Assert.Equal("0", Mdb("count(*)", nome));
        }
    }
}
