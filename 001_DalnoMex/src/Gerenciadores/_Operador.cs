/*
 * Manages operator sessions on this terminal through the CAIXA..Config row keyed by
 * CodTerminal_cof, which holds the last opening date, the operator and a status (0 closed, 1
 * open); it also maintains CAIXA..Usuarios. AbrirOperador decides whether Geral.operador may open.
 * On the same day it keeps or reopens the row. On a new day NFC-e terminals open at once, while
 * other terminals first need a stored reduction for the previous opening date, which may be
 * generated here from the fiscal printer through ACBrECF. DataAbertura is set by AbrirOperador and
 * StatusOperador. Dates are compared and written as dd/MM/yyyy strings.
 */
using DalnoMex.Forms;
using MaximusHelper.Db;
using SelroVia._ClassesUtil;
using System;
using System.Linq;
using System.Data;


namespace DalnoMex.Gerenciadores
{
    public static class _Operador
    {
        /// <summary>
        /// Null when no session is known. AbrirOperador sets it to the current time when it opens;
        /// StatusOperador sets it to the stored opening date.
        /// </summary>
        public static DateTime? DataAbertura { get; set; }

        /// <summary>
        /// Returns true when the operator may work. dataredu is set only when a pending reduction
        /// blocks the opening, and then holds that date as dd/MM/yyyy.
        /// </summary>
        public static bool AbrirOperador(ref string dataredu)
        {
            DataBaseHelper db = new DataBaseHelper();
            db.LimparParametros();
            
            IDataReader leitura = db.GetDataReader("Select DataULTAbertura_cof,Operador_cof,Status_cof From CAIXA..Config WHERE CodTerminal_cof ="+_Terminal.NumTerminal.ToString(),false,CommandType.Text);
            // Cleared first so a refused opening leaves no earlier value behind.
            DataAbertura = null;
            if (leitura.Read())
            {//VERIFICA SE O OPERADOR ESTA ABERTO
                
                // Days are compared as formatted strings, so the time of day is ignored.
                if (leitura.GetDateTime(0).ToString("dd/MM/yyyy") == DateTime.Now.ToString("dd/MM/yyyy"))
                {
                    // Status 1 means already open: the same operator continues, and any other
                    // operator is refused until that session is closed.
                    if(Convert.ToInt32(leitura.GetValue(2)) == 1)
                    {
                        if (Convert.ToInt32(leitura.GetValue(1)) != Geral.operador)
                        {
                            Mbox.Show("O operador " + leitura.GetValue(1)+ " ainda esta aberto, solicite o fechamento do mesmo!" , icone: MboxImg.Alerta);
                            return false;
                        }
                        DataAbertura = DateTime.Now;
                    }
                    // Status 0 reopens the row for this operator on the same date. A status other
                    // than 0 or 1 still returns true, without setting DataAbertura.
                    if (Convert.ToInt32(leitura.GetValue(2)) == 0)
                    {
                        db.ExecuteNonQuery("Update CAIXA..Config set status_cof=1,operador_cof='" + Geral.operador.ToString() +
                                                                                             "' WHERE CodTerminal_cof =" + _Terminal.NumTerminal.ToString(),eTipoReplicacao.Nenhum,null,true,CommandType.Text);
                        DataAbertura = DateTime.Now;
                    }
                    return true;
     

                }
                else
                {//SE NÃO É O MESMO DIA
                     // NFC-e terminals skip the reduction check, and the row is reopened with
                     // today's date.
                     if (_Terminal.Nfce)
                    {
                        db.ExecuteNonQuery("Update CAIXA..Config set status_cof=1,operador_cof='" + Geral.operador.ToString() +
                                                                 "',DataULTAbertura_cof ='" + DateTime.Now.ToString("dd/MM/yyyy") + "' WHERE CodTerminal_cof =" + _Terminal.NumTerminal.ToString(), eTipoReplicacao.Nenhum, null, true, CommandType.Text);
                        DataAbertura = DateTime.Now;
                        return true;
                    }

                    //VERIFICA SE JA FOI FEITA A REDUCAO
                    try
                    {
                        // When the printer's movement date differs from its clock date, Bematech
                        // models open and cancel a coupon, and other models register a zero
                        // supply. Failures are ignored and the checks below still run.
                        if (UDataEcf.ACBrECF.Modelo == ACBrFramework.ECF.ModeloECF.Bematech)
                        {
                            if (UDataEcf.ACBrECF.DataMovimento.ToString("dd/MM/yyyy") != UDataEcf.ACBrECF.DataHora.ToString("dd/MM/yyyy"))
                            {
                                UDataEcf.ACBrECF.AbreCupom("", "", "",false);
                                UDataEcf.ACBrECF.CancelaCupom(0);
                            }
                        }else if(UDataEcf.ACBrECF.DataMovimento.ToString("dd/MM/yyyy") != UDataEcf.ACBrECF.DataHora.ToString("dd/MM/yyyy"))
                        UDataEcf.ACBrECF.Suprimento(0m, "", "SUPRIMENTO", "DINHEIRO", 0);
                    }
                    catch 
                    {
                        
                    }
                    // Read from the first reader before that variable is replaced by the
                    // reductions query.
                    DateTime dataRedu = leitura.GetDateTime(0);
                    
                    // The reduction is looked up for the last opening date, not for today.
                    leitura = db.GetDataReader("Select * from CAIXA..reducoes where data_red='" + dataRedu.ToString("dd/MM/yyyy") + "'", false, CommandType.Text);
                    if (!leitura.Read())
                    {
                        // With no reduction stored, the pending reduction is generated from
                        // printer data when the printer's movement date is today. Otherwise the
                        // date is reported back through dataredu and opening is refused.
                        if (UDataEcf.ACBrECF.DataMovimento.ToString("dd/MM/yyyy") == DateTime.Now.ToString("dd/MM/yyyy"))
                        {//SE FOR DO MESMO DIA DA REDUCAO VAI CONSULTAR A NOVO DADOS GERAP
                            try
                            {
                                string lixo = UDataEcf.ACBrECF.DadosUltimaReducaoZ();//TESTE PARA VER SE A NOVA CONSULTA ESTA OK
                                //Se o codigo chegou até aqui ta tudo certo, Gera as redução Normal e Paf caso tiver....
                                _Pdv.GerarReducaoAtrasada(dataRedu.ToString("dd/MM/yyyy"), lixo);
                                _Pdv.GerarReducaoPaf(dataRedu.ToString("dd/MM/yyyy"), lixo);
                                if(UDataEcf.ACBrECF.Modelo == ACBrFramework.ECF.ModeloECF.Bematech)
                                UDataEcf.ACBrECF.Suprimento(0.01m, "", "SUPRIMENTO", "DINHEIRO", 0);
                            }
                            catch //Senão mantém o metodo padrão
                            {
                                // Reached when DadosUltimaReducaoZ or the generation calls throw;
                                // it generates the reduction for the same date through
                                // GerarReducao.
                                _Pdv.GerarReducao(dataRedu.ToString("dd/MM/yyyy"));
                            }
                        }else
                        {
                            Mbox.Show("Reducao Pendente Dia: " +dataRedu.ToString("dd/MM/yyyy"));
                            dataredu = dataRedu.ToString("dd/MM/yyyy");
                            return false;
                        }
                    }else
                    {
                        // A reduction is already stored: Bematech models register a 0.01 supply,
                        // then the row is reopened with today's date.
                        if (UDataEcf.ACBrECF.Modelo == ACBrFramework.ECF.ModeloECF.Bematech)
                        UDataEcf.ACBrECF.Suprimento(0.01m, "", "SUPRIMENTO", "DINHEIRO", 0);
                        db.ExecuteNonQuery("Update CAIXA..Config set status_cof=1,operador_cof='" + Geral.operador.ToString() +
                                                                 "',DataULTAbertura_cof ='" + DateTime.Now.ToString("dd/MM/yyyy") + "' WHERE CodTerminal_cof =" + _Terminal.NumTerminal.ToString(), eTipoReplicacao.Nenhum, null, true, CommandType.Text);
                        DataAbertura = DateTime.Now;
                        return true;
                    }//Já finaliza o dia anterior.

                }
            }
            else
            {//Não Aberto
                // First use of this terminal: a Config row is inserted as open for the current
                // operator with today's date.
                db.ExecuteNonQuery("Insert Into CAIXA..Config(CodTerminal_cof,Operador_cof,DataULTAbertura_cof,status_cof) " +
                                    "values(" + _Terminal.NumTerminal.ToString() + ",'" + Geral.operador.ToString() + "','" + DateTime.Now.ToString("dd/MM/yyyy") + "',1)", eTipoReplicacao.Nenhum, null, true,CommandType.Text);
                DataAbertura = DateTime.Now;
                return true;
            }
            // Reached after a reduction was generated above. The session is not opened in that
            // call, so AbrirOperador has to run again.
            return false;
        }

