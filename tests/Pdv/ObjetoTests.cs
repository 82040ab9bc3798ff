/*
 * Exercises the sale object Geral.obj and the ECF commands in Geral.bema against the simulated ECF
 * from Caixa.Ecf, with no database, plus the slip queue in _ECF. Every test starts and ends with
 * Caixa.Reiniciar so shared static sale state does not carry over between tests. Tests that close
 * or cancel open the main screen from Caixa.TelaPrincipal first and dispose it inside the Dialogos
 * scope, so the messages it raises are captured. Paths that need the database are expected to stop
 * with the SemBanco message and leave the sale unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DalnoMex;
using DalnoMex.Gerenciadores;
using DalnoMex.NFCeClasses;
using NFCe.Classes.Cupom;
using Soldaren.Comp.Classes.Config;
using Soldaren.Comp.Classes.Geral;
using Soldaren.Comp.Classes.Produtos;
using Xunit;
using Geral = DalnoMex.Geral;

namespace Tests.Pdv
{
    /// <summary>
    /// The sale object (Geral.obj): its items and totals, closing and cancelling through the ECF or
    /// the NFC-e path; the ECF commands of Bemafi32 (Geral.bema) and the queue of slips (_ECF).
    /// </summary>
    [Collection("Pdv")]
    public sealed class ObjetoTests : IDisposable
    {
        /// <summary>
        /// Message the data layer gives when no connection is configured; tests expect it wherever
        /// a read or write is reached.
        /// </summary>
        private const string SemBanco = "Conexão com o banco de dados não configurada.";

        public ObjetoTests()
        {
            Caixa.Reiniciar();
        }

        public void Dispose()
        {
            Caixa.Reiniciar();
        }

        private static ProdutoGeral2 Produto(long codigo, long preVenda, decimal preco, int quantidade = 1)
        {
            // PrecoLiquido equals Preco and PrecoTotal is price times quantity; e.g. Produto(1001,
            // 77, 9m, 2) totals 18.
            return new ProdutoGeral2
            {
                CodProduto = codigo, NumPrevenda = preVenda, DescricaoProduto = "PRODUTO " + codigo, Quantidade = quantidade,
                Preco = preco, PrecoLiquido = preco, PrecoTotal = preco * quantidade, UniComer = "UN", CodNCM = "30049099"
            };
        }

        [Fact]
        public void Itens_da_venda_sao_um_por_pre_venda_e_codigo()
        {
            var obj = Geral.obj;

            obj.AddProdutoCupom(Produto(1001, 10, 5m));
            obj.AddProdutoCupom(Produto(1001, 10, 7m));
            obj.AddProdutoCupom(Produto(1001, 11, 5m));
            // Trace: the first add is kept and the second, with the same pre-sale 10 and code, is
            // ignored. Pre-sale 11 adds a line that this update replaces with price 4 and quantity
            // 3. The removal then drops pre-sale 10, leaving one line.
            obj.AtualizaProdutoCupom(Produto(1001, 11, 4m, 3));
            obj.RemoveProdutoCupom(Produto(1001, 10, 0m));

            // The second entry of the same pre-sale and code is ignored; updating replaces the line.
            var item = Assert.Single(obj.ProdutosCupom);
            Assert.Equal(11, item.NumPrevenda);
            Assert.Equal(3, item.Quantidade);
            Assert.Equal(4m, item.PrecoLiquido);
        }

        [Fact]
        public void Mensagem_da_NFCe_traz_economia_desconto_extra_cliente_operador_vendedor_e_pre_venda()
        {
            Caixa.Vendedores(new List<Usuario> { new Usuario { Codigo = 5, Nome = "ANA" } });
            string mensagem = null;

            using (new Dialogos())
            {
                var desconto = Produto(1001, 77, 9m, 2);
                desconto.Desconto = 2m;
                Geral.obj.AddProdutoCupom(desconto);
                Geral.obj.AddProdutoCupom(Produto(1002, 77, 5m));
                Geral.obj.PagtoCupom = new FormaPagto { Codigo = 1, Descricao = "DINHEIRO", Valor = 30m };
                // The payment with code -2 is the extra discount the message shows as Desconto
                // Extra: R$ 1.50.
                Geral.obj.PagtoCupom = new FormaPagto { Codigo = -2, Descricao = "DESCONTO", Valor = 1.5m };
                _Cliente.CliAtual = new Cliente { id = 3, Nome = "MARIA", CPF = "52998224725" };
                Geral.operador = 4;
                Geral.Vendedor = 5;
                Geral.NumeroVenda = "77";
                mensagem = Geral.obj.RetornaMensagemNFCE();
            }

            // Item totals are 18 plus 5, so POR is 23.00; adding the 2.00 item discount gives DE
            // 25.00 and the saving of 2.00. ANA comes from the salesperson list loaded above.
            Assert.Equal("| Operador: 4  Vendedor: 5 ANA| Prevenda : 77" +
                         "| DE: R$ 25.00 POR: R$ 23.00| NESTA COMPRA VOCE ECONOMIZOU R$ 2.00 " +
                         "| Desconto Extra: R$ 1.50| Cliente.: MARIA| CPF.:52998224725", mensagem);
        }

        [Fact]
        public void Fechar_venda_no_ECF_pelo_TEF_paga_e_fecha_o_cupom_e_limpa_a_venda()
        {
            var ecf = Caixa.Ecf();
            Geral.TipoTefGeral = 1;
            _Cliente.CliAtual = new Cliente { id = 1, CPF = "1111111111111" };
            var dialogos = new Dialogos();
            var fechada = false;

            using (dialogos)
            {
                var tela = Caixa.TelaPrincipal();
                Assert.Equal(1, Geral.bema.AbriCupom());
                foreach (var p in new[] { Produto(1001, 0, 10m, 2), Produto(1002, 0, 10m) })
                {
                    Assert.Equal(1, Geral.bema.IncluiItem(p));
                    Geral.obj.AddProdutoCupom(p);
                }
                Geral.obj.PagtoCupom = new FormaPagto { Codigo = 1, Descricao = "DINHEIRO", NroEcf = "01", Valor = 40m };
                // Items total 2 x 10 + 10 = 30; 40 paid in cash plus the change of -10 under code
                // -1 nets exactly 30.
                Geral.obj.PagtoCupom = new FormaPagto { Codigo = -1, Descricao = "TROCO", NroEcf = "", Valor = -10m };
                fechada = Geral.obj.GravaVenda(0, ref Geral.GrandeTotal);
                tela.Dispose();
            }

            Assert.True(fechada);
            Assert.Empty(dialogos.Textos);
            Assert.Equal(ACBrFramework.ECF.EstadoECF.Livre, ecf.Estado);
            // GravaVenda writes the grand total back through the ref argument, as the ECF's value
            // formatted in pt-BR.
            Assert.Equal(ecf.GrandeTotal.ToString(new System.Globalization.CultureInfo("pt-BR")), Geral.GrandeTotal);
            Assert.True(Geral.obj.VendaFechada);
            Assert.Empty(Geral.obj.FormasPagto);
            Assert.Empty(Geral.obj.ProdutosCupom);
        }

        [Fact]
        public void Comprovante_vinculado_recebe_o_COO_do_cupom_aberto()
        {
            // CupomBema holds the COO as a number without leading zeros, e.g. 000123 becomes 123,
            // which is why the expected value goes through long.
            var ecf = Caixa.Ecf();
            _Cliente.CliAtual = new Cliente { id = 1, CPF = "1111111111111" };

            using (new Dialogos())
                Assert.Equal(1, Geral.bema.AbriCupom());

            // The linked receipts (Objeto's slips, the separation list's) pass Geral.CupomBema as the coupon's COO.
            Assert.Equal(long.Parse(ecf.NumCOO).ToString(), Geral.CupomBema);
        }

        /// <summary>
        /// When the product has no CEST (null or empty), the one filled depends on ListNegPos: N
        /// gives 1300102, - gives 1300101, P gives 1300100. A CEST already set is kept.
        /// </summary>
        [Theory]
        [InlineData("N", null, "1300102")]
        [InlineData("-", "", "1300101")]
        [InlineData("P", null, "1300100")]
        [InlineData("N", "2800100", "2800100")]
        public void Item_no_ECF_sem_CEST_recebe_o_da_lista_do_produto(string lista, string cest, string esperado)
        {
            var ecf = Caixa.Ecf();
            var produto = Produto(1001, 0, 10m);
            produto.Tributacao = "I";
            produto.ListNegPos = lista;
            produto.CodCEST = cest;
            var vendido = 0;

            using (new Dialogos())
            {
                // The coupon is opened directly on the simulated ECF so that only IncluiItem goes
                // through Geral.bema.
                ecf.AbreCupom("", "", "", false);
                vendido = Geral.bema.IncluiItem(produto);
            }

            Assert.Equal(1, vendido);
            Assert.Equal(esperado, produto.CodCEST);
            Assert.Equal(10m, ecf.SubTotal);
        }

        /// <summary>
        /// An empty motive is rejected, and CLIENTE SAIU has 12 characters, under the 15 minimum.
        /// The 26-character motive passes and reaches the send, which needs the database.
        /// </summary>
        [Theory]
        [InlineData("", "Motivo Cancelamento inválido!!!")]
        [InlineData("CLIENTE SAIU", "Motivo Cancelamento tem que ter no minímo 15 caracteres!!!")]
        [InlineData("CLIENTE DESISTIU DA COMPRA", null)]
        public void Cancelar_NFCe_autorizada_pede_motivo_de_15_caracteres_e_o_envio_precisa_do_banco(string motivo, string aviso)
        {
            // The current NFC-e with status F; the test checks that the status is unchanged after
            // the attempt.
            _NFCE.NFCEATUAL = new NFCeBase { NFCeCab = new NFCeCab { NumNF = "123", Status = "F" } };
            var dialogos = new Dialogos();
            dialogos.Acoes.Enqueue(f =>
            {
                Assert.IsType<FrmInput>(f);
                Privado.Todos(f).OfType<TextBox>().Single().Text = motivo;
                f.AcceptButton.PerformClick();
            });
            Exception erro = null;

            using (dialogos)
            {
                var tela = Caixa.TelaPrincipal();
                Geral.obj.AddProdutoCupom(Produto(1001, 0, 10m));
                // Record.Exception lets the database failure be checked instead of ending the
                // test.
                erro = Record.Exception(() => Geral.obj.CancelaVenda("CANCELADO MANUAL"));
                tela.Dispose();
            }

            Assert.Empty(dialogos.Erros); // the motive is asked in FrmInput: its answer checks the window
            if (aviso != null)
            {
                Assert.Null(erro);
                // Textos[1] is the second message shown, the motive's rejection.
                Assert.StartsWith(aviso, dialogos.Textos[1]);
            }
            else
                Assert.Equal(SemBanco, erro?.Message);
            // The sale stays as it was until the cancellation is done.
            Assert.Single(Geral.obj.ProdutosCupom);
            Assert.Equal("F", _NFCE.NFCEATUAL.NFCeCab.Status);
        }

        [Fact]
        public void Fechar_venda_NFCe_sem_banco_para_ao_gravar_os_pagamentos_e_a_venda_segue_aberta()
        {
            // With NFC-e on, closing takes the NFC-e path, which stops when it writes the
            // payments.
            _Terminal.Nfce = true;
            _NFCE.NFCEATUAL = new NFCeBase { NFCeCab = new NFCeCab { NumLanc = 9, NumNF = "123", CodEmpresa = 1 } };
            Exception erro = null;

            using (new Dialogos())
            {
                var tela = Caixa.TelaPrincipal();
                Geral.obj.AddProdutoCupom(Produto(1001, 0, 10m));
                Geral.obj.PagtoCupom = new FormaPagto { Codigo = 1, Descricao = "DINHEIRO", NroEcf = "01", Valor = 10m };
                erro = Record.Exception(() => Geral.obj.GravaVenda(0, ref Geral.GrandeTotal));
                tela.Dispose();
            }

            // The failure is both thrown and stored in the current NFC-e's Erros, while the item
            // and the one payment remain.
            Assert.Equal(SemBanco, erro?.Message);
            Assert.Equal(SemBanco, _NFCE.NFCEATUAL.Erros);
            Assert.False(Geral.obj.VendaFechada);
            Assert.Single(Geral.obj.ProdutosCupom);
            Assert.Single(Geral.obj.FormasPagto);
        }

        [Fact]
        public void Fila_de_comprovantes_imprime_os_vinculados_antes_dos_gerenciais_na_ordem_em_que_entraram()
        {
            _ECF.GravaCupomVinculado(TipoCupom.Gerencial, "PBM", "", 0m);
            _ECF.GravaCupomVinculado(TipoCupom.Vinculado, "CARTAO 1", "03", 10m);
            _ECF.GravaCupomVinculado(TipoCupom.Gerencial, "RECARGA", "", 0m);
            _ECF.GravaCupomVinculado(TipoCupom.Vinculado, "CARTAO 2", "04", 20m);

            // Sorting puts the Vinculado slips first and then the Gerencial ones, each group in
            // the order it was queued.
            _ECF.OrdernarCuponsVinc();

            Assert.Equal(new[] { "CARTAO 1", "CARTAO 2", "PBM", "RECARGA" }, _ECF.Cupons.Select(c => c.Texto));
        }
    }
}
