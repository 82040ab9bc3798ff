/*
 * Keeps static in-memory caches of NCM entries, products and extra barcode mappings, which
 * Carregar fills and which must be loaded before any lookup. The Buscar overloads find a cached
 * product by product code or by barcode. Each returns a new object built by CopiarProduto, so
 * fields assigned on the result leave the cached entry unchanged. That copy also replaces unknown
 * NCM codes and malformed CEST codes with fixed fallback values.
 */
using System;
using System.Collections.Generic;
using Soldaren.Comp.Classes.Produtos;
namespace DalnoMex.Gerenciadores
{
    public static class _Produtos
    {
        public static List<ProdNCM> lstNCM = new List<ProdNCM>();

        public static List<ProdutoGeral2> Produtos = new List<ProdutoGeral2>();

        public static List<ProdCodBarra> ProdCodBarras = new List<ProdCodBarra>();

        public static void Carregar()
        {
            try
            {
                // A failed NCM load is swallowed and lstNCM keeps its prior contents, which are
                // empty on the first run; CopiarProduto then assigns the fallback NCM to every
                // product.
                lstNCM = ProdNCM.Buscar();
            }
            catch
            {
            }

            // Unlike the NCM load, these calls are unguarded, so exceptions reach the caller; if
            // Listar throws, ProdCodBarras is not refreshed.
            Produtos = ProdutoGeral2.Listar(MaximusHelper.GerenciadorStatico.NumeroLoja);
            ProdCodBarras = ProdCodBarra.Buscar();
        }

        private static ProdutoGeral2 CopiarProduto(ProdutoGeral2 Base)
        {
            var Prd = new ProdutoGeral2
            {
                CodProduto = Base.CodProduto,
                DescricaoProduto = Base.DescricaoProduto,
                CodFabricante = Base.CodFabricante,
                CodGrupo = Base.CodGrupo,
                CodLinha = Base.CodLinha,
                CodTipoProduto = Base.CodTipoProduto,
                CodBarra = Base.CodBarra,
                CodPrecificacao = Base.CodPrecificacao,
                PrecoFabrica = Base.PrecoFabrica,
                PrecoCusto = Base.PrecoCusto,
                PrecoVenda = Base.PrecoVenda,
                PrecoMaximo = Base.PrecoMaximo,
                Tributacao = Base.Tributacao,
                AliquotaIcms = Base.AliquotaIcms,
                CstIcms = Base.CstIcms,
                PercRedBaseIcms = Base.PercRedBaseIcms,
                CstIPI = Base.CstIPI,
                AliquotaIPI = Base.AliquotaIPI,
                MedControlado = Base.MedControlado,
                Preco = Base.Preco,
                CstPisCofins = Base.CstPisCofins
            };

            // PrecoLiquido starts out equal to Preco.
            Prd.PrecoLiquido = Prd.Preco;
            Prd.PrecoTabela2 = Base.PrecoTabela2;
            Prd.PrecoTabela3 = Base.PrecoTabela3;
            Prd.PrecoTotal = Base.PrecoTotal;

            Prd.Desconto = Base.Desconto;
            Prd.Quantidade = Base.Quantidade;
            Prd.Status = Base.Status;
            Prd.Sequencia = Base.Sequencia;
            Prd.UniComer = Base.UniComer;
            Prd.CodGrupo = Base.CodGrupo;

            Prd.CFOP = Base.CFOP;
            Prd.PercImposto = Base.PercImposto;

            Prd.CodNCM = Base.CodNCM;
            // An NCM code not found in lstNCM is replaced by a fixed fallback code.
            if (lstNCM.FindIndex(l => l.CodNCM == Prd.CodNCM) < 0)
            {
                Prd.CodNCM = "30049019";
            }

            // A CEST code must be exactly 7 characters. Null, empty or any other length, such as
            // "12345", is replaced by a fixed default. The content itself is not checked.
            if (string.IsNullOrEmpty(Base.CodCEST) || Base.CodCEST?.Length != 7)
            {
                Prd.CodCEST = "1300100";
            }
            else
            {
                Prd.CodCEST = Base.CodCEST;
            }

            Prd.PisCofins = Base.PisCofins;

            Prd.UniComer = Base.UniComer;

            Prd.ListNegPos = Base.ListNegPos;

            return Prd;
        }

        public static ProdutoGeral2 Buscar(long codProduto)
        {
            // Linear search that takes the first match and returns null when there is none.
            var i = Produtos.FindIndex(p => p.CodProduto == codProduto);

            return i < 0 ? null : CopiarProduto(Produtos[i]);
        }

        public static ProdutoGeral2 Buscar(string codBarra)
        {
            try
            {
                var i = -1;

                // Empty or non-numeric input, such as "ABC123", returns null here, as do values
                // outside the long range.
                if (!long.TryParse(codBarra, out _))
                {
                    return null;
                }

                // A value that parses to zero, such as "0000", skips matching the product's own
                // CodBarra and goes straight to the extra barcode table.
                if (Convert.ToInt64(codBarra) != 0)
                {
                    i = Produtos.FindIndex(o => o.CodBarra == codBarra);
                }
                    
                if (i >= 0) return CopiarProduto(Produtos[i]);

                // The comparison is by exact string, so "0789" and "789" are different barcodes.
                int? codProdutoByCodBarra = ProdCodBarras.Find(p => p.CodBarra == codBarra)?.CodProduto;

                // A missing mapping, or one pointing to a product code of zero or less, yields
                // null.
                if (codProdutoByCodBarra == null || codProdutoByCodBarra <= 0) return null;

                i = Produtos.FindIndex(o => o.CodProduto == codProdutoByCodBarra);

                return i < 0 ? null : CopiarProduto(Produtos[i]);
            }
            catch
            {
                // Any exception during the lookup gives null, the same result as not found.
                return null;
            }
        }
    }
}
