/*
 * Builds an electronic invoice XML tree (nfeProc holding NFe and infNFe) from an invoice header,
 * the issuing company, the customer, the item list and the item lots, saves it and hands the file
 * to AcbrMonitorNFE. CreateXml is the entry point. It first writes the municipality code and the
 * access key into the header, because the key, the Id attribute, the file name and the ide block
 * all read them. It then appends ide, emit, dest, one det per item, total and infAdic. City names
 * and state codes come from CidadeDao, one query per lookup, and after saving, signing, validation
 * and sending run in that order.
 */
using NordeNo._Empresa;
using MaximusHelper.Util;
using BeltavikModel._Empresa;
using BeltavikModel._NFe;
using BeltavikModel._Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;


namespace NordeNo._NFe._PortalNFE
{
    public class PortalCreateXml
    {
        /// <summary>
        /// lstLotesProduto must not be null whenever lstNfeItens has items, because each det calls
        /// Count on it. A null item list writes no det elements at all.
        /// </summary>
        public static bool CreateXml(NFBaseCab NfeCab, EmpresaModel fornecedor, PessoaModel cliente, List<NFSaidaItens> lstNfeItens, List<NFBaseItensLote> lstLotesProduto)
        {
            XDocument xmlNFe = new XDocument();
            // Nothing assigns this here, so both version attributes come out as 2.0.
            string VersaoLayout = null;

            XNamespace ns = XNamespace.Get("http://www.portalSpedFiscal.inf.br/nfe");

            // Giving the root an xmlns attribute equal to ns makes that the default namespace, so
            // the root and its descendants serialize without prefixes.
            XElement xNFeProc = new XElement(ns + "nfeProc",
                                            new XAttribute("versao", VersaoLayout ?? "2.0"),
                                            new XAttribute("xmlns", "http://www.portalSpedFiscal.inf.br/nfe"));

            // This must run before MontaChave and CriarNoInfNFeNoId, which parse this string back
            // to an int to look up the state code. It overwrites the caller's value in the header,
            // so the issuer's city decides the state used in the key.
            NfeCab.CodMunicipio = fornecedor.CodCidade.ToString();
            // The key is written back into the header and reused for the infNFe Id attribute and
            // the file name, so those two always match.
            NfeCab.ChaveNFE = MontaChave(NfeCab, fornecedor);
            XElement xNFe = new XElement(ns + "NFe", new XAttribute("xmlns", "http://www.portalSpedFiscal.inf.br/nfe"));



            xNFeProc.Add(xNFe);
            xNFeProc.Add(CriarNoProtNFe(ns, NfeCab));

            // Id is the text NFe followed directly by the key, with no separator.
            XElement xInfNf = new XElement(ns + "infNFe",
                                                new XAttribute("versao", VersaoLayout ?? "2.0"),
                                                new XAttribute("Id", "NFe" + NfeCab.ChaveNFE));
            xNFe.Add(xInfNf);


            xInfNf.Add(CriarNoInfNFeNoId(ns, NfeCab));
            xInfNf.Add(CriarNoInfNFeNoEmit(ns, fornecedor));
            xInfNf.Add(CriarNoInfNFeNoDest(ns, cliente));
            // Items are added in list order, one det each. nItem comes from SeqItem, not from the
            // item's position in this list.
            if (lstNfeItens != null)
            {
                foreach (var item in lstNfeItens)
                {
                    xInfNf.Add(CriarNoInfNFeNoDet(ns, item, lstLotesProduto));
                }
            }
            xInfNf.Add(CriarNoInfNFeTotaisNfe(ns, NfeCab));
            xInfNf.Add(CriarNoInfNFeNoinfAdic(ns, NfeCab));

            // This only makes sure this fixed folder exists. The XML is saved under
            // ConfiguracaoGeral.W_DIRETORIONFE instead.
            if (!Directory.Exists(@"C:\Det.CompNfe"))
            {
                Directory.CreateDirectory(@"C:\Det.CompNfe");
            }

            //monta o caminho para salvar a NFExml
            string Arquivo = ConfiguracaoGeral.W_DIRETORIONFE + "\\ENT\\" + NfeCab.ChaveNFE + ".xml";
            Directory.CreateDirectory(Path.GetDirectoryName(Arquivo));

            // A file left by an earlier attempt with the same key is deleted before the new one is
            // saved.
            if (File.Exists(Arquivo))
            {
                File.Delete(Arquivo);
            }

            // The root goes into the document only after every child is built, just before saving.
            xmlNFe.Add(xNFeProc);
            // The ENT subfolder is created above, before any earlier file is removed.
            xmlNFe.Save(Arquivo);

            //iniciar AcbrMonitorNFE e assinar o XML
            if (!AcbrMonitorNFE.AssinaXml(Arquivo))
                return false;

            //validar o xml
            if (!AcbrMonitorNFE.ValidaXml(Arquivo))
                return false;

            //enviar o xml assinado
            if (!AcbrMonitorNFE.EnviaXml(Arquivo))
                return false;
            // Reached only when signing, validation and sending each return true. Any false result
            // skips the remaining steps, and the saved file stays on disk.
            return true;
        }

