using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using BeltavikModel._Produtos._Estoque;
using MaximusHelper;
using MaximusHelper.Db;
using NordeNo._Produtos._Estoque;
using Soldaren.Comp.Classes.Geral;

// The rows the product register (frmProduto) binds its lists and look-ups to, and the register itself.
namespace Soldaren.Comp.Classes.Produtos
{
    /// <summary>A pricing rule (DETNEW..ProdPrecificacao).</summary>
    [DataBase(NOME = "DETNEW..", TABELA = "ProdPrecificacao")]
    public class ProdPrecificacao
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodPrecificacao { get; set; }
        public string DescricaoPrecificacao { get; set; }
    }

    /// <summary>A CEST code (DETNEW..ProdCEST).</summary>
    [DataBase(NOME = "DETNEW..", TABELA = "ProdCEST")]
    public class ProdCEST
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public string CodCEST { get; set; }
    }

    /// <summary>A price zone (DETNEW..ZonaPreco): stores that share prices (the zone of a store is DETNEW..EmpresaNF.CodZona).</summary>
    [DataBase(NOME = "DETNEW..", TABELA = "ZonaPreco")]
    public class ZonaPreco
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodZona { get; set; }
        public string Descricao { get; set; }

        /// <summary>Whether any store is in a price zone.</summary>
        public static bool TemZonas()
        {
            return new DbHelper().ExecuteScalar(DbHelper.CriarComando(
                "SELECT COUNT(*) FROM DETNEW..EmpresaNF WHERE COALESCE(CodZona, 0) > 0")).ToInt32() > 0;
        }

        /// <summary>The stores of a price zone.</summary>
        public static List<int> BuscaEmpZona(int codZona)
        {
            var cmd = DbHelper.CriarComando("SELECT CodEmpresa FROM DETNEW..EmpresaNF WHERE CodZona = @zona")
                                         .AddParametro("@zona", codZona);
            var lojas = new List<int>();
            foreach (DataRow row in new DbHelper().GetDataTable(cmd).Rows)
                lojas.Add(row[0].ToInt32());
            return lojas;
        }
    }

    // The product's classifications, each a code and its name (DETNEW..ProdGrupo, ProdTipo, ProdLinha,
    // ProdPrincipioAtivo, ProdGrupoPreco, ProdMolecula, ProdFabricante).
    [DataBase(NOME = "DETNEW..", TABELA = "ProdGrupo")]
    public class ProdGrupo
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodGrupo { get; set; }
        public string Descricao { get; set; }
    }

    [DataBase(NOME = "DETNEW..", TABELA = "ProdTipo")]
    public class ProdTipo
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodTipoProduto { get; set; }
        public string Descricao { get; set; }
    }

    [DataBase(NOME = "DETNEW..", TABELA = "ProdLinha")]
    public class ProdLinha
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodLinha { get; set; }
        public string Descricao { get; set; }
    }

    [DataBase(NOME = "DETNEW..", TABELA = "ProdPrincipioAtivo")]
    public class ProdPrincipioAtivo
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public long CodPrincipioAtivo { get; set; }
        public string Descricao { get; set; }
    }

    [DataBase(NOME = "DETNEW..", TABELA = "ProdGrupoPreco")]
    public class ProdGrupoPreco
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodGrupoPreco { get; set; }
        public string Descricao { get; set; }
    }

    [DataBase(NOME = "DETNEW..", TABELA = "ProdMolecula")]
    public class ProdMolecula
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodMolecula { get; set; }
        public string Descricao { get; set; }
    }

    [DataBase(NOME = "DETNEW..", TABELA = "ProdFabricante")]
    public class ProdFabricante
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodFabricante { get; set; }
        public string NomeFantasia { get; set; }
    }

    /// <summary>
    /// DETNEW..ProdCorrelacao: a supplier's code for the product (with the EAN and the pack quantity it
    /// sells), by which its invoices' items are tied to the product.
    /// </summary>
    [DataBase(NOME = "DETNEW..", TABELA = "ProdCorrelacao")]
    public class ProdCorrelacao
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodPessoa { get; set; }
        [Coluna(CHAVE_PRIMARIA = true)]
        public string CodProdFornec { get; set; }
        public long CodProduto { get; set; }
        public string CodBarra { get; set; }
        public int QtdEmbCompra { get; set; }
        [Coluna(NAO_MAPEADA = true)]
        public string Nome { get; set; }
    }

    /// <summary>
    /// The popular-pharmacy programme data of a product in a store (DETNEW..ProdFpopular): Preco is the
    /// programme's price of one UN, QuantEmb the UNs of a pack.
    /// </summary>
    [DataBase(NOME = "DETNEW..", TABELA = "ProdFpopular")]
    public class ProdFpopular
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public int CodEmpresa { get; set; }
        [Coluna(CHAVE_PRIMARIA = true)]
        public long CodProduto { get; set; }
        public string UN { get; set; }
        public int QuantEmb { get; set; }
        public decimal Preco { get; set; }
        public EmpresaNf Loja { get; set; }
    }

    /// <summary>A change to a product's register (Historico..AlteracoesProd): the field, its old and new value.</summary>
    [DataBase(NOME = "Historico..", TABELA = "AlteracoesProd")]
    public class AlteracoesProd
    {
        [Coluna(CHAVE_PRIMARIA = true)]
        public long NumLanc { get; set; }
        public int CodEmpresa { get; set; }
        public long CodProduto { get; set; }
        public string NumNF { get; set; }
        public DateTime DataAlt { get; set; }
        public string HoraAlt { get; set; }
        public string UsuarioAlt { get; set; }
        public string DescCampo { get; set; }
        public string ValorAntigo { get; set; }
        public string ValorNovo { get; set; }
    }

    /// <summary>
    /// The register of one product as frmProduto edits it: the product, its extra barcodes, its rows in
    /// each store (ProdLoja, ProdPreco, ProdTributacao, ProdRevisoes and the stock), the quantity
    /// promotions of each store, the suppliers' codes and the popular-pharmacy rows.
    /// </summary>
    public class CadastroProduto
    {
        public Produto Produto { get; set; }
        public List<ProdCodBarra> CodBarras { get; set; } = new List<ProdCodBarra>();
        public List<ProdutoBase> Lojas { get; set; } = new List<ProdutoBase>();
        public List<ProdPromocaoMult> Promocoes { get; set; } = new List<ProdPromocaoMult>();
        public List<ProdCorrelacao> Correlacoes { get; set; } = new List<ProdCorrelacao>();
        public List<ProdFpopular> FarmaciaPopular { get; set; } = new List<ProdFpopular>();

        public static long ProximoCodigo()
        {
            return DbExtensao.GetMaxId(new Produto(), "CodProduto").ToInt64() + 1;
        }

        /// <summary>The product's register, or null when there is no product with the code.</summary>
        public static CadastroProduto Buscar(long codProduto)
        {
            var produto = Onde<Produto>(codProduto).FirstOrDefault();
            if (produto == null)
                return null;
            var cadastro = new CadastroProduto
            {
                Produto = produto,
                CodBarras = Onde<ProdCodBarra>(codProduto),
                Lojas = BuscarLojas(codProduto),
                Correlacoes = Onde<ProdCorrelacao>(codProduto),
                FarmaciaPopular = Onde<ProdFpopular>(codProduto)
            };
            foreach (var loja in cadastro.Lojas)
                cadastro.Promocoes.AddRange(ProdPromocaoMult.BuscarProdutoPromocao(loja.BProdLoja.CodEmpresa, codProduto));
            return cadastro;
        }

        private static List<T> Onde<T>(long codProduto) where T : new()
        {
            return new T().GerarSelect().GetListaObjetoWhere<T>(new StringBuilder("CodProduto"), new List<object> { codProduto });
        }

        /// <summary>
        /// The stores that carry the product, with their rows; BProdEstoque is null for a store with no
        /// stock row.
        /// </summary>
        private static List<ProdutoBase> BuscarLojas(long codProduto)
        {
            var cmd = DbHelper.CriarComando(@"SELECT PL.CodEmpresa, PL.CodProduto, E.RazaoSocial AS EMPRESA, PL.CodPrecificacao, PL.Demanda,
                       PL.DemandaFixa, PL.CodSecao, PL.Classe, PL.Status,
                       PP.PrecoFabrica, PP.PrecoCusto, PP.PrecoMaximo, PP.PrecoVenda, PP.PrecoVenda2, PP.PrecoVenda3, PP.PrecoVenda4,
                       PP.PrecoPromocao, PP.PPromMultiplo, PP.DataValPromo,
                       PT.Tributacao, PT.AliquotaIcms, PT.CstIcms, PT.PercRedBaseIcms, PT.AliquotaIPI, PR.DataRecontagem
                FROM DETNEW..ProdLoja PL
                INNER JOIN DETNEW..EmpresaNF E ON E.CodEmpresa = PL.CodEmpresa
                LEFT JOIN DETNEW..ProdPreco PP ON PP.CodEmpresa = PL.CodEmpresa AND PP.CodProduto = PL.CodProduto
                LEFT JOIN DETNEW..ProdTributacao PT ON PT.CodEmpresa = PL.CodEmpresa AND PT.CodProduto = PL.CodProduto
                LEFT JOIN DETNEW..ProdRevisoes PR ON PR.CodEmpresa = PL.CodEmpresa AND PR.CodProduto = PL.CodProduto
                WHERE PL.CodProduto = @CodProduto
                ORDER BY PL.CodEmpresa", 120);
            cmd.AddParametro("@CodProduto", codProduto);
            var dt = new DbHelper().GetDataTable(cmd);
            var lojas = Mapeamento.Converter<ProdLoja>(dt);
            var precos = Mapeamento.Converter<ProdPreco>(dt);
            var tributos = Mapeamento.Converter<ProdTributacao>(dt);
            var revisoes = Mapeamento.Converter<ProdRevisoes>(dt);
            return lojas.Select((l, i) => new ProdutoBase
            {
                BProdLoja = l,
                BProdPreco = precos[i],
                BProdTributacao = tributos[i],
                BProdRevisoes = revisoes[i],
                BProdEstoque = ProdEstoque.Buscar(codProduto, l.CodEmpresa)
            }).ToList();
        }

        /// <summary>The products whose description holds the text, by description; cancelled ones left out when asked.</summary>
        public static List<Produto> Pesquisar(string texto, bool semCancelados)
        {
            var cmd = DbHelper.CriarComando("SELECT CodProduto, DescricaoProduto, CodBarra FROM DETNEW..Produto WHERE DescricaoProduto LIKE @Texto" +
                                            (semCancelados ? " AND COALESCE(Status, '') <> 'C'" : "") + " ORDER BY DescricaoProduto", 120);
            cmd.AddParametro("@Texto", "%" + texto + "%");
            return new DbHelper().GetListaObjetos<Produto>(cmd);
        }

        /// <summary>The product with the barcode, its main one or an extra one; 0 when none.</summary>
        public static long BuscarPorCodBarra(string codBarra)
        {
            var cmd = DbHelper.CriarComando("SELECT MAX(CodProduto) FROM DETNEW..Produto WHERE CodBarra = @CodBarra").AddParametro("@CodBarra", codBarra);
            var codProduto = new DbHelper().ExecuteScalar(cmd).ToInt64();
            return codProduto > 0 ? codProduto : ProdCodBarra.Buscar(codBarra).CodProduto;
        }

        /// <summary>The changes to the product's register made in the period, the latest first.</summary>
        public static List<AlteracoesProd> BuscarAlteracoes(long codProduto, DateTime dataIni, DateTime dataFim)
        {
            var cmd = DbHelper.CriarComando(@"SET DATEFORMAT DMY;
                SELECT NumLanc, CodEmpresa, CodProduto, NumNF, CAST(DataAlt AS DATETIME) AS DataAlt, HoraAlt, UsuarioAlt, DescCampo, ValorAntigo, ValorNovo
                FROM Historico..AlteracoesProd
                WHERE CodProduto = @CodProduto AND CAST(DataAlt AS DATE) BETWEEN @DataIni AND @DataFim
                ORDER BY NumLanc DESC", 120);
            cmd.AddParametro("@CodProduto", codProduto);
            cmd.AddParametro("@DataIni", dataIni.Date);
            cmd.AddParametro("@DataFim", dataFim.Date);
            return new DbHelper().GetListaObjetos<AlteracoesProd>(cmd);
        }

        /// <summary>The product's stock movements in the store in the period (both days whole).</summary>
        public static List<MovimentacaoProdModel> BuscarMovimentacoes(long codProduto, int codEmpresa, DateTime dataIni, DateTime dataFim)
        {
            var cmd = DbHelper.CriarComando(@"SELECT NumLanc, CodEmpresa, CodProduto, Tipo, ValorAntigo, NovoValor, DataHora, UsrMov
                FROM Historico..MovimentacoesProd
                WHERE CodProduto = @CodProduto AND CodEmpresa = @CodEmpresa AND DataHora >= @DataIni AND DataHora < @DataFim
                ORDER BY DataHora", 120);
            cmd.AddParametro("@CodProduto", codProduto);
            cmd.AddParametro("@CodEmpresa", codEmpresa);
            cmd.AddParametro("@DataIni", dataIni.Date);
            cmd.AddParametro("@DataFim", dataFim.Date.AddDays(1));
            return new DbHelper().GetListaObjetos<MovimentacaoProdModel>(cmd);
        }

        /// <summary>
        /// Writes the register in one transaction: the product and each store's rows are updated or
        /// inserted, stores the register no longer has lose their rows (the stock stays), the barcodes,
        /// promotions, suppliers' codes and popular-pharmacy rows are replaced, and each field changed
        /// since anterior (null for a new product) goes into AlteracoesProd. Then the stock of each store
        /// goes to the quantity given, recorded in the movement history.
        /// </summary>
        public void Gravar(CadastroProduto anterior, string usuario)
        {
            long cod = Produto.CodProduto;
            var cmds = new List<IDbCommand> { Salvar(Produto) };
            var estoques = new List<(int loja, ProdEstoque antes, int quantidade)>();
            foreach (var loja in Lojas)
            {
                int emp = loja.BProdLoja.CodEmpresa;
                loja.BProdLoja.CodProduto = loja.BProdPreco.CodProduto = loja.BProdTributacao.CodProduto = loja.BProdRevisoes.CodProduto = cod;
                loja.BProdPreco.CodEmpresa = loja.BProdTributacao.CodEmpresa = loja.BProdRevisoes.CodEmpresa = emp;
                cmds.Add(Salvar(loja.BProdLoja));
                cmds.Add(Salvar(loja.BProdPreco));
                cmds.Add(Salvar(loja.BProdTributacao));
                cmds.Add(Salvar(loja.BProdRevisoes));
                var antes = anterior?.Lojas.Find(l => l.BProdLoja.CodEmpresa == emp)?.BProdEstoque;
                int quantidade = loja.BProdEstoque?.Quantidade ?? 0;
                if (quantidade == (antes?.Quantidade ?? 0))
                    continue;
                estoques.Add((emp, antes, quantidade));
                if (antes == null)
                    cmds.Add(DbHelper.CriarComando("INSERT INTO DETNEW..ProdEstoque (CodEmpresa, CodProduto, Lote, Quantidade, QuantLocFisica) VALUES (@CodEmpresa, @CodProduto, '0', @Quantidade, 0)")
                                     .AddParametro("@CodEmpresa", emp).AddParametro("@CodProduto", cod).AddParametro("@Quantidade", quantidade));
            }
            foreach (var removida in anterior?.Lojas.Where(a => !Lojas.Any(l => l.BProdLoja.CodEmpresa == a.BProdLoja.CodEmpresa)) ?? Enumerable.Empty<ProdutoBase>())
            {
                cmds.Add(removida.BProdLoja.GerarComando(eTipoPersistencia.Deletar));
                cmds.Add(removida.BProdPreco.GerarComando(eTipoPersistencia.Deletar));
                cmds.Add(removida.BProdTributacao.GerarComando(eTipoPersistencia.Deletar));
                cmds.Add(removida.BProdRevisoes.GerarComando(eTipoPersistencia.Deletar));
            }
            Substituir(cmds, "DETNEW..ProdCodBarra", cod, CodBarras, c => c.CodProduto = (int)cod);
            Substituir(cmds, "DETNEW..ProdPromocaoMult", cod, Promocoes, p => p.CodProduto = cod);
            Substituir(cmds, "DETNEW..ProdCorrelacao", cod, Correlacoes, c => c.CodProduto = cod);
            Substituir(cmds, "DETNEW..ProdFpopular", cod, FarmaciaPopular, f => f.CodProduto = cod);

            var alteracoes = Alteracoes(anterior);
            long numLanc = DbExtensao.GetMaxId(new AlteracoesProd(), "NumLanc").ToInt64();
            foreach (var alt in alteracoes)
            {
                alt.NumLanc = ++numLanc;
                alt.CodProduto = cod;
                alt.NumNF = "";
                alt.DataAlt = DateTime.Today;
                alt.HoraAlt = DateTime.Now.ToString("HH:mm:ss");
                alt.UsuarioAlt = usuario;
                cmds.Add(alt.GerarComando());
            }
            new DbHelper().ExecuteNonQueryListaComandos(cmds);

            foreach (var (loja, antes, quantidade) in estoques)
            {
                int de = antes?.Quantidade ?? 0;
                if (antes != null)
                    ProdEstoque.AlterarEstoque(loja, cod, Math.Abs(quantidade - de), quantidade > de ? eTipoAlteracaoEstoque.Entrada : eTipoAlteracaoEstoque.Baixa);
                MovimentacaoProdDao.Gravar(new MovimentacaoProdModel
                {
                    CodEmpresa = loja,
                    CodProduto = cod,
                    Tipo = "CADASTRO",
                    ValorAntigo = de.ToString(),
                    NovoValor = quantidade.ToString(),
                    DataHora = DateTime.Now,
                    UsrMov = usuario
                });
            }
        }

        /// <summary>An UPDATE of the row by its key, and its INSERT when no row was updated.</summary>
        private static IDbCommand Salvar(object linha)
        {
            var cmd = linha.GerarComando(eTipoPersistencia.Alterar);
            cmd.CommandText += " IF @@ROWCOUNT = 0 " + linha.GerarComando(eTipoPersistencia.Inserir).CommandText;
            return cmd;
        }

        private static void Substituir<T>(List<IDbCommand> cmds, string tabela, long codProduto, List<T> linhas, Action<T> doProduto)
        {
            cmds.Add(DbHelper.CriarComando("DELETE FROM " + tabela + " WHERE CodProduto = @CodProduto").AddParametro("@CodProduto", codProduto));
            foreach (var linha in linhas)
            {
                doProduto(linha);
                cmds.Add(linha.GerarComando());
            }
        }

        /// <summary>
        /// The fields that differ from anterior: the product's (under this store) and those of the
        /// ProdLoja, ProdPreco and ProdTributacao rows of each store both registers have.
        /// </summary>
        private List<AlteracoesProd> Alteracoes(CadastroProduto anterior)
        {
            var lista = new List<AlteracoesProd>();
            if (anterior == null)
                return lista;
            Comparar(lista, GerenciadorStatico.NumeroLoja, anterior.Produto, Produto);
            foreach (var loja in Lojas)
            {
                int emp = loja.BProdLoja.CodEmpresa;
                var antes = anterior.Lojas.Find(l => l.BProdLoja.CodEmpresa == emp);
                if (antes == null)
                    continue;
                Comparar(lista, emp, antes.BProdLoja, loja.BProdLoja);
                Comparar(lista, emp, antes.BProdPreco, loja.BProdPreco);
                Comparar(lista, emp, antes.BProdTributacao, loja.BProdTributacao);
            }
            return lista;
        }

        private static void Comparar(List<AlteracoesProd> lista, int codEmpresa, object antes, object depois)
        {
            foreach (var p in depois.GetType().GetProperties())
            {
                var coluna = p.GetCustomAttributes(typeof(ColunaAttribute), true).OfType<ColunaAttribute>().FirstOrDefault();
                if (!p.CanWrite || coluna != null && (coluna.CHAVE_PRIMARIA || coluna.NAO_MAPEADA))
                    continue;
                string de = Texto(p.GetValue(antes, null)), para = Texto(p.GetValue(depois, null));
                if (de != para)
                    lista.Add(new AlteracoesProd { CodEmpresa = codEmpresa, DescCampo = p.Name, ValorAntigo = de, ValorNovo = para });
            }
        }

        private static string Texto(object valor)
        {
            if (valor is decimal d)
                return d.ToString("F2", CultureInfo.CurrentCulture);
            if (valor is DateTime data)
                return data == DateTime.MinValue ? "" : data.ToString("dd/MM/yyyy");
            return Convert.ToString(valor, CultureInfo.CurrentCulture) ?? "";
        }
    }
}
