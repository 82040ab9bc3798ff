/*
 * Records, edits and deletes stock movements of controlled products per store in
 * SNGPC..Movimentacoes, and keeps per-lot stock in SNGPC..Prod_Estoque (and, on request,
 * DETNEW..ProdEstoque) in step with them. Gravar is the entry point for saving. An edit runs
 * Excluir, which reverses the old stock effect through VoltarEstoque, then inserts a fresh row
 * under the same Id, and AtualizarEstoque applies the new effect. VerificaPeriodo guards edits and
 * deletions, refusing confirmed movements not dated after the end of the latest sent control
 * period. Movements with Aconfirmar = 1 are pending, and AtualizarEstoque and Excluir leave stock
 * alone for them until a save with Aconfirmar 0, such as the one in VerificaAconfirmarNota,
 * confirms them. Every method builds SQL text and runs it through DbHelper.
 */
using MaximusHelper.Db;
using BraviMex.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace BraviMex.Dao
{
    public class MovimentacoesDao
    {
        /// <summary>
        /// Shared by every instance and by the static BuscarAConfirm; a few stock updates below
        /// open their own new DbHelper instead.
        /// </summary>
        static DbHelper db = new DbHelper();
        /// <summary>
        /// Returns false with the reason in Mens when the period check or the deletion of the old
        /// row fails; on success Mens is empty. AtualizaProdEstoque decides whether
        /// DETNEW..ProdEstoque is also adjusted for the new quantity.
        /// </summary>
        public bool Gravar(int Loja, MovimentacoesModel Mov, out string Mens, bool AtualizaProdEstoque = false)
        {
            // AtuAConfirm marks a pending movement becoming confirmed, so the document's Tipo 2
            // dates are restamped afterwards; EstoqueRevertido records that Excluir already
            // reversed the old stock effect.
            bool AtuAConfirm = false, EstoqueRevertido = false;
            if (Mov.Id > 0)
            {
                // Buscar returns a freshly constructed model when the Id is not found, so the
                // comparisons below then run against its default values.
                MovimentacoesModel AntigaMov = Buscar(Loja, Mov.Id);

                // Confirming a pending movement: the old row never touched stock, so deleting it
                // only removes the row (Excluir's period check passes for pending rows), and no
                // period check is made on the new date.
                if (AntigaMov.Aconfirmar == 1 & Mov.Aconfirmar == 0)
                {
                    if (!Excluir(Loja, AntigaMov, out Mens))
                    {
                        return false;
                    }
                    AtuAConfirm = true;
                }
                else
                {
                    // The period check runs on the new values; Excluir then checks the old row
                    // too, so both dates must lie after the last sent period unless the row is
                    // pending.
                    if (VerificaPeriodo(Loja, Mov))
                    {
                        // Only lot, quantity, pending flag, day and registration number are
                        // compared; if all match, success is returned without writing, so a change
                        // limited to other fields, such as the product code or status, is not
                        // stored by this call.
                        if (Mov.Lote == AntigaMov.Lote
                            && Mov.Quantidade == AntigaMov.Quantidade
                            && Mov.Aconfirmar == AntigaMov.Aconfirmar
                            && Mov.Data.ToString("dd/MM/yyyy") == AntigaMov.Data.ToString("dd/MM/yyyy")
                            && AntigaMov.NumRegistroMs == Mov.NumRegistroMs)
                        {
                            Mens = "";
                            return true;
                        }

                        if (!Excluir(Loja, AntigaMov, out Mens))
                            return false;
                        // Excluir gave the old quantity back to DETNEW..ProdEstoque too, so the new
                        // one is taken from it again.
                        EstoqueRevertido = AntigaMov.Aconfirmar == 0;
                        if (AntigaMov.Aconfirmar == 1 && Mov.Aconfirmar == 0)
                        {
                            AtuAConfirm = true;
                        }
                    }
                    else
                    {
                        Mens = "Periodo da movimentação ja foi enviado para o SNGPC";
                        return false;
                    }
                }
            }
            else
            {
                // New movements other than entries (Tipo 1) take the date of the document's
                // existing rows: the latest Data_mov for the same store, type and document number,
                // or the server's current time when the document has no rows yet.
                if (Mov.Tipo != 1)
                {
                    DateTime dataNota = Convert.ToDateTime(db.ExecuteScalar(DbHelper.CriarComando("SELECT COALESCE(MAX(Data_mov),getdate()) from SNGPC..Movimentacoes WHere Loja_mov =" + Loja.ToString() + "" +
                        " AND Tipo_mov =" + Mov.Tipo.ToString() + " AND NumDocumento_mov =" + Mov.NumDocumento + " ", 120, CommandType.Text)));
                    // Example: a document with a row on 10/03 and a new row dated 12/03 gives the
                    // new row 10/03; a date on the same day is left unchanged.
                    if (Mov.Data.ToString("dd/MM/yyyy") != dataNota.ToString("dd/MM/yyyy"))
                    {
                        Mov.Data = dataNota;
                    }
                }
            }
            // A new movement (Id 0) takes the register's next Id inside the insert, with the rows read
            // locked to the statement's end, so two users saving at once never get the same Id.
            Mov.Id = Convert.ToInt64(db.ExecuteScalar(DbHelper.CriarComando("SET DATEFORMAT DMY;"
                + "INSERT INTO SNGPC..Movimentacoes(Loja_Mov,Tipo_Mov,Data_Mov,NumDocumento_Mov,CodProd_Mov,Lote_Mov,Quantidade_Mov,Status_Mov,AConfirm_Mov,Id_Mov,UsoProlo_Mov, NumRegistroMs_Mov) OUTPUT inserted.Id_Mov "
                + "Values(" + Loja.ToString() + ",'" + Mov.Tipo.ToString() + "','" + Mov.Data.ToString("dd/MM/yyyy")
                + "','" + Mov.NumDocumento?.Replace("'", "''") + "'," + "'" + Mov.CodProduto?.Replace("'", "''") + "','" + Mov.Lote.ToUpper().Replace("'", "''") + "'," + Mov.Quantidade.ToString() + ","
                + Mov.Status.ToString() + "," + Mov.Aconfirmar.ToString() + "," + (Mov.Id > 0 ? Mov.Id.ToString() : "(SELECT Coalesce(Max(Id_Mov),0)+1 from SNGPC..Movimentacoes WITH (UPDLOCK, HOLDLOCK))") + ",'" + Mov.UsoProlongado + "','" + Mov.NumRegistroMs?.Replace("'", "''") + "' )", 120, CommandType.Text)));

            // By here the insert has returned the Id through OUTPUT inserted.Id_Mov, and an edited
            // movement keeps its old Id. The date was written as dd/MM/yyyy under DATEFORMAT DMY,
            // so its time of day is dropped, and the lot is stored upper-cased.
            if (AtuAConfirm)
            {
                AtualizarDataAconfirm(Loja, Mov.NumDocumento);
            }
            // AtualizarEstoque skips pending movements, so a save with Aconfirmar 1 changes no
            // stock.
            AtualizarEstoque(Loja, Mov, AtualizaProdEstoque || EstoqueRevertido);
            Mens = "";
            return true;
        }
        /// <summary>
        /// Sets Data_Mov to the server's current time on every Tipo 2 movement of the store with
        /// this document number; IdRec goes into the SQL unquoted, so it has to be numeric text.
        /// </summary>
        void AtualizarDataAconfirm(int Loja, string IdRec)
        {
            db.ExecuteNonQuery(DbHelper.CriarComando("Update SNGPC..movimentacoes set Data_Mov = getdate() where Loja_Mov =" + Loja.ToString() + "" +
                                                "  AND Tipo_Mov =2 AND NumDocumento_Mov = " + IdRec, 120, CommandType.Text));
        }
        /// <summary>
        /// Changes only Obs_Mov, on the row matched by store, product, lot, document number and Id;
        /// a null Obs writes an empty string.
        /// </summary>
        public void AlterarObs(int Loja, MovimentacoesModel Mov)
        {
            db.ExecuteNonQuery(DbHelper.CriarComando("UPDATE SNGPC..Movimentacoes " +
                                                        "SET Obs_Mov ='" + Mov.Obs?.Replace("'", "''") + "'" +
                                                        " WHERE Loja_mov=" + Loja.ToString() +
                                                        " AND CodProd_mov = '" + Mov.CodProduto?.Replace("'", "''") + "' AND Lote_mov ='" + Mov.Lote?.Replace("'", "''") + "' " +
                                                        "and NumDocumento_mov =" + Mov.NumDocumento +
                                                        " and id_mov =" + Mov.Id.ToString(), 120, CommandType.Text));
        }

        /// <summary>
        /// Moves every Tipo 2 movement of the document to the given day; the time part is dropped,
        /// so those rows end up at midnight.
        /// </summary>
        public void AtualizarDataReceita(int Loja, DateTime Data, string IdRec)
        {
            db.ExecuteNonQuery(DbHelper.CriarComando("SET DATEFORMAT DMY;Update SNGPC..movimentacoes set Data_Mov = '" + Data.ToString("dd/MM/yyyy") + "' where Loja_Mov =" + Loja.ToString() + "" +
                                                "  AND Tipo_Mov =2 AND NumDocumento_Mov = " + IdRec, 120, CommandType.Text));
        }
        /// <summary>
        /// Returns true when the movement may still change: pending movements always pass, and
        /// confirmed ones pass only when dated strictly after the latest DataFim_Ctr among the
        /// store's controle rows with Status_Ctr above zero.
        /// </summary>
        public bool VerificaPeriodo(int Loja, MovimentacoesModel Mov)
        {

            if (Mov.Aconfirmar == 1)
                return true;
            // COALESCE makes the aggregate yield the server's current time when no such row
            // exists, so a confirmed movement then passes only if it is dated after that moment.
            IDataReader Dr = db.GetDataReader(DbHelper.CriarComando("SET DATEFORMAT DMY;select "
                                                                    + "coalesce(MAX(dataFim_ctr),getdate()) "
                                                                    + "from SNGPC..controle "
                                                                    + "where Loja_Ctr =" + Loja.ToString()
                                                                    + " AND Status_Ctr >0", 120, CommandType.Text));
            // The cast requires GetDataReader to hand back a DataTableReader, which exposes
            // HasRows.
            if (!((DataTableReader)Dr).HasRows)
                return false;
            Dr.Read();
            // Example: with a period that ended 31/03 00:00, a movement dated 31/03 00:00 is
            // refused and one dated 01/04 is accepted.
            if (Mov.Data > Dr.GetDateTime(0))
                return true;
            else
                return false;
        }
        /// <summary>
        /// Applies a movement's effect to stock: entries (Tipo 1) add, Tipo 2, 3 and 4 subtract,
        /// and any other type changes nothing. Only confirmed movements (Aconfirmar 0) change
        /// quantities.
        /// </summary>
        public void AtualizarEstoque(int Loja, MovimentacoesModel Mov, bool AtualizaProdEstoque = false)
        {
            char TipoMov = ' ';
            switch (Mov.Tipo)
            {
                case 1: TipoMov = '+';
                    break;
                case 2:
                    TipoMov = '-';
                    break;
                case 3:
                    TipoMov = '-';
                    break;
                case 4:
                    TipoMov = '-';
                    break;
            }
            if (TipoMov == ' ')
                return;
            // The stock row is keyed by store, product, lot and registration number; whether it
            // exists decides between updating it and inserting one.
            if (Convert.ToInt32((db.ExecuteScalar(DbHelper.CriarComando("Select Count(*) from SNGPC..Prod_Estoque Where Loja_Est=" + Loja.ToString() + " And CodProd_Est='" + Mov.CodProduto?.Replace("'", "''") + "' AND Lote_Est='" + Mov.Lote?.Replace("'", "''") + "' And NumRegistroMs_Est = '" + Mov.NumRegistroMs?.Replace("'", "''") + "'", 120, CommandType.Text)))) > 0)
            {
                if (Mov.Aconfirmar == 0)
                {
                    // Example: a Tipo 2 movement of 5 units on a row holding 20 leaves 15; no
                    // check against the current quantity is made here.
                    new DbHelper().ExecuteNonQuery(DbHelper.CriarComando("UPDATE SNGPC..Prod_Estoque set Quantidade_est =(Quantidade_est " + TipoMov.ToString() + " " + Mov.Quantidade.ToString() + ") Where Loja_Est=" + Loja.ToString() + " And CodProd_Est='" + Mov.CodProduto?.Replace("'", "''") + "' AND Lote_Est='" + Mov.Lote?.Replace("'", "''") + "' And NumRegistroMs_Est = '" + Mov.NumRegistroMs?.Replace("'", "''") + "'", 120, CommandType.Text));
                    // DETNEW..ProdEstoque is keyed by product and company only, so the product's
                    // whole quantity moves, not one lot's. It is touched only when the SNGPC row
                    // already existed.
                    if (AtualizaProdEstoque)
                        new DbHelper().ExecuteNonQuery(DbHelper.CriarComando("UPDATE DETNEW..ProdEstoque set Quantidade = Quantidade " + TipoMov.ToString() + " " + Mov.Quantidade.ToString() + " where CodProduto = " + Mov.CodProduto + " and CodEmpresa = " + Loja.ToString(), 120, CommandType.Text), eTipoReplicacao.IgoredDuplicate);
                }
            }
            else
            {
                // A subtraction for a lot that has no stock row is dropped, so no row is created
                // starting from a negative quantity.
                if (TipoMov == '-')
                    return;
                if (Mov.Aconfirmar == 0)
                {
                    // A first entry for the lot creates the row holding its quantity;
                    // DETNEW..ProdEstoque is not touched on this path even when
                    // AtualizaProdEstoque is true.
                    db.ExecuteNonQuery(DbHelper.CriarComando("INSERT INTO SNGPC..Prod_Estoque(Loja_Est,CodProd_est,Lote_Est,Quantidade_Est, NumRegistroMS_Est) Values(" + Loja.ToString() + ",'" + Mov.CodProduto?.Replace("'", "''") + "','" + Mov.Lote?.Replace("'", "''") + "'," + Mov.Quantidade.ToString() + ",'" + Mov.NumRegistroMs?.Replace("'", "''") + "')", 120, CommandType.Text));
                }
            }
        }
        /// <summary>
        /// Reverses a movement's stock effect using the opposite signs of AtualizarEstoque; Excluir
        /// calls it before deleting a confirmed row. Unlike AtualizarEstoque, it matches
        /// Prod_Estoque by store, product and lot without NumRegistroMs, does not look at
        /// Aconfirmar, and always adjusts DETNEW..ProdEstoque as well.
        /// </summary>
        public void VoltarEstoque(int Loja, MovimentacoesModel Mov)
        {
            char TipoMov = ' ';
            switch (Mov.Tipo)
            {
                case 1:
                    TipoMov = '-';
                    break;
                case 2:
                    TipoMov = '+';
                    break;
                case 3:
                    TipoMov = '+';
                    break;
                case 4:
                    TipoMov = '+';
                    break;
            }
            new DbHelper().ExecuteNonQuery(DbHelper.CriarComando("UPDATE SNGPC..Prod_Estoque set Quantidade_est =(Quantidade_est " + TipoMov.ToString() + " " + Mov.Quantidade.ToString() + ") Where Loja_Est=" + Loja.ToString() + " And CodProd_Est='" + Mov.CodProduto?.Replace("'", "''") + "' AND Lote_Est='" + Mov.Lote?.Replace("'", "''") + "'", 120, CommandType.Text));
            new DbHelper().ExecuteNonQuery(DbHelper.CriarComando("UPDATE DETNEW..ProdEstoque set Quantidade = Quantidade " + TipoMov.ToString() + " " + Mov.Quantidade.ToString() + " where CodProduto = " + Mov.CodProduto + " and CodEmpresa = " + Loja.ToString(), 120, CommandType.Text), eTipoReplicacao.IgoredDuplicate);
        }
        /// <summary>
        /// Confirms the store's pending sales (Tipo 2, AConfirm_Mov 1) whose product and lot appear
        /// among the entry rows (Tipo 1) whose document number is the invoice's Id, as long as
        /// current stock covers them.
        /// </summary>
        public void VerificaAconfirmarNota(int Loja, NotaModel Not)
        {
            IDataReader Dr = db.GetDataReader(DbHelper.CriarComando("select Mov.Loja_mov,Mov.Id_Mov,Mov.NumDocumento_Mov "
                                                                        + " from SNGPC..Movimentacoes as Mov "
                                                                        + " INNER JOIN( "
                                                                        + "	select Loja_Mov,CodProd_Mov,Lote_Mov,SUM(Quantidade_Mov) as Quant from SNGPC..Movimentacoes where Tipo_Mov =1 and NumDocumento_Mov =" + Not.Id.ToString() + ""
                                                                        + "	group by Loja_Mov,CodProd_Mov,Lote_Mov "
                                                                        + "	) as Nota "
                                                                        + " on Mov.Loja_Mov = Nota.Loja_Mov "
                                                                        + "	and Mov.CodProd_Mov = Nota.CodProd_Mov "
                                                                        + " and  Mov.Lote_Mov = Nota.Lote_Mov "
                                                                        + "	where Mov.Loja_mov =" + Loja.ToString() + " "
                                                                        + " AND mov.AConfirm_Mov =1 "
                                                                        + " and mov.Tipo_Mov =2 ", 120, CommandType.Text));
            // Each match is reloaded in full, switched to confirmed and dated now, then saved
            // through Gravar, which deletes and reinserts it under the same Id and subtracts its
            // quantity from SNGPC stock only.
            while (Dr.Read())
            {
                MovimentacoesModel Mov = Buscar(Loja, Convert.ToInt32(Dr.GetValue(1)));
                Mov.Aconfirmar = 0;
                Mov.Data = DateTime.Now;
                // Prefixing "0" turns a missing stock row (null scalar) into 0 and leaves a value
                // such as 12 as "012", which converts to 12.
                int QtdeEstoque = Convert.ToInt32("0"
                    + (db.ExecuteScalar(DbHelper.CriarComando("SELECT Quantidade_est "
                                                                + "From SNGPC..Prod_Estoque where Loja_est =" + Loja.ToString()
                                                                + " AND CodProd_Est ='" + Mov.CodProduto?.Replace("'", "''") + "' AND Lote_Est ='" + Mov.Lote?.Replace("'", "''") + "'",
                                                            120, CommandType.Text)))?.ToString());
                // Sales larger than the lot's stock stay pending and are matched again on the next
                // call.
                if (QtdeEstoque < Mov.Quantidade)
                {
                    continue;
                }
                string mens;
                // The result and message from Gravar are not looked at; the update below restamps
                // the document's Tipo 2 rows with the server time in either case.
                Gravar(Loja, Mov, out mens);
                db.ExecuteNonQuery(DbHelper.CriarComando("Update SNGPC..Movimentacoes set Data_Mov = getdate()"
                    + " WHERE Loja_Mov =" + Loja.ToString()
                    + " AND Tipo_Mov =2 "
                    + "AND NumDocumento_Mov =" + Dr.GetValue(2)?.ToString(), 120, CommandType.Text));
            }
        }
        /// <summary>
        /// Deletes one movement by store and Id after the period check. A confirmed movement first
        /// has its stock effect reversed, while a pending one is simply removed. On refusal,
        /// Mensgem carries the reason and nothing changes.
        /// </summary>
        public bool Excluir(int Loja, MovimentacoesModel Mov, out string Mensgem)
        {
            if (VerificaPeriodo(Loja, Mov))
            {
                if (Mov.Aconfirmar == 0)
                {
                    VoltarEstoque(Loja, Mov);
                }
                db.ExecuteNonQuery(DbHelper.CriarComando("DELETE FROM SNGPC..Movimentacoes " +
                                                       "where Loja_Mov =" + Loja.ToString() + " AND Id_Mov =" + Mov.Id.ToString(), 120, CommandType.Text));
                Mensgem = "";
                return true;
            }
            else
            {
                Mensgem = "Movimentação não pode ser excluida, pois ela ja foi enviada ao SNGPC";
                return false;
            }
        }
        /// <summary>
        /// Lists every movement of one document (store, type and number) with the product
        /// description from DETNEW..Produto; an unknown product gives an empty description, since
        /// Convert.ToString maps DBNull to an empty string. Returns an empty list when nothing
        /// matches.
        /// </summary>
        public List<MovimentacoesModel> Buscar(int Loja, int Tipo, int NumDoc)
        {
            List<MovimentacoesModel> Lista = new List<MovimentacoesModel>();
            MovimentacoesModel Mov = new MovimentacoesModel();

            IDataReader Dr = db.GetDataReader(DbHelper.CriarComando("SET DATEFORMAT DMY;Select Tipo_Mov,Data_Mov,NumDocumento_Mov,CodProd_Mov,Lote_Mov,Quantidade_Mov,Status_Mov,AConfirm_Mov,Id_Mov,DescricaoProduto,Obs_mov, NumRegistroMs_Mov from SNGPC..Movimentacoes left join DETNEW..Produto on CodProduto = Codprod_Mov  where Loja_mov = " + Loja.ToString() + " AND Tipo_Mov = " + Tipo.ToString() + " AND NumDocumento_Mov=" + NumDoc.ToString(), 120, CommandType.Text));
            while (Dr.Read())
            {
                Mov = new MovimentacoesModel();
                Mov.Tipo = Convert.ToInt32(Dr.GetValue(0));
                Mov.Data = Dr.GetDateTime(1);
                Mov.NumDocumento = Convert.ToString(Dr.GetValue(2));
                Mov.CodProduto = Convert.ToString(Dr.GetValue(3));
                Mov.Lote = Convert.ToString(Dr.GetValue(4));
                Mov.Quantidade = Convert.ToInt32(Dr.GetValue(5));
                Mov.Status = Convert.ToByte(Dr.GetValue(6));
                Mov.Aconfirmar = Convert.ToByte(Dr.GetValue(7));
                Mov.Id = Convert.ToInt64(Dr.GetValue(8));
                Mov.Descricao = Convert.ToString(Dr.GetValue(9));
                Mov.Obs = Convert.ToString(Dr.GetValue(10));
                Mov.NumRegistroMs = Convert.ToString(Dr.GetValue(11));
                Lista.Add(Mov);
            }
            return Lista;
        }
        /// <summary>
        /// Summarizes the pending movements (AConfirm_Mov 1) of one type, one row per document,
        /// date, product, status and description, with their quantities summed; Id is not filled
        /// in.
        /// </summary>
        public static List<MovimentacoesModel> BuscarAConfirm(int Loja, int Tipo)
        {
            List<MovimentacoesModel> Lista = new List<MovimentacoesModel>();
            MovimentacoesModel Mov = new MovimentacoesModel();
            IDataReader Dr = db.GetDataReader(DbHelper.CriarComando(string.Format(@"
                                                                SET DATEFORMAT DMY;
                                                                SELECT * FROM (
                                                                Select Tipo_Mov,
	                                                                   Data_Mov,
	                                                                   NumDocumento_Mov,
	                                                                   CodProd_Mov,   
                                                                (SELECT 
                                                                STUFF((SELECT  ', ' + Lote_Mov
                                                                            FROM SNGPC..Movimentacoes Mv 
			                                                                where Mv.Loja_Mov =  Movimentacoes.Loja_Mov and Mv.NumDocumento_Mov = Movimentacoes.NumDocumento_Mov
			                                                                and Mv.Tipo_Mov = Movimentacoes.Tipo_Mov AND Mv.AConfirm_Mov = Movimentacoes.AConfirm_Mov
                                                                        FOR XML PATH('')), 1, 1, '') AS listStr) AS Lote_Mov,
	                                                                   sum(Quantidade_Mov) as Quantidade_mov,
	                                                                   Status_Mov,
	                                                                   AConfirm_Mov,
	                                                                   DescricaoProduto 
                                                                from SNGPC..Movimentacoes 
                                                                left join DETNEW..Produto on CodProduto = Codprod_Mov 
                                                                where Loja_mov = {0} AND Tipo_Mov = {1} AND AConfirm_Mov=1
                                                                group by Loja_Mov,
	                                                                     Tipo_Mov,
	                                                                     Data_Mov,
		                                                                 NumDocumento_Mov,
		                                                                 CodProd_Mov,
		                                                                 Status_Mov,
		                                                                 AConfirm_Mov,
		                                                                 DescricaoProduto
                                                                ) AS Res", Loja, Tipo), 120, CommandType.Text));
            while (Dr.Read())
            {
                Mov = new MovimentacoesModel();
                Mov.Tipo = Convert.ToInt32(Dr.GetValue(0));
                Mov.Data = Dr.GetDateTime(1);
                Mov.NumDocumento = Convert.ToString(Dr.GetValue(2));
                Mov.CodProduto = Convert.ToString(Dr.GetValue(3));
                // Lote holds every lot of the document that has the same type and pending flag,
                // not only this product's; STUFF drops just the first character of ", A, B",
                // giving " A, B" with a leading space.
                Mov.Lote = Convert.ToString(Dr.GetValue(4));
                Mov.Quantidade = Convert.ToInt32(Dr.GetValue(5));
                Mov.Status = Convert.ToByte(Dr.GetValue(6));
                Mov.Aconfirmar = Convert.ToByte(Dr.GetValue(7));
                Mov.Descricao = Convert.ToString(Dr.GetValue(8));
                Lista.Add(Mov);
            }
            return Lista;
        }
        /// <summary>
        /// Loads one movement by store and Id; with no match, a new empty model is returned, and
        /// Gravar takes it as the old movement. Obs is not read here.
        /// </summary>
        public MovimentacoesModel Buscar(int Loja, long Id)
        {
            MovimentacoesModel Mov = new MovimentacoesModel();
            IDataReader Dr = db.GetDataReader(DbHelper.CriarComando("SET DATEFORMAT DMY;Select Tipo_Mov,Data_Mov,NumDocumento_Mov,CodProd_Mov,Lote_Mov,Quantidade_Mov,Status_Mov,AConfirm_Mov,Id_Mov,DescricaoProduto, NumRegistroMs_Mov from SNGPC..Movimentacoes left join DETNEW..Produto on CodProduto = Codprod_Mov  where Loja_mov = " + Loja.ToString() + " AND Id_Mov = " + Id.ToString(), 120, CommandType.Text));
            while (Dr.Read())
            {
                Mov = new MovimentacoesModel
                {
                    Tipo = Convert.ToInt32(Dr.GetValue(0)),
                    Data = Dr.GetDateTime(1),
                    NumDocumento = Convert.ToString(Dr.GetValue(2)),
                    CodProduto = Convert.ToString(Dr.GetValue(3)),
                    Lote = Convert.ToString(Dr.GetValue(4)),
                    Quantidade = Convert.ToInt32(Dr.GetValue(5)),
                    Status = Convert.ToByte(Dr.GetValue(6)),
                    Aconfirmar = Convert.ToByte(Dr.GetValue(7)),
                    Id = Convert.ToInt64(Dr.GetValue(8)),
                    Descricao = Convert.ToString(Dr.GetValue(9)),
                    NumRegistroMs = Convert.ToString(Dr.GetValue(10))
                };
            }
            return Mov;
        }
        /// <summary>
        /// Returns the movements of one product and lot within a date range as display rows, with
        /// type and status turned into labels; Tipo 4 gets no label (NULL). Both bounds are set to
        /// midnight, so a row on DatF counts only when its time is exactly 00:00:00.
        /// </summary>
        public DataTable BuscarMovimento(int Loja, string Codigo, DateTime DataI, DateTime DatF, string Lote)
        {
            return db.GetDataTable(DbHelper.CriarComando("SET DATEFORMAT DMY;Select id_Mov,Data_Mov,case Tipo_mov "
                                                            + "WHEN 1 THEN 'Entrada' WHEN 2 THEN 'Saida' WHEN 3 THEN 'Perda' END as Tipo, NumDocumento_Mov,Lote_Mov,Quantidade_Mov,case When Status_Mov = 0 THEN 'Lib' ELSE 'Bloq.' END AS Status from SNGPC..Movimentacoes  "
                                                            + "where Loja_mov = " + Loja.ToString() + " AND CodProd_Mov='" + Codigo?.Replace("'", "''") + "' and Lote_Mov ='" + Lote?.Replace("'", "''") + "' "
                                                            + "AND Data_Mov Between '" + DataI.ToString("dd/MM/yyyy 00:00:00") + "' AND '" + DatF.ToString("dd/MM/yyyy 00:00:00") + "'", 120, CommandType.Text));
        }
        /// <summary>
        /// Runs the same cutoff query as VerificaPeriodo: the end of the store's latest control
        /// period with Status_Ctr above zero, or the server time if there is none. It falls back to
        /// the local clock if the reader has no rows.
        /// </summary>
        public DateTime UltimoEnvio(int Loja)
        {
            IDataReader Dr = db.GetDataReader(DbHelper.CriarComando("SET DATEFORMAT DMY;select "
                                                                    + "coalesce(MAX(dataFim_ctr),getdate()) "
                                                                    + "from SNGPC..controle "
                                                                    + "where Loja_Ctr =" + Loja.ToString()
                                                                    + " and Status_Ctr >0", 120, CommandType.Text));
            if (((DataTableReader)Dr).HasRows)
            {
                Dr.Read();
                return Dr.GetDateTime(0);
            }
            else
                return DateTime.Now;
        }

        /// <summary>
        /// Sets UsoProlo_mov to 'S' on every entry (Tipo 1) of the product in the store, which
        /// removes those entries from BuscarPrimMov; CodProduto goes into the SQL unquoted.
        /// </summary>
        public void AtualizarPrimMov(int Loja, string CodProduto)
        {
            db.ExecuteNonQuery(DbHelper.CriarComando("SET DATEFORMAT DMY;Update SNGPC..movimentacoes set UsoProlo_mov = 'S' where Loja_Mov =" + Loja.ToString() + "" +
                                                "  AND Tipo_Mov =1 AND CodProd_mov = " + CodProduto, 120, CommandType.Text));
        }

        /// <summary>
        /// Lists entries dated after the last sent control period that are not yet marked 'S'.
        /// Their product must have had no entry between the last confirmed inventory and that
        /// period end, and must not appear in the latest inventory number.
        /// </summary>
        public DataTable BuscarPrimMov(int Loja)
        {
            // NumInventario is the store's highest inventory number, or 0 if it has none. Tables
            // named without a database prefix, here and in the query below, resolve against the
            // connection's current database.
            int NumInventario = Convert.ToInt32(db.ExecuteScalar(DbHelper.CriarComando("SELECT COALESCE(MAX(Numero_Inv),0) from Inventario where Loja_inv = " + Loja.ToString(), 120, CommandType.Text)));
            string SQL = "declare @DataUltInv as datetime " +
                         "  declare @loja int =" + Loja.ToString() +
                         " declare @NumInv int =" + NumInventario.ToString() +
            " declare @dataultmov datetime" +
             " set @DataUltInv = (select MAX(data_inv) from SNGPC..Inventario where Status_Inv = 1 and Loja_Inv = @loja ) " +
             " set @dataultmov =( select MAX(DataFim_Ctr) from SNGPC..Controle where Status_Ctr >0 and Loja_Ctr =@loja)" +
             " select CodProd_Mov,Produto.DescricaoProduto,ProdFabricante.RazaoSocial as Fabricante,Produto.NumRegistroMS,Lote_Mov,(case when ProdSngpc.ClasseTer =1 then 'ANTIMICROBIANO' else 'CONTROLE ESPECIAL' end) as  ClasseTer " +
             " from Movimentacoes " +
             " inner join DETNEW..Produto on Produto.CodProduto = CodProd_Mov " +
             " inner join DETNEW..ProdSngpc on ProdSngpc.CodProduto = CodProd_Mov " +
             " left join DETNEW..ProdFabricante on ProdFabricante.CodFabricante = Produto.CodFabricante " +
             " where Loja_Mov =@loja and Tipo_Mov = 1 and Data_Mov > @dataultmov and UsoProlo_mov <>'S' " +
             " and CodProd_Mov not in( select CodProd_Mov from Movimentacoes where Loja_Mov =@loja and Tipo_Mov = 1 and cast(Data_Mov as date) between @DataUltInv and @dataultmov ) " +
            " and CodProd_Mov not in( select CodProduto_Inv from Inventario where Loja_Inv =@loja and Numero_Inv = @NumInv)";
            // SQL NULL rules shape the result: with no sent period, @dataultmov is NULL and no row
            // passes Data_Mov > @dataultmov; with no confirmed inventory, the BETWEEN subquery is
            // empty and excludes nothing. The inner joins drop products that are missing from
            // Produto or ProdSngpc.
            return db.GetDataTable(DbHelper.CriarComando(SQL, 120, CommandType.Text));
        }
    }
}
