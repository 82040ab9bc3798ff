/*
 * Builds NFC-e item lines from products and keeps the running list in a file between calls.
 * IncluirItem derives totals, ICMS, PIS/COFINS, FCP, CST/CFOP and a default CEST from the company
 * regime and the product taxation, then appends the item with the next sequence number.
 * SalvarDados writes the list to "TempNFCeItens" in the working directory. CarregarDados reads it
 * back, giving an empty list when the file is missing or unreadable. ZerarDados deletes the file.
 */
using System.Collections.Generic;
using System.Xml;
using DalnoMex.Gerenciadores;
using System.Linq;
using Soldaren.Comp.Classes.Config;
using Soldaren.Comp.Classes.Geral;
using Soldaren.Comp.Classes.Produtos;
using Soldaren.Comp.Classes.Notas;
using NFCe.Classes.NFE.Funcoes;
using NFCe.Classes.Config;
using MaximusHelper.Util;

namespace DalnoMex.NFCeClasses
{
    public class TempNFCeItens
    {


        public static void IncluirItem(ProdutoGeral2 produto, List<NFCeItens> lstItensNFCe)
        {
            EmpresaNf empresaNf = Parametros.EmpresaAtual;
            List<string> csosts = new List<string>() { "40", "41", "60" };
            TabelaPisCofins newPisCofins = new TabelaPisCofins();
            var percentualFCP = _Terminal.aliquotaFCP;
            List<string> outroscstsFCP = new List<string>() { "60", "40", "900" };

            if (produto == null)
                return;

            // The next sequence number is the current maximum plus one, so items 1, 2 and 5 give
            // 6, and an empty list starts at 1.
            int newSeqItem = lstItensNFCe.Count != 0 ? lstItensNFCe.Max(l => l.SeqItem) + 1 : 1;
            // Line total rounded to two places, e.g. quantity 3 at 2.50 gives 7.50.
            decimal valorTotal = (produto.Quantidade * System.Convert.ToDecimal(produto.PrecoLiquido)).RoundDecimal(2);
            decimal valorIcmsNfce = 0;

            // ICMS is computed only for regime 3, when the product's own CstIcms is not 40, 41 or
            // 60 and its rate is positive; e.g. 7.50 at 18% gives 1.35. The ICMS base then equals
            // the line total, and otherwise both are zero.
            if (empresaNf.RegimeTrib == 3 && !csosts.Contains(produto.CstIcms) && produto.AliquotaIcms > 0)
                valorIcmsNfce = (valorTotal * (produto.AliquotaIcms / 100m)).RoundDecimal(2);

            decimal ValorBcIcmsNfce = valorIcmsNfce > 0 ? valorTotal : 0;

            string cst = string.Empty;
            string cfop = string.Empty;

            switch (empresaNf.RegimeTrib)
            {
                case 3:
                    switch (produto.Tributacao)
                    {
                        case "T":
                            cst = "00";
                            cfop = "5102";
                            break;
                        case "F":
                            cst = "60";
                            cfop = "5405";
                            break;
                        case "I":
                            cst = "40";
                            cfop = "5102";
                            break;
                    }

                    break;
                default:
                    switch (produto.Tributacao)
                    {
                        case "T":
                            cst = "102";
                            cfop = "5102";
                            break;
                        case "F":
                            cst = "500";
                            cfop = "5405";
                            break;
                        case "I":
                            cst = empresaNf.UF.IN("GO", "RJ") ? "102" : "400";
                            cfop = "5102";
                            break;
                    }
                    break;
            }

            // An empty PIS/COFINS CST, or one outside the listed set (e.g. "05"), becomes "07"
            // before the rates and values are looked up.
            if (string.IsNullOrEmpty(produto.CstPisCofins))
                produto.CstPisCofins = "07";

            if(!produto.CstPisCofins.IN("01","02","03","04","06","08","09","99"))
                produto.CstPisCofins = "07";

            // An NCM that is not 8 characters long is replaced by a fixed default. The barcode is
            // kept only when its trimmed digits pass the EAN check; otherwise it is left empty.
            var newItem = new NFCeItens
            {
                SeqItem = newSeqItem,
                AliquotaIcms = produto.AliquotaIcms,
                AliquotaIcmsSubstTrib = 0,
                CFOP = cfop,
                CodEmpresa = empresaNf.CodEmpresa,
                CodNCM = (produto.CodNCM.Length == 8) ? produto.CodNCM : "30049019",
                CodProduto = produto.CodProduto,
                CodVendedor = produto.CodComissao,
                CofinsAliquota = newPisCofins.AliquotaCofins(produto.CstPisCofins),
                CofinsBaseCalculo = newPisCofins.BaseCalculoPisCofins(produto.CstPisCofins, valorTotal),
                CofinsCST = produto.CstPisCofins,
                CofinsValor = newPisCofins.ValorCofins(produto.CstPisCofins, valorTotal),
                CST = cst,
                DescricaoProduto = produto.DescricaoProduto,
                CodBarra = (produto.CodBarra.Trim().ToInt64().ToString().ValidadeCodeEan()) ? produto.CodBarra.Trim() : string.Empty,
                IpiAliquota = 0,
                IpiBaseCalculo = 0,
                IpiCST = "0",
                IpiValor = 0,
                ModBCIcms = "0",
                ModBCST = "0",
                NumLanc = 0,
                NumNF = "0",
                Origem = "0",
                PercRedBCIcms = 0,
                PisAliquota = newPisCofins.AliquotaPis(produto.CstPisCofins),
                PisBaseCalculo = newPisCofins.BaseCalculoPisCofins(produto.CstPisCofins, valorTotal),
                PisCST = produto.CstPisCofins,
                PisValor = newPisCofins.ValorPis(produto.CstPisCofins, valorTotal),
                Quantidade = produto.Quantidade,
                ValorBCIcms = ValorBcIcmsNfce,
                ValorBCSubstTrib = 0,
                ValorDesconto = 0,
                ValorFrete = 0,
                ValorProd = valorTotal,
                ValorIcms = valorIcmsNfce,
                ValorIcmsSubstTrib = 0,
                ValorOutro = 0,
                ValorSeguro = 0,
                ValorUnitario = System.Convert.ToDecimal(produto.PrecoLiquido),
                ValorTotTributo = (valorTotal * (produto.PercImposto / 100)).RoundDecimal(2),
                TotalItem = valorTotal,
                UniComer = produto.UniComer.Trim(),
                PrecoMaximo = System.Convert.ToDecimal(produto.PrecoMaximo),
            };

            // Discount against the maximum price, e.g. 10.00 − 7.50 = 2.50.
            newItem.Desco = newItem.PrecoMaximo - newItem.ValorUnitario;
            newItem.CEST = produto.CodCEST;

            // FCP applies only with a positive terminal rate and a CST other than 60, 40 or 900.
            // It is computed on the ICMS base, e.g. 7.50 at 2% gives 0.15, and a zero ICMS base
            // gives zero FCP.
            if (percentualFCP > 0 && !outroscstsFCP.Contains(newItem.CST))
            {
                newItem.AliquotaFCP = percentualFCP;
                newItem.ValorFCP = (newItem.ValorBCIcms * (percentualFCP / 100)).RoundDecimal(2);
            }

            if (string.IsNullOrEmpty(newItem.CEST))
                newItem.CEST =  produto.ListNegPos == "N" ? "1300102" : produto.ListNegPos == "-" ? "1300101" : "1300100";

            lstItensNFCe.Add(newItem);
        }

        public static void SalvarDados(List<NFCeItens> lstItensNFCe)
        {
            // The relative file name resolves against the current working directory, and each save
            // overwrites the previous list.
            FuncoesNFe.SerializeXml(lstItensNFCe).Save("TempNFCeItens");
        }

        public static List<NFCeItens> CarregarDados()
        {
            if (!System.IO.File.Exists("TempNFCeItens"))
                return new List<NFCeItens>();
            // Any load or deserialization failure yields an empty list, the same as when the file
            // does not exist.
            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.Load("TempNFCeItens");
                return FuncoesNFe.DeserializeXml<List<NFCeItens>>(xmlDocument.OuterXml);
            }
            catch
            {
                return new List<NFCeItens>();
            }
        }

        public static void ZerarDados()
        {
            if (!System.IO.File.Exists("TempNFCeItens"))
                return;
            // Delete failures are ignored, so the file may still exist afterwards.
            try
            {
                System.IO.File.Delete("TempNFCeItens");
            }
            catch
            {
            }
        }
    }
}