        private static XElement CriarNoProtNFe(XNamespace ns, NFBaseCab nfeCab)
        {
            return null;
        }

        /// <summary>
        /// Concatenates fixed-width fields in this order: state code, two-digit year and month of
        /// DataEmissao, CNPJ padded to 14, the literal 55, series padded to 3, number padded to 9,
        /// the literal 1, and NumLanc padded to 8. For SerieNF 1, NumNF 1234 and NumLanc 42 the
        /// tail reads 001, 000001234, 1, 00000042. PadLeft never truncates, so longer values widen
        /// the key. The joined string passes through ChaveNfe before it is returned.
        /// </summary>
        private static string MontaChave(NFBaseCab nfeCab, EmpresaModel Emitente)
        {
            StringBuilder chave = new StringBuilder();
            // Requires CodMunicipio to be numeric and present in Cidades, since CodUf is read
            // straight off the lookup result.
            chave.Append(CidadeDao.Buscar(Convert.ToInt32(nfeCab.CodMunicipio)).CodUf.ToString());
            chave.Append(nfeCab.DataEmissao.ToString("yyMM"));
            chave.Append(Emitente.Cnpj.PadLeft(14, '0'));
            chave.Append("55");
            chave.Append(nfeCab.SerieNF.PadLeft(3, '0'));
            chave.Append(nfeCab.NumNF.PadLeft(9, '0'));
            chave.Append("1");
            chave.Append(nfeCab.NumLanc.ToString().PadLeft(8, '0'));
            return chave.ToString().ChaveNfe();
        }

        /// <summary>
        /// cNF pads NumLanc to 8 digits exactly as the key does, and tpEmis 1 repeats the digit
        /// placed before it, so ide and the key agree. dEmi and dSaiEnt both take DataEmissao in
        /// yyyy-MM-dd form. cUF comes from a second CidadeDao lookup of the same municipality.
        /// </summary>
        private static XElement CriarNoInfNFeNoId(XNamespace ns, NFBaseCab nfeCab)
        {
            XElement xident = new XElement(ns + "ide",
            new XElement(ns + "cUF", CidadeDao.Buscar(Convert.ToInt32(nfeCab.CodMunicipio)).CodUf),
            new XElement(ns + "cNF", nfeCab.NumLanc.ToString().PadLeft(8, '0')),
            new XElement(ns + "natOp", nfeCab.NatOperacao),
            new XElement(ns + "indPag", 0),
            new XElement(ns + "mod", 55),
            new XElement(ns + "serie", nfeCab.SerieNF),
            new XElement(ns + "nNF", nfeCab.NumNF),
            new XElement(ns + "dEmi", nfeCab.DataEmissao.ToString("yyyy-MM-dd")),
            new XElement(ns + "dSaiEnt", nfeCab.DataEmissao.ToString("yyyy-MM-dd")),
            new XElement(ns + "tpNF", nfeCab.TipoNF),
            new XElement(ns + "cMunFG", nfeCab.CodMunicipio),
            new XElement(ns + "tpImp", 1),
            new XElement(ns + "tpEmis", 1),
            new XElement(ns + "cDV", nfeCab.DvChave),
            new XElement(ns + "tpAmb", 1),
            new XElement(ns + "finNFe", 1),
            new XElement(ns + "procEmi", 0),
            new XElement(ns + "verProc", "1.0.0.0"));

            return xident;
        }