        /// <summary>
        /// Returns false when any Config row, of any terminal, has today as its last opening date.
        /// </summary>
        public static bool AptoAbertura()
        {
            DataBaseHelper db = new DataBaseHelper();
            db.LimparParametros();
            IDataReader leitura = db.GetDataReader("Select * from CAIXA..Config where DataULTAbertura_cof='" + DateTime.Now.ToString("dd/MM/yyyy") + "'", false, CommandType.Text);
            if (leitura.Read())
            {
               return false;
            }else
                return true;
        }

        public static int BuscaCodUsr(string usuario)
        {
            DataBaseHelper db = new DataBaseHelper();
            db.LimparParametros();
            // A null scalar, for example for an unknown login, converts to 0.
            return Convert.ToInt32(db.ExecuteScalar("Select codigo_usr from CAIXA..Usuarios where login_usr='" + MaximusHelper.Db.DataBaseExtensoes.TrataStringSql(usuario) + "'", false, CommandType.Text));
        }

        public static string BuscaNomeUsr(string usuario)
        {
            DataBaseHelper db = new DataBaseHelper();
            db.LimparParametros();
            // A null scalar converts to an empty string.
            return Convert.ToString(db.ExecuteScalar("Select Nome_usr from CAIXA..Usuarios where login_usr='" + MaximusHelper.Db.DataBaseExtensoes.TrataStringSql(usuario) + "'", false, CommandType.Text));
        }

