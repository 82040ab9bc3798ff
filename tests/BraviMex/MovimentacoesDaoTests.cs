using System;
using BraviMex.Dao;
using BraviMex.Models;
using Xunit;

namespace Tests.BraviMex
{
    /// <summary>
    /// The SNGPC register of controlled drugs (SNGPC..Movimentacoes, Prod_Estoque, controle). Every writing and
    /// reading reaches SQL Server and stops with the data layer's message; the checks that decide without it
    /// are tested for what they decide.
    /// </summary>
    public class MovimentacoesDaoTests
    {
        const string SemBanco = "Conexão com o banco de dados não configurada.";

        static void Erro(Action acao) => Assert.Equal(SemBanco, Assert.Throws<InvalidOperationException>(acao).Message);

        static MovimentacoesModel Mov(long id, int tipo, byte aconfirmar) => new MovimentacoesModel
        {
            Id = id, Tipo = tipo, Aconfirmar = aconfirmar, Data = DateTime.Today, NumDocumento = "55",
            CodProduto = "1234", Lote = "l01", Quantidade = 2, NumRegistroMs = "100"
        };

        [Theory]
        [InlineData(0)] // new: numbered from the register
        [InlineData(7)] // edit: the recorded one is read first
        public void Gravar_para_sem_banco(long id)
        {
            Erro(() => new MovimentacoesDao().Gravar(1, Mov(id, 2, 0), out _));
        }

        [Fact]
        public void A_confirmar_esta_sempre_em_periodo_aberto_sem_ler_o_envio()
        {
            var dao = new MovimentacoesDao();
            Assert.True(dao.VerificaPeriodo(1, Mov(7, 2, 1)));
            Erro(() => dao.VerificaPeriodo(1, Mov(7, 2, 0)));
        }

        [Theory]
        [InlineData(0, false)] // not an entry (1) nor a way out (2 sale, 3 loss, 4): no stock change
        [InlineData(1, true)]
        [InlineData(4, true)]
        public void Estoque_so_muda_nos_tipos_de_entrada_e_saida(int tipo, bool mexe)
        {
            var erro = Record.Exception(() => new MovimentacoesDao().AtualizarEstoque(1, Mov(7, tipo, 0), true));
            Assert.Equal(mexe ? SemBanco : null, erro?.Message);
        }
    }
}