        /// <summary>
        /// xMun is fetched by CodCidade through CidadeDao, so cMun and xMun always describe the
        /// same city as stored in Cidades.
        /// </summary>
        private static XElement CriarNoInfNFeNoEmit(XNamespace ns, EmpresaModel fornecedor)
        {
            XElement xEmit = new XElement(ns + "emit",
                                    new XElement(ns + "CNPJ", fornecedor.Cnpj),
                                    new XElement(ns + "xNome", fornecedor.RazaoSocial),
                                    new XElement(ns + "enderEmit",
                                        new XElement(ns + "xLgr", fornecedor.Endereco),
                                        new XElement(ns + "nro", fornecedor.NumCasa),
                                        new XElement(ns + "xBairro", fornecedor.Bairro),
                                        new XElement(ns + "cMun", fornecedor.CodCidade),
                                        new XElement(ns + "xMun", CidadeDao.Buscar(fornecedor.CodCidade).Nome),
                                        new XElement(ns + "UF", fornecedor.UF),
                                        new XElement(ns + "CEP", fornecedor.CEP),
                                        new XElement(ns + "cPais", "1058"),
                                        new XElement(ns + "xPais", "BRASIL"),
                                        new XElement(ns + "fone", fornecedor.Telefone)),
                                     new XElement(ns + "IE", fornecedor.InscEst),
                                     new XElement(ns + "CRT", fornecedor.RegimeTrib)
                    );

            return xEmit;

        }

        /// <summary>
        /// Tipo 1 names the document element CNPJ and any other value names it CPF, and both take
        /// their value from cliente.Cpf. IE is written only for Tipo 1 with a non-empty IE.
        /// Otherwise null is passed, which the XElement constructor ignores, so the element is left
        /// out.
        /// </summary>
        private static XElement CriarNoInfNFeNoDest(XNamespace ns, PessoaModel cliente)
        {
            XElement xDest = new XElement(ns + "dest",
                                        new XElement(ns + (cliente.Tipo == 1 ? "CNPJ" : "CPF"), cliente.Cpf),
                                        new XElement(ns + "xNome", cliente.Nome),
                                        new XElement(ns + "enderDest",
                                            new XElement(ns + "xLgr", cliente.Endereco),
                                            new XElement(ns + "nro", cliente.NumCasa),
                                            new XElement(ns + "xBairro", cliente.Bairro),
                                            new XElement(ns + "cMun", cliente.CodCidade),
                                            new XElement(ns + "xMun", CidadeDao.Buscar(cliente.CodCidade).Nome),
                                            new XElement(ns + "UF", cliente.UF),
                                            new XElement(ns + "CEP", cliente.CEP),
                                            new XElement(ns + "cPais", "1058"),
                                            new XElement(ns + "xPais", "BRASIL"),
                                            new XElement(ns + "fone", cliente.TelFixo)
                                         ),
                                    cliente.Tipo == 1 ? !string.IsNullOrEmpty(cliente.IE) ? new XElement(ns + "IE", cliente.IE) : null : null,
                                    new XElement(ns + "email", cliente.Email));
            return xDest;
        }

