using System;
using DalnoMex.Gerenciadores;
using MaximusHelper.Db;

namespace Soldaren.Comp.Classes.Caixa
{
    /// <summary>
    /// A cash movement of an operator (CAIXA..Movimentacoes). Writing and deleting go through the PDV's own
    /// manager (_Movimentacoes), which records it on this terminal's store and fiscal printer; Sequencia is the
    /// day's number it gives the movement, by which the movement is deleted.
    /// </summary>
    public class Movimentacao
    {
        public int Codigo { get; set; }

        public DateTime Data { get; set; }

        public int Operador { get; set; }

        public string Descricao { get; set; }

        public double Valor { get; set; }

        public int Completa { get; set; }

        public string Guid { get; set; }

        public int CentroCusto { get; set; }

        public int Sequencia { get; set; }

        private global::DalnoMex.Movimentacao Registro()
        {
            return new global::DalnoMex.Movimentacao
            {
                Codigo = Codigo, Data = Data, Operador = Operador, Descricao = Descricao, Valor = Valor,
                Completa = Completa, Guid = Guid, CentroCusto = CentroCusto, Sequencia = Sequencia
            };
        }

        public static bool Gravar(ref Movimentacao mov)
        {
            var registro = mov.Registro();
            var gravou = _Movimentacoes.Gravar(ref registro);
            mov.Sequencia = registro.Sequencia;
            return gravou;
        }

        /// <summary>Deletes the movement; the store is the terminal's (the manager's own rule).</summary>
        public static void Excluir(int loja, Movimentacao mov)
        {
            _Movimentacoes.Excluir(mov.Registro());
        }

        /// <summary>
        /// The dispatch movement (code 100) of a delivery: the one of the operator, on the delivery's day, whose
        /// description ends with "; " and the coupon number; the latest when there are more; null when none.
        /// </summary>
        public static Movimentacao BuscarMovDespEntrega(int loja, string cupom, int operador, DateTime data)
        {
            var cmd = DbHelper.CriarComando("SELECT TOP 1 CodMov_mov AS Codigo, Data_mov AS Data, NroOperador_mov AS Operador, Descricao_mov AS Descricao, " +
                                            "Valor_mov AS Valor, Completa_mov AS Completa, Guid_mov AS Guid, Sequencia_mov AS Sequencia " +
                                            "FROM CAIXA..Movimentacoes WHERE CodEmpresa_mov = @loja AND NroOperador_mov = @operador AND CodMov_mov = 100 " +
                                            "AND Data_mov >= @dia AND Data_mov < @diaSeguinte AND Descricao_mov LIKE '%; ' + @cupom ORDER BY Sequencia_mov DESC")
                              .AddParametro("@loja", loja).AddParametro("@operador", operador)
                              .AddParametro("@dia", data.Date).AddParametro("@diaSeguinte", data.Date.AddDays(1))
                              .AddParametro("@cupom", cupom);
            return new DbHelper().GetObjeto<Movimentacao>(cmd);
        }
    }
}
