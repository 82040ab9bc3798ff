/*
 * Handles convenio card purchases through the WsCompras web service and prints their receipts.
 * RealizaTransacao sends a purchase or a return with the current cupom's products and, for
 * authorized purchases, builds one receipt text per installment. ImprimirA4 reprints a stored
 * purchase through the report viewer by its authorization number. WSCompras is created once in the
 * static constructor and shared by all calls.
 */
using DalnoMex.ApiConvenioCaixa;
using MaximusHelper.Db;
using SelroVia._ClassesUtil;
using SelroVia._FormsReport;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace DalnoMex.Gerenciadores
{
    public static class _Convenio
    {
        static _Convenio()
        {
            WSCompras = new WsCompras();
        }

        public static WsCompras WSCompras { get; private set; }

        public static void ImprimirA4(string NumAutorizacao)
        {
            // TotalCompra multiplies the stored Valor by TotParc, and the rows come ordered by
            // authorization and then by installment.
            string sqlTxt = "select ComprasConvenio.Autorizacao,ComprasConvenio.Data,ComprasConvenio.CodPessoa,Pessoa.Nome,ComprasConvenio.Valor,ComprasConvenio.Parcela,ComprasConvenio.TotParc, ProdComprasConv.CodProduto,ProdComprasConv.Descricao,ProdComprasConv.Quant,ProdComprasConv.PrecoUnitario,ProdComprasConv.PrecoTotal, P2.Nome as EmpresaConvenio,(ComprasConvenio.Valor * ComprasConvenio.TotParc) as TotalCompra ";
            sqlTxt += " from Historico..ComprasConvenio ";
            sqlTxt += " inner join DETNEW..Pessoa on Pessoa.CodPessoa = ComprasConvenio.CodPessoa";
            sqlTxt += " inner join DETNEW..Conveniados on Conveniados.CodPessoa = ComprasConvenio.CodPessoa";
            sqlTxt += " inner join DETNEW..Convenio on Convenio.CodConvenio = Conveniados.CodConvenio";
            sqlTxt += " left join detnew..pessoa as P2 on P2.CodPessoa = Convenio.CodPessoa";
            sqlTxt += " inner join Historico..ProdComprasConv on ProdComprasConv.Autorizacao = ComprasConvenio.Autorizacao and ProdComprasConv.CodPessoa = ComprasConvenio.CodPessoa and ProdComprasConv.CodEmpresa = ComprasConvenio.CodEmpresa";
            sqlTxt += " where ComprasConvenio.Autorizacao = '" + (NumAutorizacao ?? string.Empty).TrataStringSql() + "'";
            sqlTxt += " order by ComprasConvenio.Autorizacao,Parcela";

            frmViewReport frmViewReport = new frmViewReport();

            frmViewReport.Show();
            frmViewReport.gridRelatorio.DataSource = null;
            // Only the report named COMPROVANTE COMPRA CONVENIO is offered; upper-casing the name
            // makes the match case-insensitive.
            frmViewReport.gridRelatorio.DataSource = ReportView.ListaReportView().Where(l => l.NomeRelatorio.ToUpper() == "COMPROVANTE COMPRA CONVENIO").ToList();

            DataBaseHelper db = new DataBaseHelper();
            db.LimparParametros();
            frmViewReport.DgcConsulta.DataSource = db.GetDataTable(sqlTxt);
            frmViewReport.btnConsultarRptView.Visible = false;
            frmViewReport.Text = "COMPROVANTE COMPRA CONVENIO";

            // If an auxiliary printer is set for the terminal, the report goes to it by name;
            // otherwise Imprimir(false) is used. The form closes after printing.
            if (!string.IsNullOrEmpty(_Terminal.ImpAuxCaixa))
                frmViewReport.Imprimir(_Terminal.ImpAuxCaixa);
            else
                frmViewReport.Imprimir(false);

            frmViewReport.Close();
        }

        /// <summary>
        /// Returns whether the service authorized the operation. mensagemSaida and nsu are always
        /// assigned: on refusal, nsu is 0 and the list holds the service message; on an exception,
        /// the list holds one empty string. A return (isDevolucao) yields the NSU but no receipt
        /// text.
        /// </summary>
        public static bool RealizaTransacao(string numCartao, decimal valor, int parcelas, out List<string> mensagemSaida, long numPreVenda, out long nsu, string antiDup = "", bool isDevolucao = false)
        {
            try
            {
                // numCartao must parse as an int because it becomes CodPessoa; a non-numeric value
                // throws, reaches the catch and returns false.
                var comp = new ComprasConvenio()
                {
                    CodEmpresa = _Terminal.Dados.CodEmpresa,
                    CodPessoa = Convert.ToInt32(numCartao),
                    Data = DateTime.Now,
                    TotParc = parcelas,
                    Valor = valor,
                    AnteDuplicacao = antiDup,
                };

                var prodList = new List<ProdComprasConv>();
                mensagemSaida = new List<string>();

                // Products come from the open cupom; PrecoUnitario is narrowed to float.
                if (Geral.obj.ProdutosCupom != null)
                {
                    prodList.AddRange(Geral.obj.ProdutosCupom.Select(pc => new ProdComprasConv
                    {
                        CodProduto = Convert.ToInt32(pc.CodProduto),
                        Descricao = pc.DescricaoProduto,
                        Quant = pc.Quantidade,
                        PrecoUnitario = Convert.ToSingle(pc.PrecoLiquido)
                    }));
                }

                // Turns off the Expect: 100-continue header, so the request body is sent at once
                // instead of after an interim reply.
                ServicePointManager.Expect100Continue = false;

                // An empty product list is sent as null rather than as an empty array.
                comp.Produtos = prodList.Count <= 0 ? null : prodList.ToArray();

                var response = (!isDevolucao)
                    ? WSCompras.GravaCompra(comp, numPreVenda)
                    : WSCompras.GravaDevolucaoCompra(comp, numPreVenda);

                if (response.Autorizado == false)
                {
                    nsu = 0;
                    var msg = response.Mensagem;
                    mensagemSaida.Add(msg);
                    Mbox.Show(response.Mensagem);
                    return response.Autorizado;
                }
                else
                {
                    nsu = response.Numero;

                    var resultadoSelect = Soldaren.Comp.Classes.Geral.EmpresaNf.GetFindEmpresa(comp.CodEmpresa);

                    if (!isDevolucao)
                    {
                        // Produces one receipt per installment, each with the same totals and its
                        // own "i of n" line; with 0 installments no text is produced.
                        for (int i = 0; i < comp.TotParc; i++)
                        {
                            var strPrint = string.Empty;
                            strPrint = comp.Data.ToString("dd/MM/yyyy HH:mm:ss") + "\n";
                            strPrint += "\n";
                            strPrint += $"  Loja.: {resultadoSelect?.CodEmpresa ?? 0} | {resultadoSelect?.RazaoSocial ?? "NÃO DISPONÍVEL"} \n";
                            strPrint += "  Valor da Compra.: " + comp.Valor.ToString("n2") + "\n";
                            // The installment value is the total divided by TotParc and is rounded
                            // only for display: 100 over 3 shows 33.33 on each receipt.
                            strPrint += " <n> Valor da Parcela.: " + ((comp.Valor / comp.TotParc).ToString("n2")) + "</n>\n";
                            strPrint += "  Parcela.: " + (i + 1).ToString() + " de " + comp.TotParc.ToString() + "\n";
                            strPrint += "  AUTORIZ.: " + response.Numero.ToString() + "\n";
                            // Shows characters 7 to 10 of the code as formatted to width 10 by
                            // Geral.FormatNumeric.
                            strPrint += "  Cartao..: **** **** **** " + Geral.FormatNumeric(comp.CodPessoa, 10).Substring(6, 4) + "\n";
                            // Names longer than 40 characters are split, with the first 40 on the
                            // Conv. line and the rest on the next line.
                            if (response.Empresa.Length > 40)
                            {
                                strPrint += "  <n>Conv.: " + response.Empresa.ToUpper().Substring(0, 40) + "</n>";
                                strPrint += "           <n>" + response.Empresa.ToUpper().Substring(40) + "</n>" + "\n";
                            }
                            else
                                strPrint += "  <n>Conv.: " + response.Empresa.ToUpper() + "</n>" + "\n";

                            strPrint += "  SALDO ATUAL " + response.SaldoAtual.ToString("F") + "\n";
                            strPrint += "   " + "\n";
                            strPrint += "   " + "\n";
                            strPrint += "<ce>Produtos</ce>" + "\n";
                            strPrint += "  ";

                            if (Geral.obj.ProdutosCupom != null)
                            {
                                foreach (var prod in Geral.obj.ProdutosCupom)
                                {
                                    // Convert.ToChar(10) is a line feed, the same break as "\n".
                                    strPrint += prod.CodProduto.ToString() + " " + prod.DescricaoProduto + Convert.ToChar(10);
                                    strPrint += prod.Quantidade.ToString() + " X " + prod.PrecoLiquido.ToString("n2") + " Total .:" + ((prod.Quantidade * prod.PrecoLiquido).ToString("n2")) + Convert.ToChar(10);
                                }
                            }

                            strPrint += "  " + "\n";
                            strPrint += " <n> Valor da Compra.: " + (comp.Valor.ToString("n2")) + "</n>" + "\n";
                            strPrint += " <n> Valor da Parcela.: " + ((comp.Valor / comp.TotParc).ToString("N2")) + "</n>" + "\n";
                            strPrint += " <n> Qtd Parcela.: " + (comp.TotParc.ToString()) + " </n>" + "\n";
                            strPrint += "   " + "\n";
                            strPrint += "   " + "\n";
                            strPrint += "   ------------------------------------ \n";
                            // The dashed line and the holder name, padded left to 30 characters,
                            // come before the acknowledgement text.
                            strPrint += $"  {response.Nome.ToUpper().PadLeft(30)}" + "\n";
                            strPrint += "  " + "\n";
                            strPrint += "  RECONHECO E PAGAREI A " + "\n";
                            strPrint += "  IMPORTANCIA ACIMA REPRESENTADA" + "\n";
                            strPrint += "  ESTE DOCUMENTO NAO E" + "\n";
                            strPrint += "  CUPOM FISCAL !" + "\n";
                            strPrint += "  ----------------------------------------" + "\n";
                            strPrint += "  " + "\n";
                            strPrint += "  " + "\n";

                            mensagemSaida.Add(strPrint);

                        }
                    }

                    return response.Autorizado;
                }
            }
            catch (Exception ex)
            {
                // Any exception is shown to the user and reported as a refused operation with nsu
                // 0.
                Mbox.Show(ex.Message);
                mensagemSaida = new List<string>() { string.Empty };
                nsu = 0L;
                return false;
            }
        }
    }
}