        /// <summary>
        /// vProd is computed as ValorUnitario times Quantidade, while qCom and qTrib use QtdComer.
        /// For example, a unit value of 2.5 and a Quantidade of 4 give a vProd of 10.
        /// </summary>
        private static XElement CriarNoInfNFeNoDet(XNamespace ns, NFBaseItens nfeIten, List<NFBaseItensLote> lstLotesProduto)
        {
            XElement xDet = new XElement(ns + "det", new XAttribute("nItem", nfeIten.SeqItem));

            XElement xProd = new XElement(ns + "prod",
                    new XElement(ns + "cProd", nfeIten.CodProduto),
                    new XElement(ns + "cEAN", nfeIten.CodBarra),
                    new XElement(ns + "xProd", nfeIten.DescricaoProduto),
                    new XElement(ns + "NCM", nfeIten.CodNCM),
                    new XElement(ns + "CFOP", nfeIten.CFOP),
                    new XElement(ns + "uCom", nfeIten.UniComer),
                    new XElement(ns + "qCom", nfeIten.QtdComer),
                    new XElement(ns + "vUnCom", nfeIten.ValorUnitario),
                    new XElement(ns + "vProd", nfeIten.ValorUnitario * nfeIten.Quantidade),
                    new XElement(ns + "cEANTrib", nfeIten.CodBarra),
                    new XElement(ns + "uTrib", nfeIten.UniComer),
                    new XElement(ns + "qTrib", nfeIten.QtdComer),
                    new XElement(ns + "vUnTrib", nfeIten.ValorUnitario),
                    new XElement(ns + "vOutro", nfeIten.ValorOutro),
                    new XElement(ns + "vDesc", nfeIten.ValorDesconto),
                    new XElement(ns + "indTot", 1));

            // Lots are matched to the item by CodProduto only, so every lot of that product is
            // attached to each item with the same product code. Each match adds one med element at
            // the end of prod, so two lots give two med elements after indTot.
            int cont = lstLotesProduto.Count(l => l.CodProduto == nfeIten.CodProduto);
            if (cont > 0)
            {
                List<NFBaseItensLote> lstLotesProdutoFiltrada = lstLotesProduto.Where(l => l.CodProduto == nfeIten.CodProduto).ToList();
                foreach (NFBaseItensLote lote in lstLotesProdutoFiltrada)
                {
                    XElement xMed = new XElement(ns + "med",
                        new XElement(ns + "nLote", lote.NumLote),
                        new XElement(ns + "qLote", lote.QuantLote),
                        new XElement(ns + "dFab", lote.DataFabr.ToString("yyyy-MM-dd")),
                        new XElement(ns + "dVal", lote.DataValidade.ToString("yyyy-MM-dd")),
                        new XElement(ns + "vPMC", lote.PrecoMaximo));
                    xProd.Add(xMed);
                }
            }

            XElement xImposto = new XElement(ns + "imposto");

            XElement xICMS;
            // The child element name is "ICMS" plus the CST; "0" and "00" both give ICMS00 with
            // CST 00.
            if (nfeIten.CST == "00" || nfeIten.CST == "0")
            {
                xICMS = new XElement(ns + "ICMS",
                                new XElement(ns + "ICMS00",
                                    new XElement(ns + "orig", nfeIten.Origem),
                                    new XElement(ns + "CST", "00"),
                                    new XElement(ns + "modBC", nfeIten.ModBCIcms),
                                    new XElement(ns + "vBC", nfeIten.ValorBCIcms),
                                    new XElement(ns + "pICMS", nfeIten.AliquotaIcms),
                                    new XElement(ns + "vICMS", nfeIten.ValorIcms)));
            }
            else if (nfeIten.CST == "10")
            {
                // CST 10 keeps the ICMS00 fields and adds modBCST, vBCST, pICMSST and vICMSST.
                xICMS = new XElement(ns + "ICMS",
                                new XElement(ns + "ICMS" + nfeIten.CST,
                                    new XElement(ns + "orig", nfeIten.Origem),
                                    new XElement(ns + "CST", nfeIten.CST),
                                    new XElement(ns + "modBC", nfeIten.ModBCIcms),
                                    new XElement(ns + "vBC", nfeIten.ValorBCIcms),
                                    new XElement(ns + "pICMS", nfeIten.AliquotaIcms),
                                    new XElement(ns + "vICMS", nfeIten.ValorIcms),
                                    new XElement(ns + "modBCST", nfeIten.ModBCST),
                                    new XElement(ns + "vBCST", nfeIten.ValorBCSubstTrib),
                                    new XElement(ns + "pICMSST", nfeIten.AliquotaIcmsSubstTrib),
                                    new XElement(ns + "vICMSST", nfeIten.ValorIcmsSubstTrib)));
            }
            else if (nfeIten.CST == "20")
            {
                // CST 20 adds pRedBC before vBC and has no ST fields.
                xICMS = new XElement(ns + "ICMS",
                                new XElement(ns + "ICMS" + nfeIten.CST,
                                    new XElement(ns + "orig", nfeIten.Origem),
                                    new XElement(ns + "CST", nfeIten.CST),
                                    new XElement(ns + "modBC", nfeIten.ModBCIcms),
                                    new XElement(ns + "pRedBC", nfeIten.PercRedBCIcms),
                                    new XElement(ns + "vBC", nfeIten.ValorBCIcms),
                                    new XElement(ns + "pICMS", nfeIten.AliquotaIcms),
                                    new XElement(ns + "vICMS", nfeIten.ValorIcms)));
            }
            else if (nfeIten.CST == "70")
            {
                // CST 70 combines the pRedBC of CST 20 with the ST fields of CST 10.
                xICMS = new XElement(ns + "ICMS",
                                new XElement(ns + "ICMS" + nfeIten.CST,
                                    new XElement(ns + "orig", nfeIten.Origem),
                                    new XElement(ns + "CST", nfeIten.CST),
                                    new XElement(ns + "modBC", nfeIten.ModBCIcms),
                                    new XElement(ns + "pRedBC", nfeIten.PercRedBCIcms),
                                    new XElement(ns + "vBC", nfeIten.ValorBCIcms),
                                    new XElement(ns + "pICMS", nfeIten.AliquotaIcms),
                                    new XElement(ns + "vICMS", nfeIten.ValorIcms),

                                    new XElement(ns + "modBCST", nfeIten.ModBCST),
                                    new XElement(ns + "vBCST", nfeIten.ValorBCSubstTrib),
                                    new XElement(ns + "pICMSST", nfeIten.AliquotaIcmsSubstTrib),
                                    new XElement(ns + "vICMSST", nfeIten.ValorIcmsSubstTrib)));
            }
            else
            {
                // Any other CST writes only orig and CST, inside an element named ICMS followed by
                // the code, so 40 gives ICMS40.
                xICMS = new XElement(ns + "ICMS",
                                    new XElement(ns + "ICMS" + nfeIten.CST,
                                        new XElement(ns + "orig", nfeIten.Origem),
                                        new XElement(ns + "CST", nfeIten.CST)));
            }

            xImposto.Add(xICMS);
            // IPI is written only when IpiValor is above zero. A zero or negative value leaves the
            // block out.
            if (nfeIten.IpiValor > 0)
            {
                XElement xIPI = new XElement(ns + "IPI",
                                    new XElement(ns + "IPITrib",
                                        new XElement(ns + "CST", nfeIten.IpiCST),
                                        new XElement(ns + "vBC", nfeIten.IpiBaseCalculo),
                                        new XElement(ns + "pIPI", nfeIten.IpiAliquota),
                                        new XElement(ns + "vIPI", nfeIten.IpiValor)));

                xImposto.Add(xIPI);
            }
            // PIS and COFINS are always written with CST 01 and zero amounts, whatever the item
            // holds.
            var xPIS = new XElement(ns + "PIS",
                                    new XElement(ns + "PISAliq",
                                        new XElement(ns + "CST", "01"),
                                        new XElement(ns + "vBC", "0.00"),
                                        new XElement(ns + "pPIS", "0.00"),
                                        new XElement(ns + "vPIS", "0.00")));

            var xCOFINS = new XElement(ns + "COFINS",
                                        new XElement(ns + "COFINSAliq",
                                            new XElement(ns + "CST", "01"),
                                            new XElement(ns + "vBC", "0.00"),
                                            new XElement(ns + "pCOFINS", "0.00"),
                                            new XElement(ns + "vCOFINS", "0.00")));

            xImposto.Add(xPIS);
            xImposto.Add(xCOFINS);

            // prod is placed before imposto inside det.
            xDet.Add(xProd);
            xDet.Add(xImposto);
            return xDet;
        }