        public static DataTable Buscar(int Codigo)
        {
            DataBaseHelper db = new DataBaseHelper();
            db.LimparParametros();
            // The result includes Senha_usr, and the code is compared as a quoted string.
            return db.GetDataTable("Select Codigo_usr,Nome_usr,Login_usr,Senha_usr,Tipo_usr from CAIXA..Usuarios " +
                "where codigo_usr ='" + Codigo.ToString() + "'", false, CommandType.Text);
        }

        public static void Excluir(int Codigo)
        {
            DataBaseHelper db = new DataBaseHelper();
            db.LimparParametros();
            // Uses eTipoReplicacao.Total, as Gravar does, while movements use Geral.
            db.ExecuteNonQuery("DELETE FROM CAIXA..USUARIOS where  Codigo_usr = '" + Codigo.ToString() + "'" , eTipoReplicacao.Total, null, true, CommandType.Text);
            
        }


        public static void Gravar(int codigo,string login, string senha, string nome)
        {
            DataBaseHelper db = new DataBaseHelper();
            db.LimparParametros();

            // Deletes the row whose login and code both match, then inserts one with Tipo_usr 'O',
            // sending both statements in one call. A row with the same code but another login is
            // not removed by this delete.
            db.ExecuteNonQuery(string.Format("DELETE FROM CAIXA..USUARIOS where login_usr='{0}' and Codigo_usr = '{1}';",MaximusHelper.Db.DataBaseExtensoes.TrataStringSql(login),codigo) +
                               string.Format(" INSERT INTO  CAIXA..USUARIOS(Codigo_usr,Nome_usr,Login_usr,Senha_usr,Tipo_usr) " +
                               "VALUES('{0}','{1}','{2}','{3}','O');", codigo, MaximusHelper.Db.DataBaseExtensoes.TrataStringSql(nome),MaximusHelper.Db.DataBaseExtensoes.TrataStringSql(login), MaximusHelper.Db.DataBaseExtensoes.TrataStringSql(senha)), eTipoReplicacao.Total, null, true, CommandType.Text);
            
        }

        public static DataTable Listar()
        {
            DataBaseHelper db = new DataBaseHelper();
            db.LimparParametros();
            return db.GetDataTable("Select Codigo_usr,Nome_usr from CAIXA..Usuarios",false,CommandType.Text);
        }

        /// <summary>
        /// Retorna o Status se o operador foi aberto ou fechado
        /// </summary>
        public static string StatusOperador(ref int ope)
        {
            DataBaseHelper db = new DataBaseHelper();
            db.LimparParametros();
            // The row must belong both to the current operator and to this terminal.
            IDataReader leitura = db.GetDataReader("Select DataULTAbertura_cof,Operador_cof,status_cof from CAIXA..Config where Operador_cof='" + Geral.operador.ToString() +
                                                   "' and CodTerminal_cof =" + _Terminal.NumTerminal.ToString(),false,CommandType.Text); 
            if (leitura.Read())
            {
                // For today's row, DataAbertura gets the stored date and ope the stored operator;
                // status 0 gives Fechado, 1 gives Aberto, and any other value an empty string. A
                // row from an earlier day returns an empty string and leaves DataAbertura and ope
                // unchanged.
                if (leitura.GetDateTime(0).ToString("dd/MM/yyyy") == DateTime.Now.ToString("dd/MM/yyyy"))
                {//É O MESO DIA
                    DataAbertura = leitura.GetDateTime(0);
                    ope = Convert.ToInt32(leitura.GetValue(1));
                    switch (Convert.ToInt32(leitura.GetValue(2)))
                    {
                        case 0: return "Fechado";
                        case 1: return "Aberto";
                        default: return "";
                    }
                }
            }else
            {
                // No row means Fechado, with DataAbertura null and ope 0.
                DataAbertura = null;
                ope = 0;
                return "Fechado";
            }
            return "";
        }

        /// <summary>
        /// Faz a validação de entrada do usuário no ponto de venda
        /// </summary>
        public static bool ValidarUsuario(string usuario, string senha,ref string status)
        {
            DataBaseHelper db = new DataBaseHelper();
            db.LimparParametros();
            // Login and password must both match the stored values.
            IDataReader leitura = db.GetDataReader("Select * from CAIXA..Usuarios where login_usr='" + MaximusHelper.Db.DataBaseExtensoes.TrataStringSql(usuario) + "' and senha_USR='" + MaximusHelper.Db.DataBaseExtensoes.TrataStringSql(senha) + "'", false, CommandType.Text);
            if (leitura.Read())
            {
                // The column at index 4 of SELECT * becomes status, so this depends on the table's
                // column order.
                status = Convert.ToString(leitura.GetValue(4));
                return true;
            }else
                return false;
        }
    }
}
