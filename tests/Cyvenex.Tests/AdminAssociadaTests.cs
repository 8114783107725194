/*
 * Drives the associated-company admin page through Navegador as a browser would: each test logs
 * in, posts the page's buttons with form fields, and then checks both the returned HTML and the
 * MariaDB rows read back through Navegador.Consultar. Incluir, Buscar, Unico and Comando are
 * shared helpers that the other test classes also call. Unico gives every company a name unique to
 * the run, so tests that share one database never see each other's rows. Tests run one at a time
 * because Navegador disables xUnit parallelization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace Cyvenex.Tests
{
    public class AdminAssociadaTests
    {
        /// <summary>Entra, abre Admin/AdminAssociada.aspx e inclui uma empresa pela página; devolve o navegador na lista.</summary>
        internal static async Task<Navegador> Incluir(string nomeFantasia, string razaoSocial, string[] areas, string ddd = "11", byte[] logo = null, string arquivo = "logo.png")
        {
            var n = new Navegador();
            await n.Entrar();
            await n.Abrir("Admin/AdminAssociada.aspx");
            await n.Postar("btnIncluir");
            // These values override the ones Postar scrapes from the rendered form, and every
            // field not listed keeps what the page sent.
            var campos = new Dictionary<string, string> { ["txtNomeFantasia"] = nomeFantasia, ["txtRazaoSocial"] = razaoSocial, ["txtDddTelefone1"] = ddd, ["txtTelefone1"] = "5555-0000", ["txtSite"] = "http://exemplo.com.br" };
            string[] codigos = { "A", "F", "OE", "PQA" };
            // A checkbox-list item is posted as cblArea$ followed by the area's index in codigos,
            // so areas A and OE give cblArea$0=A and cblArea$2=OE. A code that is not in codigos
            // yields index -1.
            foreach (var area in areas) campos["cblArea$" + Array.IndexOf(codigos, area)] = area;
            // Without a logo, arquivoCampo is null and Postar adds no file part at all.
            await n.Postar("btnConfirmar", campos, arquivoCampo: logo == null ? null : "fupArquivo", arquivoNome: arquivo, arquivo: logo);
            return n;
        }

        internal static Task Buscar(Navegador n, string texto) => n.Postar("btnBuscar", new Dictionary<string, string> { ["txtBusca"] = texto });

        /// <summary>
        /// The result is the prefix, a space and the first 8 hex characters of a new Guid. For
        /// example, Unico("Busca") is 14 characters long, and tests use Substring on that fixed
        /// length.
        /// </summary>
        internal static string Unico(string prefixo) => prefixo + " " + Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>O alvo do __doPostBack do comando (Editar, Excluir) na linha da grade que mostra o texto.</summary>
        internal static string Comando(Navegador n, string texto, string comando)
        {
            // Linha picks the first row in which the text is a whole cell content (">text<"). The
            // regex then captures the __doPostBack target of the link whose text is the command,
            // with quotes appearing HTML-encoded as &#39;. On no match it returns an empty string.
            return Regex.Match(n.Linha(">" + texto + "<"), "__doPostBack\\(&#39;([^&]*)&#39;,&#39;&#39;\\)\">" + comando + "<").Groups[1].Value;
        }

        [Fact]
        public async Task IncluirGravaSegmentosDddELogotipoEListaAEmpresa()
        {
            string nome = Unico("Inclusao"), outra = Unico("Mesmo Arquivo");
            // The second company posts a different logo under the same file name logo.png. The
            // later byte comparison shows that the first company's stored file still holds its own
            // bytes.
            var logo = new byte[] { 137, 80, 78, 71, 1, 2, 3 };
            var n = await Incluir(nome, "Razao " + nome, new[] { "A", "OE" }, logo: logo);
            // The message is matched only as far as "inclu".
            Assert.Contains("Associada " + nome + " inclu", n.Html);
            await Incluir(outra, "Razao " + outra, new[] { "F" }, logo: new byte[] { 137, 80, 78, 71, 9 });
            await Buscar(n, nome);
            Assert.Equal(new[] { nome }, n.Coluna("grdAssociados", 0));
            // mariadb -N -B returns the row as tab-separated columns. The expected value shows
            // areas joined by '|' in code order, the default DDD 11, and fg_excluido 0.
            Assert.Equal("A|OE\t11\t0", Navegador.Consultar($"select ds_area, ds_ddd_fone_1, fg_excluido from tb_associada where ds_nome_fantasia = '{nome}'"));
            string arquivo = Navegador.Consultar($"select ds_url_logo from tb_associada where ds_nome_fantasia = '{nome}'");
            Assert.EndsWith(".png", arquivo);
            // The stored file name is served from the site's Upload folder.
            await n.Abrir("Upload/" + arquivo);
            Assert.Equal(logo, await n.Resposta.Content.ReadAsByteArrayAsync());
        }

        [Fact]
        public async Task EditarCarregaOsCamposEGravaAAlteracao()
        {
            string nome = Unico("Edicao");
            var n = await Incluir(nome, "Razao " + nome, new[] { "F", "PQA" });
            // Pushing dt_alteracao back makes the edit form show it as dd/MM/yyyy. It also lets
            // the final query prove that saving moved the date forward: the comparison returns 1.
            Navegador.Consultar($"update tb_associada set dt_alteracao = '2001-01-01' where ds_nome_fantasia = '{nome}'");
            await Buscar(n, nome);
            // An argument, even an empty one, makes Postar send __EVENTTARGET with the link's
            // target instead of a button value.
            await n.Postar(Comando(n, nome, "Editar"), argumento: "");
            Assert.Equal(nome, n.Campo("txtNomeFantasia"));
            Assert.Contains("01/01/2001", n.Html);
            // F and PQA are indexes 1 and 3 in codigos, so only the second and fourth boxes are
            // checked.
            Assert.Equal(new[] { false, true, false, true }, Enumerable.Range(0, 4).Select(i => n.Campo("cblArea$" + i, "checked") != null));
            // Only the name changes; the areas and the other fields are carried over from the
            // loaded form.
            await n.Postar("btnConfirmar", new Dictionary<string, string> { ["txtNomeFantasia"] = nome + " Nova" });
            Assert.Contains("Associada " + nome + " Nova atualizada com sucesso!", n.Html);
            Assert.Equal("F|PQA\t1", Navegador.Consultar($"select ds_area, dt_alteracao > '2001-01-01' from tb_associada where ds_nome_fantasia = '{nome} Nova'"));
        }

        [Fact]
        public async Task ExcluirDesativaAEmpresaETiraDaLista()
        {
            string nome = Unico("Exclusao");
            var n = await Incluir(nome, "Razao " + nome, new[] { "A" });
            await Buscar(n, nome);
            // Excluir is a soft delete: the row stays in the table with fg_excluido set to 1, and
            // the grid leaves it out.
            await n.Postar(Comando(n, nome, "Excluir"), argumento: "");
            Assert.Contains("Empresa associada " + nome + " exclu", n.Html);
            await Buscar(n, nome);
            Assert.DoesNotContain(nome, n.Coluna("grdAssociados", 0));
            Assert.Equal("1", Navegador.Consultar($"select fg_excluido from tb_associada where ds_nome_fantasia = '{nome}'"));
        }

        [Fact]
        public async Task BuscaPorParteDoNomeFantasiaOuDaRazaoSocial()
        {
            string nome = Unico("Busca");
            // The razão social replaces "Busca" with "Achada", so each search below can match only
            // one of the two columns.
            var n = await Incluir(nome, "Razao Social " + nome.Replace("Busca", "Achada"), new[] { "A" });
            string outra = Unico("Fora");
            await Incluir(outra, "Razao " + outra, new[] { "A" });
            // Substring(6) drops "Busca " and leaves the 8 hex characters, which appear only in
            // the nome fantasia. The next search, "Achada " plus those characters, appears only in
            // the razão social.
            await Buscar(n, nome.Substring(6));
            Assert.Equal(new[] { nome }, n.Coluna("grdAssociados", 0));
            await Buscar(n, "Achada " + nome.Substring(6));
            Assert.Equal(new[] { nome }, n.Coluna("grdAssociados", 0));
        }

        [Fact]
        public async Task ListaAtivasPorNomeFantasiaComPaginasEOrdenacaoPorColuna()
        {
            string marca = Guid.NewGuid().ToString("N").Substring(0, 6);
            // All earlier '!' rows are excluded first, so the twelve new rows are the only active
            // '!' names; the test expects them at the head of the list.
            Navegador.Consultar("update tb_associada set fg_excluido = 1 where ds_nome_fantasia like '!%'");
            for (int i = 0; i < 12; i++)
                Navegador.Consultar($"insert into tb_associada (ds_nome_fantasia, ds_razao_social, ds_area, fg_excluido) values ('!{marca} {i:00}', '!{marca} {11 - i:00}', 'A', {(i == 3 ? 1 : 0)})");
            var n = new Navegador();
            await n.Entrar();
            await n.Abrir("Admin/AdminAssociada.aspx");
            // The first page holds ten rows: 00 to 10 without the excluded 03.
            Assert.Equal(Enumerable.Range(0, 11).Where(i => i != 3).Select(i => $"!{marca} {i:00}"), n.Coluna("grdAssociados", 0).Take(10));
            await n.Postar("grdAssociados", argumento: "Sort$ds_razao_social");
            // Sorted ascending by razão social, the first row has razão 00, which belongs to nome
            // fantasia 11.
            Assert.Equal(new[] { $"!{marca} 00", $"!{marca} 11" }, new[] { n.Coluna("grdAssociados", 1)[0], n.Coluna("grdAssociados", 0)[0] });
            await n.Postar("grdAssociados", argumento: "Page$2");
            // The eleven active razão values are 00 to 11 minus 08, which is row 03's. After ten
            // on page 1, page 2 starts at razão 11, the row whose nome fantasia is 00.
            Assert.Equal(new[] { $"!{marca} 11", $"!{marca} 00" }, new[] { n.Coluna("grdAssociados", 1)[0], n.Coluna("grdAssociados", 0)[0] });
            // Excluding the rows again keeps them out of later listings.
            Navegador.Consultar("update tb_associada set fg_excluido = 1 where ds_nome_fantasia like '!%'");
        }

        [Fact]
        public async Task CancelarNaoGravaNada()
        {
            string nome = Unico("Cancelada");
            var n = new Navegador();
            await n.Entrar();
            await n.Abrir("Admin/AdminAssociada.aspx");
            await n.Postar("btnIncluir");
            // The form is filled and then cancelled. The grid must come back with no row written.
            await n.Postar("btnCancelar", new Dictionary<string, string> { ["txtNomeFantasia"] = nome, ["txtRazaoSocial"] = nome });
            Assert.Contains("id=\"grdAssociados\"", n.Html);
            Assert.Equal("0", Navegador.Consultar($"select count(*) from tb_associada where ds_nome_fantasia = '{nome}'"));
        }

        [Fact]
        public async Task ErroAoGravarMostraAMensagemMantemOFormularioENaoGrava()
        {
            string nome = Unico("DddErrado"), texto = Unico("LogoTexto");
            // A non-numeric DDD is expected to make the insert fail. The error is shown, the form
            // keeps what was typed, and nothing is stored.
            var n = await Incluir(nome, "Razao " + nome, new[] { "A" }, ddd: "ab");
            Assert.Contains("Houve o seguinte erro ao inserir a nova empresa", n.Html);
            Assert.Equal(nome, n.Campo("txtNomeFantasia"));
            Assert.Equal("0", Navegador.Consultar($"select count(*) from tb_associada where ds_nome_fantasia = '{nome}'"));
            // Confirming again posts the kept form with only the DDD corrected, and this time the
            // row is written.
            await n.Postar("btnConfirmar", new Dictionary<string, string> { ["txtDddTelefone1"] = "21" });
            Assert.Equal("21", Navegador.Consultar($"select ds_ddd_fone_1 from tb_associada where ds_nome_fantasia = '{nome}'"));
            // A logo whose name ends in .txt must be refused with the image-type message, and no
            // row may be created.
            n = await Incluir(texto, "Razao " + texto, new[] { "A" }, logo: new byte[] { 65 }, arquivo: "logo.txt");
            Assert.Contains("O logotipo deve ser uma imagem gif, jpg ou png.", n.Html);
            Assert.Equal("0", Navegador.Consultar($"select count(*) from tb_associada where ds_nome_fantasia = '{texto}'"));
        }
    }
}