        private static XElement CriarNoInfNFeTotaisNfe(XNamespace ns, NFBaseCab nfeCab)
        {
            // Totals are copied from the header, not summed from the det elements, and vII is
            // always 0.
            XElement xTotalNfe = new XElement(ns + "total",
                                new XElement(ns + "ICMSTot",
                                new XElement(ns + "vBC", nfeCab.ValorBCIcms),
                                new XElement(ns + "vICMS", nfeCab.ValorIcms),
                                new XElement(ns + "vBCST", nfeCab.ValorBCSubstTrib),
                                new XElement(ns + "vST", nfeCab.ValorIcmsSubstTrib),
                                new XElement(ns + "vProd", nfeCab.ValorProd),
                                new XElement(ns + "vFrete", nfeCab.ValorFrete),
                                new XElement(ns + "vSeg", nfeCab.ValorSeguro),
                                new XElement(ns + "vDesc", nfeCab.ValorDesconto),
                                new XElement(ns + "vII", 0),
                                new XElement(ns + "vIPI", nfeCab.ValorIpi),
                                new XElement(ns + "vPIS", nfeCab.ValorPis),
                                new XElement(ns + "vCOFINS", nfeCab.ValorCofins),
                                new XElement(ns + "vOutro", nfeCab.ValorOutro),
                                new XElement(ns + "vNF", nfeCab.TotalNF)));
            return xTotalNfe;
        }

        private static XElement CriarNoInfNFeNoinfAdic(XNamespace ns, NFBaseCab nfecab)
        {
            // infCpl holds the header's InfAdicionais as it is.
            XElement xInfAdic = new XElement(ns + "infAdic",
                    new XElement(ns + "infCpl", nfecab.InfAdicionais));
            return xInfAdic;
        }
    }


}
