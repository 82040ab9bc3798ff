/*
 * Builds an in-memory NF-e object of model 65 from an NFCeBase holding a header, an emitter, an
 * optional recipient, items and payments, and returns it to the caller. A single static method
 * fills the identification, emitter and recipient groups in turn, then walks the items to build
 * one det each with its ICMS, PIS, COFINS and IPI groups. After that it fills the totals,
 * transport and payment groups, the free-text notes and, for some states, the technical contact.
 * Along the way it reads static settings (NFCeConfig, GerenciadorStatico) and a shared list of
 * fiscal benefit codes. It also writes back into the input: a null CpfPessoa becomes empty, and
 * one payment amount can be adjusted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NFCe.Classes.NFE;
using Soldaren.Comp.Classes.Config;
using MaximusHelper.Util;
using DalnoMex.Gerenciadores;
using NFeLib.NFE.BaseNF;
using NFeLib.NFE.BaseNF.Informacoes;
using NFeLib.NFE.BaseNF.Informacoes.Identificacao;
using NFeLib.NFE.BaseNF.Informacoes.Destinatario;
using NFeLib.NFE.BaseNF.Informacoes.Detalhes;
using NFeLib.NFE.BaseNF.Informacoes.Observacoes;
using NFeLib.NFE.BaseNF.Informacoes.Totais;
using NFeLib.NFE.BaseNF.Informacoes.TranspVolumes;
using NFeLib.NFE.BaseNF.Informacoes.PagCobranca;
using NFeLib.NFE.BaseNF.Informacoes.Detalhes.Tributacao;
using NFeLib.NFE.BaseNF.Informacoes.Emitente;
using Soldaren.Comp.Classes.Geral;
using MaximusHelper;
namespace DalnoMex.NFCeClasses
{
    /// <summary>
    /// Holds no state of its own, so every call builds a fresh NFe from its arguments and the
    /// static settings it reads.
    /// </summary>
    public class NFeXml
    {
        /// <summary>
        /// versaoDados goes into infNFe.versao unchanged. The header, Emitente, NFCeItens and
        /// NFCeFormaPagto must be non-null, and so must the string fields read with Trim or
        /// ToUpper. nfceBase is changed in place, so callers see the normalised CpfPessoa and any
        /// adjusted payment value.
        /// </summary>
        public static NFe GerarNFe(NFCeBase nfceBase, string versaoDados)
        {
            // The Id is the access key with an "NFe" prefix, so ChaveNFe must hold the full key
            // with no prefix of its own.
            var _nfe = new NFe
            {
                infNFe = { versao = versaoDados, Id = string.Format("NFe{0}", nfceBase.NFCeCab.ChaveNFe) }
            };

            // Later code reads CpfPessoa.Length without a null check. Writing "" back here avoids
            // a NullReferenceException and leaves the caller's object changed.
            if (nfceBase.CpfPessoa == null) nfceBase.CpfPessoa = "";

            // cNF and cDV are sliced from the access key. Right(9).Left(8) keeps the eight
            // characters just before the final one, and Right(1) keeps the final character. With
            // TipoEmissao "1", dhCont and xJust stay null. With any other value, HoraEmissao is
            // reused as dhCont, and JustContigencia is upper-cased and stripped of accents, so it
            // must not be null then.
            _nfe.infNFe.ide = new ide
            {
                cNF = nfceBase.NFCeCab.ChaveNFe.Right(9).Left(8),
                cUF = nfceBase.Emitente.CodUf.ToString(),
                natOp = nfceBase.NFCeCab.NatOperacao,
                mod = "65",
                serie = nfceBase.NFCeCab.SerieNF,
                nNF = nfceBase.NFCeCab.NumNF,
                dhEmi = nfceBase.NFCeCab.HoraEmissao,
                dhSaiEnt = null,
                tpNF = nfceBase.NFCeCab.TipoNF.ToString(),
                idDest = "1",
                indFinal = "1",
                indPres = "1",
                cMunFG = nfceBase.Emitente.CodCidade.ToString(),
                tpImp = "4",
                tpEmis = nfceBase.NFCeCab.TipoEmissao,
                cDV = nfceBase.NFCeCab.ChaveNFe.Right(1),
                tpAmb = NFCeConfig.TipoAmbiente,
                finNFe = "1",
                procEmi = "0",
                verProc = NFCeConfig.VersaoProc,
                dhCont = nfceBase.NFCeCab.TipoEmissao == "1" ? null : nfceBase.NFCeCab.HoraEmissao,
                xJust = nfceBase.NFCeCab.TipoEmissao == "1" ? null : nfceBase.NFCeCab.JustContigencia.ToUpper().RemoverAcentos(),
                NFref = null
            };

            // xFant repeats RazaoSocial, as no trade name is read. An IE of "0" is sent as
            // "ISENTO". The street is cut to 60 characters before commas are removed, so the
            // result can be shorter than 60. nro falls back to "S/N" when NumCasa is null, "0" or
            // blank after trimming. fone is sent only when Telefone is longer than 8 characters,
            // and then keeps only its digits.
            _nfe.infNFe.emit = new emit
            {
                xNome = nfceBase.Emitente.RazaoSocial.ToUpper().Trim().RemoverAcentos(),
                xFant = nfceBase.Emitente.RazaoSocial.ToUpper().Trim().RemoverAcentos(),
                IE = nfceBase.Emitente.InscEst == "0" ? "ISENTO" : nfceBase.Emitente.InscEst,
                CNPJ = nfceBase.Emitente.Cnpj,
                enderEmit = new enderEmit
                {
                    xLgr = nfceBase.Emitente.Endereco.ToUpper().Left(60).Replace(",", string.Empty).Trim().RemoverAcentos(),
                    nro = nfceBase.Emitente.NumCasa != null && nfceBase.Emitente?.NumCasa != "0" && nfceBase.Emitente?.NumCasa.Trim().ToUpper().RemoverAcentos() != string.Empty ? nfceBase.Emitente.NumCasa.Trim().ToUpper().RemoverAcentos() : "S/N",
                    xCpl = null,
                    xBairro = nfceBase.Emitente.Bairro.ToUpper().Left(60).Replace(",", string.Empty).Trim().RemoverAcentos(),
                    cMun = nfceBase.Emitente.CodCidade.ToString().RemoverAcentos(),
                    xMun = nfceBase.Emitente.NomeCidade.ToUpper().Left(60).Trim().RemoverAcentos(),
                    UF = nfceBase.Emitente.UF.Trim().ToUpper().RemoverAcentos(),
                    CEP = nfceBase.Emitente.CEP,
                    cPais = "1058",
                    xPais = "BRASIL",
                    fone = nfceBase.Emitente.Telefone.Length > 8 ? nfceBase.Emitente.Telefone.RemoverAcentos().ValuesNumeric() : null
                },
                CRT = nfceBase.Emitente.RegimeTrib.ToString()
            };

            // A full recipient block is built only when the header total is at least 10000. Below
            // that, at most a bare CPF/CNPJ is sent.
            if (nfceBase.NFCeCab.TotalNF >= 10000M)
            {
                // An IE of "0", empty or "ISENTO" counts as no IE. Any other IE keeps only its
                // digits. Model 65 always goes out without IE and with indIEDest "9".
                var xIE = string.Empty;
                if (nfceBase.Destinatario.IE == "0" || nfceBase.Destinatario.IE == string.Empty || nfceBase.Destinatario.IE == "ISENTO")
                {
                    xIE = null;
                }
                else
                {
                    xIE = nfceBase.Destinatario.IE.ValuesNumeric();
                }

                // The same Destinatario.Cpf field fills CPF when it has 11 characters and CNPJ
                // when it has 14. Any other length leaves both null. Outside TipoAmbiente "1", the
                // name is replaced by the fixed homologation text. nro becomes "S/N" when NumCasa
                // trims to "0" or is empty, and fone follows the same longer-than-8 rule as the
                // emitter.
                _nfe.infNFe.dest = new dest
                {
                    CPF = nfceBase.Destinatario.Cpf.Length == 11 ? nfceBase.Destinatario.Cpf : null,
                    CNPJ = nfceBase.Destinatario.Cpf.Length == 14 ? nfceBase.Destinatario.Cpf : null,
                    xNome = NFCeConfig.TipoAmbiente == "1" ? nfceBase.Destinatario.Nome.ToUpper().Trim().RemoverAcentos() : "NF-E EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL",
                    enderDest = new enderDest
                    {
                        xLgr = nfceBase.Destinatario.Endereco.ToUpper().Left(60).Replace(",", "").Trim().RemoverAcentos(),
                        nro = nfceBase.Destinatario.NumCasa.Trim().ToUpper().RemoverAcentos() != "0" && nfceBase.Destinatario.NumCasa != string.Empty ? nfceBase.Destinatario.NumCasa.Trim().ToUpper().RemoverAcentos() : "S/N",
                        xCpl = null,
                        xBairro = nfceBase.Destinatario.Bairro.ToUpper().Left(60).Replace(",", "").Trim().RemoverAcentos(),
                        cMun = nfceBase.Destinatario.CodCidade.ToString().Left(60).Trim().RemoverAcentos(),
                        xMun = nfceBase.Destinatario.NomeCidade.ToUpper().Left(60).Trim().RemoverAcentos(),
                        UF = nfceBase.Destinatario.UF.ToUpper(),
                        CEP = nfceBase.Destinatario.CEP,
                        cPais = "1058",
                        xPais = "BRASIL",
                        fone = nfceBase.Destinatario.TelFixo.Length > 8 ? nfceBase.Destinatario.TelFixo.RemoverAcentos().ValuesNumeric() : null
                    },
                    IE = null,
                    indIEDest = "9",
                    email = null
                };
            }
            else
            {
                // An empty CpfPessoa, including one that was null and normalised above, leaves
                // dest null.
                if (nfceBase.CpfPessoa.Length > 0)
                {
                    // A CpfPessoa that is neither 11 nor 14 characters long still yields a dest,
                    // with no CPF or CNPJ and only indIEDest set.
                    _nfe.infNFe.dest = new dest();
                    if (nfceBase.CpfPessoa.Length == 11)
                    {
                        _nfe.infNFe.dest.CPF = nfceBase.CpfPessoa;
                    }

                    if (nfceBase.CpfPessoa.Length == 14)
                    {
                        _nfe.infNFe.dest.CNPJ = nfceBase.CpfPessoa;
                    }
                    _nfe.infNFe.dest.indIEDest = "9";
                }
                else
                {
                    //NFE = NULO
                    _nfe.infNFe.dest = (null);
                }
            }

            // These are reassigned for each item before use, so no value carries over from the
            // previous item. vModBCST holds the ST ICMS value and vPMVAST holds the ST base. Both
            // are used as they stand by the "900" case.
            decimal? vModBCST,
                        vPMVAST,
                        vPRedBC,
                        vPFCP,
                        vVFCP,
                        vVBCFCP;

            // The benefit list is read once before the loop and searched for each item. It may be
            // null, which the lookup below allows for.
            List<Soldaren.Comp.Classes.Produtos.ProdCodBeneficioFiscal> prodCodBeneficiosFiscais = _ProdCodBeneficioFiscal.ProdCodBeneficiosFiscais;

            // Items are sorted by SeqItem, so det order and nItem follow the sequence number
            // whatever order NFCeItens is in.
            foreach (var itemNF in nfceBase.NFCeItens.OrderBy(l => l.SeqItem).ToList())
            {
                #region Prod

                // A positive reduction percentage is kept rounded to two places through
                // ToString("F2"), so 33.333 becomes 33.33. Zero or a negative value gives null,
                // which is only read by the "900" case.
                if (itemNF.PercRedBCIcms > 0)
                {
                    vPRedBC = Convert.ToDecimal(itemNF.PercRedBCIcms.ToString("F2"));
                }
                else
                {
                    vPRedBC = null;
                }

                // A positive ST value is rounded to two places, and zero gives null.
                if (itemNF.ValorIcmsSubstTrib > 0)
                {
                    vModBCST = Convert.ToDecimal(itemNF.ValorIcmsSubstTrib.ToString("F2"));
                }
                else
                {
                    vModBCST = null;
                }

                // A positive ST base is rounded to two places, and zero gives null.
                if (itemNF.ValorBCSubstTrib > 0)
                {
                    vPMVAST = Convert.ToDecimal(itemNF.ValorBCSubstTrib.ToString("F2"));
                }
                else
                {
                    vPMVAST = null;
                }

                // The barcode is used only when it is longer than 8 characters, otherwise "SEM
                // GTIN". CEST of any length other than 7 is replaced by the fixed default. The
                // commercial and taxable unit and quantity are the same values. Quantity is
                // rounded to 2 places and unit value to 10 places, so 1.23456789012 becomes
                // 1.2345678901.
                var itemDet = new det
                {
                    nItem = itemNF.SeqItem.ToString(),
                    prod = new prod
                    {
                        cProd = itemNF.CodProduto.ToString(),
                        cEAN = itemNF.CodBarra.Length > 8 ? itemNF.CodBarra : "SEM GTIN",
                        cEANTrib = itemNF.CodBarra.Length > 8 ? itemNF.CodBarra : "SEM GTIN",
                        xProd = itemNF.DescricaoProduto.Trim().ToUpper().RemoverAcentos(),
                        NCM = itemNF.CodNCM,
                        CFOP = itemNF.CFOP,
                        uCom = itemNF.UniComer.RemoverAcentos(),
                        qCom = Extension.ToDecimal((itemNF.Quantidade.ToString("F2"))),
                        vUnCom = Extension.ToDecimal((itemNF.ValorUnitario.ToString("F10"))),
                        vProd = Extension.ToDecimal((itemNF.TotalItem.ToString("F2"))),
                        CEST = itemNF.CEST.Length != 7 ? "1300100" : itemNF.CEST,
                        uTrib = itemNF.UniComer.RemoverAcentos(),
                        qTrib = Extension.ToDecimal((itemNF.Quantidade.ToString("F2"))),
                        vUnTrib = Convert.ToDecimal(itemNF.ValorUnitario.ToString("F10")),
                        indTot = "1",
                        vOutro = Extension.ToDecimal(itemNF.ValorOutro.ToString("F2")),
                        vFrete = Extension.ToDecimal((itemNF.ValorFrete.ToString("F2"))),
                    },
                };

                // TRATAMENTO PARA EAN INVALIDO 
                if (itemDet.prod.cEAN.Substring(0, 3) != "789")
                {
                    // Both values have at least 8 characters here, so Substring(0, 3) cannot
                    // throw. Any code not starting with "789" is replaced, so "7891234567890" is
                    // kept and "0012345678905" becomes "SEM GTIN". The placeholder itself starts
                    // with "SEM" and is reassigned to the same text.
                    itemDet.prod.cEAN = "SEM GTIN";
                }

                // TRATAMENTO PARA EAN INVALIDO 
                if (itemDet.prod.cEANTrib.Substring(0, 3) != "789")
                {
                    // The same check runs for the taxable barcode. It is kept as a separate field
                    // even though it was filled from the same source.
                    itemDet.prod.cEANTrib = "SEM GTIN";
                }

                // Outside production the description is replaced. This runs after the barcode
                // checks, so those still use the real product data.
                if (NFCeConfig.TipoAmbiente == "2")
                {
                    itemDet.prod.xProd = "NOTA FISCAL EMITIDA EM AMBIENTE DE HOMOLOGACAO - SEM VALOR FISCAL";
                }

                // The FCP values form a chain: pFCP exists only for a rounded rate above zero, and
                // vFCP only when pFCP exists. For example, AliquotaFCP 2 and ValorFCP 1.5 give
                // pFCP 2.00 and vFCP 1.50. A zero rate nulls vFCP even when ValorFCP is not zero.
                var vPFCP_0 = Extension.RoundDecimal(Convert.ToDecimal(itemNF.AliquotaFCP), 2);
                vPFCP = (vPFCP_0 > 0 ? vPFCP_0 : (decimal?)null);
                
                var vVFCP_0 = Extension.RoundDecimal(Convert.ToDecimal(itemNF.ValorFCP), 2);
                // A null vPFCP makes the comparison false, so vVFCP is null as well.
                vVFCP = (vPFCP > 0 ? vVFCP_0 : (decimal?)null);
                
                var vVBCFCP_0 = Convert.ToDecimal(itemNF.ValorBCIcms);
                vVBCFCP = (vVFCP > 0 ? vVBCFCP_0 : (decimal?)null);

                itemDet.prod.med = null;

                var impst = new imposto();

                // Both the CST codes ("00" to "70") and the Simples CSOSN codes ("101" to "900")
                // come in through itemNF.CST. Any code not listed falls to the ICMS40 group with
                // that code copied as given. Every branch sends orig "0".
                switch (itemNF.CST)
                {

                    case ("00"): //TRIBUTADAS INTEGRALMENTE
                        // Only this branch uses the FCP chain computed above. The base, rate and
                        // tax are each rounded to two places.
                        impst.ICMS.ICMS00 = new ICMS00
                        {
                            CST = itemNF.CST,
                            modBC = "3",
                            orig = "0",
                            pICMS = itemNF.AliquotaIcms.ToString("F2").ToDecimal(),
                            vBC = itemNF.ValorBCIcms.ToString("F2").ToDecimal(),
                            vICMS = itemNF.ValorIcms.ToString("F2").ToDecimal(),
                            pFCP = vPFCP,
                            vFCP = vVFCP
                        };
                        break;

                    case ("10"):
                        // The ST margin and ST base reduction are fixed at zero. Only the rates,
                        // bases and values come from the item.
                        impst.ICMS.ICMS10 = new ICMS10
                        {
                            CST = itemNF.CST,
                            modBC = "3",
                            orig = "0",
                            modBCST = "4",
                            pICMS = Convert.ToDecimal(itemNF.AliquotaIcms.ToString("F2")),
                            pICMSST = Convert.ToDecimal(itemNF.AliquotaIcmsSubstTrib.ToString("F2")),
                            pMVAST = Convert.ToDecimal("0.00"),
                            pRedBCST = Convert.ToDecimal("0.00"),
                            vBC = Convert.ToDecimal(itemNF.ValorBCIcms.ToString("F2")),
                            vBCST = Convert.ToDecimal(itemNF.ValorBCSubstTrib.ToString("F2")),
                            vICMS = Convert.ToDecimal(itemNF.ValorIcms.ToString("F2")),
                            vICMSST = Convert.ToDecimal(itemNF.ValorIcmsSubstTrib.ToString("F2"))
                        };
                        break;

                    case ("20"):
                        // pRedBC is read straight from the item rather than from vPRedBC, so a
                        // zero reduction is sent as 0.00 here instead of null.
                        impst.ICMS.ICMS20 = new ICMS20
                        {
                            CST = itemNF.CST,
                            modBC = "3",
                            orig = "0",
                            pICMS = Convert.ToDecimal(itemNF.AliquotaIcms.ToString("F2")),
                            pRedBC = Convert.ToDecimal(itemNF.PercRedBCIcms.ToString("F2")),
                            vBC = Convert.ToDecimal(itemNF.ValorBCIcms.ToString("F2")),
                            vICMS = Convert.ToDecimal(itemNF.ValorIcms.ToString("F2")),
                        };
                        break;


                    case ("60"):
                        // Only the code and origin are sent, with no base or value fields,
                        // whatever the item holds.
                        impst.ICMS.ICMS60 = new ICMS60
                        {
                            CST = "60",
                            orig = "0",
                        };
                        break;


                    case ("70"):
                        // Unlike "10", both base modes come from the item. FCP-ST reuses the
                        // normal FCP rate, and its value is computed from the ST base. For
                        // example, a ValorBCSubstTrib of 200 with AliquotaFCP 2 gives 200 × 0.02 =
                        // 4.00. The FCP fields are sent even when zero.
                        impst.ICMS.ICMS70 = new ICMS70
                        {
                            CST = itemNF.CST,
                            modBC = itemNF.ModBCIcms,
                            modBCST = itemNF.ModBCST,
                            orig = "0",
                            pICMS = Convert.ToDecimal(itemNF.AliquotaIcms.ToString("F2")),
                            pICMSST = Convert.ToDecimal(itemNF.AliquotaIcmsSubstTrib.ToString("F2")),
                            pMVAST = Convert.ToDecimal("0.00"),
                            pRedBC = Convert.ToDecimal(itemNF.PercRedBCIcms.ToString("F2")),
                            pRedBCST = Convert.ToDecimal("0.00"),
                            vBC = Convert.ToDecimal(itemNF.ValorBCIcms.ToString("F2")),
                            vBCST = Convert.ToDecimal(itemNF.ValorBCSubstTrib.ToString("F2")),
                            vICMS = Convert.ToDecimal(itemNF.ValorIcms.ToString("F2")),
                            vICMSST = Convert.ToDecimal(itemNF.ValorIcmsSubstTrib.ToString("F2")),
                            pFCP = Extension.RoundDecimal(Convert.ToDecimal(itemNF.AliquotaFCP), 2),
                            vFCP = Extension.RoundDecimal(Convert.ToDecimal(itemNF.ValorFCP), 2),
                            pFCPST = Extension.RoundDecimal(Convert.ToDecimal(itemNF.AliquotaFCP), 2),
                            vFCPST = Extension.RoundDecimal(Convert.ToDecimal(itemNF.ValorBCSubstTrib * (itemNF.AliquotaFCP / 100)), 2),
                            vBCFCP = Convert.ToDecimal(itemNF.ValorBCIcms.ToString("F2")),
                            vBCFCPST = Convert.ToDecimal(itemNF.ValorBCSubstTrib.ToString("F2")),
                        };
                        break;

                    case ("101"):

                        // The credit rate is fixed at 3.95 and the credit is 3.95% of the item
                        // total. For example, TotalItem 100.00 gives vCredICMSSN 3.95.
                        impst.ICMS.ICMSSN101 = new ICMSSN101
                        {
                            CSOSN = "101",
                            orig = "0",
                            pCredSN = Convert.ToDecimal((3.95M).ToString("F2")),
                            vCredICMSSN = Convert.ToDecimal((itemNF.TotalItem * 0.0395M).ToString("F2")),
                        };
                        break;


                    case ("102"):
                        // Only the CSOSN and origin are sent.
                        impst.ICMS.ICMSSN102 = new ICMSSN102
                        {
                            CSOSN = "102",
                            orig = "0",
                        };
                        break;


                    case ("500"):
                        // Only the CSOSN and origin are sent, with no retained-ST values.
                        impst.ICMS.ICMSSN500 = new ICMSSN500
                        {
                            CSOSN = "500",
                            orig = "0",
                        };
                        break;

                    case ("400"):
                        // "400" is written into the ICMSSN102 slot with its own CSOSN, not into a
                        // separate group.
                        impst.ICMS.ICMSSN102 = new ICMSSN102
                        {
                            CSOSN = "400",
                            orig = "0",
                        };
                        break;

                    case ("900"):
                        // The Simples credit rate and value repeat the ICMS rate and value. The ST
                        // value and base and the base reduction come from the nullable values
                        // above, so each is null when its source is zero. The ST rate, margin and
                        // FCP-ST fields are always null.
                        impst.ICMS.ICMSSN900 = new ICMSSN900
                        {
                            CSOSN = itemNF.CST,
                            modBC = "3",
                            modBCST = itemNF.ModBCST,
                            orig = "0",
                            pICMS = Convert.ToDecimal(itemNF.AliquotaIcms.ToString("F2")),
                            pICMSST = null,
                            pMVAST = null,
                            pRedBC = vPRedBC,
                            pRedBCST = null,
                            vBC = Convert.ToDecimal(itemNF.ValorBCIcms.ToString("F2")),
                            vICMS = Convert.ToDecimal(itemNF.ValorIcms.ToString("F2")),
                            vICMSST = vModBCST,
                            pCredSN = Convert.ToDecimal(itemNF.AliquotaIcms.ToString("F2")),
                            vBCST = vPMVAST,
                            vCredICMSSN = Convert.ToDecimal(itemNF.ValorIcms.ToString("F2")),
                            pFCPST = null,
                            vFCPST = null,
                            vBCFCPST = null,
                        };

                        break;

                    default:
                        // Both unmatched codes and those not listed above reach here. The item's
                        // code is copied as given into the ICMS40 group with no values.
                        impst.ICMS.ICMS40 = new ICMS40
                        {
                            CST = itemNF.CST,
                            orig = "0",
                        };
                        break;
                }

                // A positive PIS value sends the taxed group with the item's CST. Anything else
                // sends the non-taxed group with CST "07", ignoring PisCST.
                if (itemNF.PisValor > 0)
                {
                    impst.PIS = new PIS
                    {
                        PISAliq = new PISAliq
                        {
                            CST = itemNF.PisCST,
                            pPIS = Convert.ToDecimal(itemNF.PisAliquota.ToString("F2")),
                            vBC = Convert.ToDecimal(itemNF.PisBaseCalculo.ToString("F2")),
                            vPIS = Convert.ToDecimal(itemNF.PisValor.ToString("F2")),
                        },
                    };
                }
                else
                {
                    impst.PIS = new PIS
                    {
                        PISNT = new PISNT()
                        {
                            CST = "07",
                        }
                    };
                }

                // COFINS follows the same rule: a positive value sends the taxed group, and
                // anything else sends CST "07" non-taxed.
                if (itemNF.CofinsValor > 0)
                {
                    impst.COFINS = new COFINS
                    {
                        COFINSAliq = new COFINSAliq
                        {
                            CST = itemNF.CofinsCST,
                            pCOFINS = Convert.ToDecimal(itemNF.CofinsAliquota.ToString("F2")),
                            vBC = Convert.ToDecimal(itemNF.CofinsBaseCalculo.ToString("F2")),
                            vCOFINS = Convert.ToDecimal(itemNF.CofinsValor.ToString("F2")),
                        },
                    };
                }
                else
                {
                    impst.COFINS = new COFINS
                    {
                        COFINSNT = new COFINSNT()
                        {
                            CST = "07",
                        }
                    };
                }

                // IPI is set only for a positive value, with cEnq "999" and CST "00". Otherwise
                // impst.IPI stays as the new imposto left it.
                if (itemNF.IpiValor > 0)
                {
                    impst.IPI = new IPI
                    {
                        cEnq = "999",
                        IPITrib = new IPITrib
                        {
                            CST = "00",
                            pIPI = Convert.ToDecimal(itemNF.IpiAliquota.ToString("F2")),
                            vBC = Convert.ToDecimal(itemNF.IpiBaseCalculo.ToString("F2")),
                            vIPI = Convert.ToDecimal(itemNF.IpiValor.ToString("F2")),
                            qUnid = null,
                            vUnid = null,
                        },
                    };
                }

                // The benefit code must match product, store number and CST together, and the
                // first match wins. If the list is null or nothing matches, the code is an empty
                // string.
                itemDet.prod.cBenef = prodCodBeneficiosFiscais?.Find(o => o.CodProduto == itemNF.CodProduto && o.CodEmpresa == GerenciadorStatico.NumeroLoja && o.CST == itemNF.CST)?.cBenef ?? "";

                // Each item's approximate tax total is taken from the item, rounded to two places.
                impst.vTotTrib = Convert.ToDecimal(itemNF.ValorTotTributo.ToString("F2"));

                itemDet.imposto = impst;

                #endregion

                _nfe.infNFe.det.Add(itemDet);

            }

            // This zero is what fills vICMSDeson below.
            decimal? vIPIDevol = (0);

            // Most totals are copied from the header, rounded to two places, and are not summed
            // from the det items. Header and items must therefore already agree. vFCP is the one
            // exception: it sums the items' unrounded ValorFCP and then rounds. vII, vFCPST,
            // vFCPSTRet and vIPIDevol are fixed at zero.
            _nfe.infNFe.total = new total
            {
                ICMSTot = new ICMSTot
                {
                    vBC = Convert.ToDecimal(nfceBase.NFCeCab.ValorBCIcms.ToString("F2")),
                    vBCST = Convert.ToDecimal(nfceBase.NFCeCab.ValorBCSubstTrib.ToString("F2")),
                    vCOFINS = Convert.ToDecimal(nfceBase.NFCeCab.ValorCofins.ToString("F2")),
                    vDesc = Convert.ToDecimal(nfceBase.NFCeCab.ValorDesconto.ToString("F2")),
                    vFrete = Convert.ToDecimal(nfceBase.NFCeCab.ValorFrete.ToString("F2")),
                    vICMS = Convert.ToDecimal(nfceBase.NFCeCab.ValorIcms.ToString("F2")),
                    vICMSDeson = vIPIDevol,
                    vII = decimal.Zero,
                    vIPI = Convert.ToDecimal(nfceBase.NFCeCab.ValorIpi.ToString("0.00")),
                    vNF = Convert.ToDecimal(nfceBase.NFCeCab.TotalNF.ToString("F2")),
                    vOutro = Convert.ToDecimal(nfceBase.NFCeCab.ValorOutro.ToString("F2")),
                    vPIS = Convert.ToDecimal(nfceBase.NFCeCab.ValorPis.ToString("F2")),
                    vProd = Convert.ToDecimal(nfceBase.NFCeCab.ValorProd.ToString("F2")),
                    vSeg = Convert.ToDecimal(nfceBase.NFCeCab.ValorSeguro.ToString("F2")),
                    vST = Convert.ToDecimal(nfceBase.NFCeCab.ValorIcmsSubstTrib.ToString("F2")),
                    vTotTrib = Convert.ToDecimal(nfceBase.NFCeCab.ValorTotTributo.ToString("F2")),
                    vFCP = Convert.ToDecimal(nfceBase.NFCeItens.Sum(o => o.ValorFCP).ToString("0.00")),
                    vFCPST = 0m,
                    vFCPSTRet = 0m,
                    vIPIDevol = 0m
                }
            };

            // Only the freight mode is filled, and no carrier or volume groups are built.
            _nfe.infNFe.transp = new transp
            {
                modFrete = "9",
            };

            // Inicio Pagamentos
            _nfe.infNFe.pag = new pag
            {
                detPag = new List<detPag>()
            };

            // totalPago adds up each rounded payment before any adjustment below. It is what the
            // change calculation uses.
            decimal totalPago = 0;
            foreach (var pagNF in nfceBase.NFCeFormaPagto)
            {
                // Payment type "99" is sent as "01". Every other type is passed through unchanged.
                var pag = new detPag
                {
                    tPag = pagNF.TipoPagto.Equals("99") ? "01" : pagNF.TipoPagto,
                };

                var valorPag = Convert.ToDecimal(pagNF.ValorPagto.ToString("F2"));
                pag.vPag = valorPag;
                totalPago += valorPag;

                // The card group is built only for source types "03" and "04". tBand is
                // left-padded to two digits, so "2" becomes "02".
                if (pagNF.TipoPagto.IN("03", "04"))
                {
                    pag.card = new card
                    {
                        cAut = pagNF.NSU,
                        CNPJ = pagNF.CNPJAdm,
                        tBand = pagNF.TipoBandeira.PadLeft(2, '0'),
                        tpIntegra = pagNF.TipoIntegra.ToString()
                    };
                }
                else pag.card = null;
                _nfe.infNFe.pag.detPag.Add(pag);

            }

            var totalNf = _nfe.infNFe.total.ICMSTot.vNF;
            var valorPagto = _nfe.infNFe.pag.detPag.Sum(o => o.vPag);

            // When the payment lines don't add up to vNF, the whole difference goes on the first
            // payment line, and that amount is copied back to the source payment whose mapped
            // TipoPagto equals the line's tPag. For example, with vNF 50.00 and payments of 30.00 and 25.00,
            // the first line becomes 25.00 and the sum matches vNF.
            if (valorPagto != totalNf)
            {
                var pagParaCorrigir = _nfe.infNFe.pag.detPag.FirstOrDefault();
                pagParaCorrigir.vPag = pagParaCorrigir.vPag + (totalNf - valorPagto);
                // Find returns the first source payment whose mapped type equals the adjusted
                // line's tPag. With two payments of the same type, the earliest one receives the
                // adjusted amount.
                nfceBase.NFCeFormaPagto.Find(o => (o.TipoPagto.Equals("99") ? "01" : o.TipoPagto) == pagParaCorrigir.tPag).ValorPagto = pagParaCorrigir.vPag;
            }

            // Change is worked out from totalPago, which still holds the unadjusted sum. With vNF
            // 50.00 and payments of 30.00 and 25.00, totalPago is 55.00 and vTroco is 5.00, while
            // the first line was already lowered so the lines add up to 50.00. A total paid at or
            // below vNF leaves vTroco unset.
            if (totalPago - _nfe.infNFe.total.ICMSTot.vNF > 0)
            {
                _nfe.infNFe.pag.vTroco = Convert.ToDecimal((totalPago - _nfe.infNFe.total.ICMSTot.vNF).ToString("F2"));
            }


            // InfAdicionais must not be null. infAdic stays null when the LimparTexto result is
            // empty, otherwise infCpl holds that cleaned text.
            _nfe.infNFe.infAdic = Extension.LimparTexto(nfceBase.NFCeCab.InfAdicionais.Trim().ToUpper(), false).Length > 0 ? new infAdic { infCpl = Extension.LimparTexto(nfceBase.NFCeCab.InfAdicionais.Trim().ToUpper(), false), infAdFisco = null } : null;

            // This runs after the line above and overwrites it whenever the accent-stripped text
            // is not empty. In that case infCpl ends up as the RemoverAcentos version, not the
            // LimparTexto one.
            if (nfceBase.NFCeCab.InfAdicionais.Trim().ToUpper().RemoverAcentos().Length > 0)
            {
                _nfe.infNFe.infAdic = new infAdic { infCpl = nfceBase.NFCeCab.InfAdicionais.Trim().ToUpper().RemoverAcentos(), infAdFisco = null };

            }

            // The technical contact group is added only when the emitter's trimmed UF is one of
            // these eight codes. For any other state it stays unset.
            if (nfceBase.Emitente.UF.Trim().IN("AL", "AM", "MT", "MS", "PE", "PR", "SC", "TO"))
            {
                // Fixed contact details go out unchanged on every note for these states.
                _nfe.infNFe.infRespTec = new infRespTec { CNPJ = "00000000000000", xContato = "Empresa Exemplo Software", email = "contato@empresa-exemplo.example", fone = "0000000000" };
            }

            // The object is returned unsigned and unserialised, and nfceBase keeps the changes
            // made above.
            return _nfe;
        }
        
    }
}
