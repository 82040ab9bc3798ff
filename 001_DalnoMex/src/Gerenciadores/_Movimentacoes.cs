/*
 * Reads and writes cash-drawer movements in the CAIXA database for the current company: one
 * operator's movements for a day or a date range, the catalog of movement types, inserts and
 * deletes. Reads join Movimentacoes with CadMovimento to get each row's type, and copy columns by
 * position into Movimentacao objects. Both insert methods accept only a Movimentacao whose
 * Sequencia is 0. They compute the next sequence for that operator and day, write it back into the
 * caller's object through ref, and then insert. Excluir finds a row by company, ECF number,
 * operator, code, sequence and day, so its argument needs those fields as they were loaded or
 * saved here.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SelroVia._ClassesUtil;
using MaximusHelper.Db;
using MaximusHelper.Util;
using System.Data;




namespace DalnoMex.Gerenciadores
{
    /// <summary>
    /// Only static methods; each call creates its own DataBaseHelper or DbHelper and clears its
    /// parameters, so nothing is kept between calls.
    /// </summary>
    class _Movimentacoes
    {
        
        
        public static string SafeGetString(IDataReader reader, int colIndex)
        {
            return (!reader.IsDBNull(colIndex)) ? reader.GetString(colIndex) : string.Empty;
        }

        /// <summary>
        /// Loads every movement of one operator for the current company on the calendar day of
        /// Data; the BETWEEN range runs from 00:00:00 to 23:59:59 of that day, written as
        /// dd/MM/yyyy. Each object takes Operador and Data from the arguments, not from the row, so
        /// Data keeps the caller's time of day.
        /// </summary>
        public static List<Movimentacao> BuscarMovOperador(int Operador, DateTime Data)
        {
            DataBaseHelper db = new DataBaseHelper();
            db.LimparParametros();
            List<Movimentacao> Movimentacoes = new List<Movimentacao>();
            // Column positions here must match the GetValue indexes below: Guid_mov is 6 and IsPos
            // is 7.
            System.Data.IDataReader leitura = db.GetDataReader("Select CodMov_mov,Descricao_mov,Valor_mov,Completa_mov,Sequencia_mov,Tipo_cov, Guid_mov, IsPos FROM CAIXA..Movimentacoes " +
                                                               "inner join CAIXA..CadMovimento on Codigo_Cov = CodMov_mov Where NroOperador_mov =" + Operador.ToString() + " and CodEmpresa_mov = " + _Terminal.Dados.CodEmpresa.ToString() +
                                                               " AND Data_mov BETWEEN '" + Data.ToString("dd/MM/yyyy 00:00:00") + "' AND '" + Data.ToString("dd/MM/yyyy 23:59:59") + "'", false, CommandType.Text);
            while (leitura.Read())
            {
                Movimentacao Movimentos = new Movimentacao()
                {
                    Codigo = Convert.ToInt32(leitura.GetValue(0)),
                    Descricao = Convert.ToString(leitura.GetValue(1)),
                    Valor = Convert.ToDouble(leitura.GetValue(2)),
                    Completa = Convert.ToInt32(leitura.GetValue(3)),
                    Sequencia = Convert.ToInt32(leitura.GetValue(4)),
                    Tipo = Convert.ToInt32(leitura.GetValue(5)),
                    Operador = Operador,
                    Data = Data,
                    Guid = SafeGetString(leitura, 6),
                    IsPos = Convert.ToBoolean(leitura.GetValue(7))
                };
                Movimentacoes.Add(Movimentos);
            }
            return Movimentacoes;
        }

        /// <summary>
        /// Same lookup over a range whose bounds are both inclusive and are inserted with
        /// DateTime's default ToString for the current culture, not a fixed format. Data_mov is
        /// selected as index 8, so each object carries its stored timestamp instead of an argument.
        /// </summary>
        public static List<Movimentacao> BuscarMovOperadorNovo(int Operador, DateTime dataInicial, DateTime dataFinal)
        {
            DataBaseHelper db = new DataBaseHelper();
            db.LimparParametros();
            List<Movimentacao> Movimentacoes = new List<Movimentacao>();
            System.Data.IDataReader leitura = db.GetDataReader($@"Select CodMov_mov,
                                                  Descricao_mov,
                                                  Valor_mov,
                                                  Completa_mov,
                                                  Sequencia_mov,
                                                  Tipo_cov,
                                                  Guid_mov, 
                                                  IsPos,
                                                  Data_mov
                                           FROM CAIXA..Movimentacoes 
                                           inner join CAIXA..CadMovimento on Codigo_Cov = CodMov_mov
                                           Where NroOperador_mov = {Operador} 
                                           and CodEmpresa_mov = {_Terminal.Dados.CodEmpresa} 
                                           AND Data_mov BETWEEN '{dataInicial}' AND '{dataFinal}'", false, CommandType.Text);
            while (leitura.Read())
            {
                Movimentacao Movimentos = new Movimentacao()
                {
                    Codigo = Convert.ToInt32(leitura.GetValue(0)),
                    Descricao = Convert.ToString(leitura.GetValue(1)),
                    Valor = Convert.ToDouble(leitura.GetValue(2)),
                    Completa = Convert.ToInt32(leitura.GetValue(3)),
                    Sequencia = Convert.ToInt32(leitura.GetValue(4)),
                    Tipo = Convert.ToInt32(leitura.GetValue(5)),
                    Operador = Operador,
                    Data = Convert.ToDateTime(leitura.GetValue(8)),
                    Guid = SafeGetString(leitura, 6),
                    IsPos = Convert.ToBoolean(leitura.GetValue(7))
                };
                Movimentacoes.Add(Movimentos);
            }
            return Movimentacoes;
        }

        /// <summary>
        /// Inserts a new movement and returns true. When Mov already has a Sequencia it shows a
        /// message and returns false, because stored rows are not updated here. Mov is passed by
        /// ref so its Sequencia holds the value that was inserted, which Excluir needs later to
        /// match the row.
        /// </summary>
        public static bool Gravar(ref Movimentacao Mov)
        {
            int Seq = Mov.Sequencia;
            DataBaseHelper db = new DataBaseHelper();
            db.LimparParametros();
            if (Seq == 0)
            {
                // The next sequence is the highest Sequencia_mov for this operator on Mov's day,
                // plus one, filtered only by day and operator. With stored sequences 1, 2 and 4 it
                // gives 5; with no rows COALESCE turns NULL into 0, giving 1.
                Seq = Convert.ToInt32(db.ExecuteScalar("SELECT COALESCE(Max(Sequencia_mov),0)+1 FROM CAIXA..Movimentacoes where Data_mov BETWEEN '" + Mov.Data.ToString("dd/MM/yyyy 00:00:00") + "' AND '" + Mov.Data.ToString("dd/MM/yyyy 23:59:59") + "' AND NroOperador_mov = " + Mov.Operador.ToString(), false, CommandType.Text));
                Mov.Sequencia = Seq;
                // Guard for a scalar that converts to 0; Sequencia has already been written into
                // Mov at this point.
                if (Seq == 0) { Mbox.Show("Numero sequencial inválido, tente novamente. Se persistir contate o suporte!"); return false; }
            }
            else { Mbox.Show("Não e permitido alterar o lançamento, exclua e lance novamente!"); return false; }
            // SET DATEFORMAT DMY makes SQL Server read the dd/MM/yyyy HH:mm:ss literal as
            // day-month-year. Descricao goes through TrataStringSql before quoting, and Valor is
            // formatted in fixed-point and passed through LimpaPrecoSql. IsPos is interpolated as
            // True or False inside quotes, which SQL Server converts to bit. Guid_mov is not
            // written by this method.
            string SQL = "SET DATEFORMAT DMY;" +
                   "INSERT INTO CAIXA..Movimentacoes(NroOperador_mov,Data_mov,CodMov_mov,Descricao_mov,Valor_mov,Completa_mov,Sequencia_mov,CodEmpresa_mov,NroEcf_mov,IsPos) " +
                   " VALUES(" + Mov.Operador.ToString() + ",'" + Mov.Data.ToString("dd/MM/yyyy HH:mm:ss") +
                   "'," + Mov.Codigo.ToString() + ",'" + MaximusHelper.Db.DataBaseExtensoes.TrataStringSql(Mov.Descricao) + "','" + MaximusHelper.Util.Extensoes.LimpaPrecoSql(Mov.Valor.ToString("F")) +
                   "'," + Mov.Completa.ToString() + "," + Mov.Sequencia.ToString() + "," + _Terminal.Dados.CodEmpresa.ToString() +
                   ",'" + _Terminal.Dados.NroECF + $"','{Mov.IsPos}')";
            // Any exception from the insert reaches the caller, so true is returned only after
            // ExecuteNonQuery completes.
            db.ExecuteNonQuery(SQL, eTipoReplicacao.Geral, null, true, CommandType.Text);
            return true;
        }


        /// <summary>
        /// Returns the catalog of movement types from CadMovimento, not recorded movements. Only
        /// Codigo, Descricao (from Nome_cov) and DescPadrao are filled; the other properties keep
        /// their defaults.
        /// </summary>
        public static List<Movimentacao> Buscar()
        {
            DataBaseHelper db = new DataBaseHelper();
            db.LimparParametros();
            IDataReader leitura = db.GetDataReader("Select Codigo_cov,Nome_cov,DescPadrao_cov FROM CAIXA..CadMovimento", false, CommandType.Text);
            List<Movimentacao> Movimento = new List<Movimentacao>();
            while (leitura.Read())
            {
                Movimentacao Mov = new Movimentacao()
                {
                    Codigo = Convert.ToInt32(leitura.GetValue(0)),
                    Descricao = Convert.ToString(leitura.GetValue(1)),
                    DescPadrao = Convert.ToString(leitura.GetValue(2))
                };
                Movimento.Add(Mov);
            }
            return Movimento;
        }

        /// <summary>
        /// Deletes the row matching Mov's code and sequence for this company, ECF number and
        /// operator anywhere on the day of Mov.Data, so the time part of Data need not match the
        /// stored one.
        /// </summary>
        public static void Excluir(Movimentacao Mov)
        {

            string SQL = "SET DATEFORMAT DMY;" +
                "DELETE FROM CAIXA..Movimentacoes where CodEmpresa_mov =" + _Terminal.Dados.CodEmpresa.ToString() +
                " AND NroEcf_mov ='" + _Terminal.Dados.NroECF + "'" +
                " AND nroOperador_mov =" + Mov.Operador.ToString() +
                " AND CodMov_mov=" + Mov.Codigo.ToString() +
                " AND Sequencia_mov =" + Mov.Sequencia.ToString() +
                " AND Data_mov BETWEEN '" + Mov.Data.ToString("dd/MM/yyyy 00:00:00") + "' AND '" + Mov.Data.ToString("dd/MM/yyyy 23:59:59") + "'";
            DataBaseHelper db = new DataBaseHelper();
            db.LimparParametros();
            db.ExecuteNonQuery(SQL, eTipoReplicacao.Geral, null, true, CommandType.Text);

        }

        /// <summary>
        /// Grava movimentacao de convenio
        /// </summary>
        public static bool GravarMovimentacaoConvenio(ref Movimentacao Mov)
        {
            // Same flow and sequence rule as Gravar, but it uses DbHelper with commands built by
            // DbHelper.CriarComando (given 120 and CommandType.Text), and the insert also writes
            // Guid_mov.
            int Seq = Mov.Sequencia;            
            DbHelper db = new DbHelper();            
            if (Seq == 0)
            {
                Seq = Convert.ToInt32(db.ExecuteScalar(MaximusHelper.Db.DbHelper.CriarComando("SELECT COALESCE(Max(Sequencia_mov),0)+1 FROM CAIXA..Movimentacoes where Data_mov BETWEEN '" + Mov.Data.ToString("dd/MM/yyyy 00:00:00") + "' AND '" + Mov.Data.ToString("dd/MM/yyyy 23:59:59") + "' AND NroOperador_mov = " + Mov.Operador.ToString(),120, CommandType.Text), false));
                Mov.Sequencia = Seq;
                if (Seq == 0) { Mbox.Show("Numero sequencial inválido, tente novamente. Se persistir contate o suporte!"); return false; }
            }
            else { Mbox.Show("Não e permitido alterar o lançamento, exclua e lance novamente!"); return false; }
            // Guid goes through TrataStringSql and is always written as a quoted string; IsPos is
            // written as 'True' or 'False' through ToString.
            string SQL = "SET DATEFORMAT DMY;" +
                   "INSERT INTO CAIXA..Movimentacoes(NroOperador_mov,Data_mov,CodMov_mov,Descricao_mov,Valor_mov,Completa_mov,Sequencia_mov,CodEmpresa_mov,NroEcf_mov,Guid_mov,IsPos) " +
                   " VALUES(" + Mov.Operador.ToString() + ",'" + Mov.Data.ToString("dd/MM/yyyy HH:mm:ss") +
                   "'," + Mov.Codigo.ToString() + ",'" + MaximusHelper.Db.DataBaseExtensoes.TrataStringSql(Mov.Descricao) + "','" + MaximusHelper.Util.Extensoes.LimpaPrecoSql(Mov.Valor.ToString("F")) +
                   "'," + Mov.Completa.ToString() + "," + Mov.Sequencia.ToString() + "," + _Terminal.Dados.CodEmpresa.ToString() +
                   ",'" + _Terminal.Dados.NroECF + "','" + MaximusHelper.Db.DataBaseExtensoes.TrataStringSql(Mov.Guid) + "','" + Mov.IsPos.ToString() + "')";
            db.ExecuteNonQuery(MaximusHelper.Db.DbHelper.CriarComando(SQL,120, CommandType.Text), eTipoReplicacao.Geral, null, true);
            return true;
        }
        
    }
}
