/*
 * Supplies the catalogue of card brands, each a string code paired with a display description and
 * a flag. The public static BandeiraCartoes builds a fixed list in code, with every entry flagged
 * Padrao true. It then calls the private GetBandeirasBanco, which reads more code and description
 * pairs from the BandeiraCartaoSitef table in the CAIXA database and leaves Padrao false on each.
 * The table rows go after the built-in ones, so the result is the fixed entries in written order
 * followed by the rows in reader order. Nothing is kept between calls: each call rebuilds the list
 * and runs the query again.
 */
using Soldaren.Comp.Classes.AcessoDados;
using System.Collections.Generic;
using System.ComponentModel;

namespace BRINOFEN.Tef.SiTef
{
    /// <summary>
    /// Data holder for one brand. The builders below create every instance through object
    /// initializers, which depend on the implicit public parameterless constructor, so adding a
    /// constructor with parameters would also require keeping a parameterless one.
    /// </summary>
    public class BandeiraCartao
    {
        /// <summary>
        /// Brand code kept as text, not as a number. Built-in codes mix widths: the first block is
        /// zero-padded to five digits (00001 for Visa), while others are short (30, 101). So 30 and
        /// 00030 are different keys, and any lookup must compare the exact string. Table rows fill
        /// it through ToString, so an integer column would arrive unpadded, for example 7 rather
        /// than 00007. The Description and DisplayName attributes give the caption Código to
        /// components that read them.
        /// </summary>
        [Description("Código")]
        [DisplayName("Código")]
        public string Codigo { get; set; }
        /// <summary>
        /// Text shown for the brand, captioned Descrição through the attributes. Many built-in
        /// values end with a trailing space, and one has a run of inner spaces. The same text
        /// appears under several codes (Alelo Voucher under 10019 and under 10021 to 10023). The
        /// description therefore cannot serve as a key, and comparisons on it must account for the
        /// spacing.
        /// </summary>
        [Description("Descrição")]
        [DisplayName("Descrição")]
        public string Descricao { get; set; }

        /// <summary>
        /// True for every entry written in BandeiraCartoes and false for every row loaded from the
        /// table, because GetBandeirasBanco never sets it and a bool property defaults to false. It
        /// therefore tells a caller which source an entry came from. It carries no display
        /// attributes, so it gets no caption from them.
        /// </summary>
        public bool Padrao { get; set; }

        /// <summary>
        /// Returns a new list with new elements on every call, so callers may add, remove or edit
        /// entries without affecting later calls. The built-in entries come first, then whatever
        /// GetBandeirasBanco returns. Because the query runs inside this method, each call costs
        /// one database round trip. Any exception from the query escapes here, and no list is
        /// returned even though the built-in part was already built. An empty table yields the
        /// built-in entries alone.
        /// </summary>
        public static List<BandeiraCartao> BandeiraCartoes()
        {
            // Built-in brands in the order written, which is not sorted by code: 20002 comes
            // before 10001, and the short code 101 sits between 10090 and 10100. Many descriptions
            // end with Crédito, Débito, Voucher or Gift, but nothing here reads that suffix.
            // Nothing here sorts or removes repeats either, so consumers that need order by code
            // or unique descriptions must do that themselves.
            List<BandeiraCartao> _lista = new List<BandeiraCartao>()
            {
                new BandeiraCartao(){Codigo="00000",Descricao="Outro, não definido",Padrao=true},
                new BandeiraCartao(){Codigo="00001",Descricao="Visa", Padrao=true},
                new BandeiraCartao(){Codigo="00002",Descricao="Mastercard", Padrao=true},
                new BandeiraCartao(){Codigo="00003",Descricao="Diners", Padrao=true},
                new BandeiraCartao(){Codigo="00004",Descricao="American Express", Padrao=true},
                new BandeiraCartao(){Codigo="00005",Descricao="Sollo", Padrao=true},
                new BandeiraCartao(){Codigo="00006",Descricao="Sidecard(Redecard)", Padrao=true},
                new BandeiraCartao(){Codigo="00007",Descricao="Private Label(Redecard)", Padrao=true},
                new BandeiraCartao(){Codigo="00008",Descricao="Redeshop",Padrao=true},
                new BandeiraCartao(){Codigo="00009",Descricao="Pão de Açúcar",Padrao=true},
                new BandeiraCartao(){Codigo="00010",Descricao="Fininvest(Visanet)",Padrao=true},
                new BandeiraCartao(){Codigo="00011",Descricao="JCB",Padrao=true},
                new BandeiraCartao(){Codigo="00012",Descricao="Hipercard",Padrao=true},
                new BandeiraCartao(){Codigo="00013",Descricao="Aura",Padrao=true},
                new BandeiraCartao(){Codigo="00014",Descricao="Losango",Padrao=true},
                new BandeiraCartao(){Codigo="00015",Descricao="Sorocred",Padrao=true},
                new BandeiraCartao(){Codigo="10014",Descricao="Discovery",Padrao=true},
                new BandeiraCartao(){Codigo="20002",Descricao="Visa Electron",Padrao=true},
                new BandeiraCartao(){Codigo="10001",Descricao="Ticket Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10002",Descricao="Visa Vale Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10003",Descricao="Sodexo Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10004",Descricao="Nutricash Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10005",Descricao="Greencard Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10006",Descricao="Planvale Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10007",Descricao="Banquet Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10008",Descricao="Verocheque Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10009",Descricao="Sapore Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10010",Descricao="BNB Clube Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10011",Descricao="Valecard Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10012",Descricao="Cabal Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10013",Descricao="Elo Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10015",Descricao="Goodcard Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10016",Descricao="Policard Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10017",Descricao="Cardsystem Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10018",Descricao="Bonus CBA Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10019",Descricao="Alelo Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10020",Descricao="Banescard Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10021",Descricao="Alelo Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10022",Descricao="Alelo Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10023",Descricao="Alelo Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10024",Descricao="Ticket Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10025",Descricao="Ticket Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10026",Descricao="Ticket Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10027",Descricao="Ticket Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10028",Descricao="Sodexo Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10029",Descricao="Sodexo Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10030",Descricao="Sodexo Gift ",Padrao=true},
                new BandeiraCartao(){Codigo="10031",Descricao="Sodexo Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10032",Descricao="Sodexo Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10033",Descricao="Sodexo Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10037",Descricao="Sorocred Voucher",Padrao=true},
                new BandeiraCartao(){Codigo="10039",Descricao="Valemulti Voucher",Padrao=true},
                new BandeiraCartao(){Codigo="10040",Descricao="Valefrota Voucher",Padrao=true},
                new BandeiraCartao(){Codigo="10044",Descricao="Coopercred Voucher",Padrao=true},
                new BandeiraCartao(){Codigo="10046",Descricao="Valefácil Voucher",Padrao=true},
                new BandeiraCartao(){Codigo="10047",Descricao="VR Voucher",Padrao=true},
                new BandeiraCartao(){Codigo="10048",Descricao="VR Voucher",Padrao=true},
                new BandeiraCartao(){Codigo="10049",Descricao="VR Voucher",Padrao=true},
                new BandeiraCartao(){Codigo="10050",Descricao="VR Voucher",Padrao=true},
                new BandeiraCartao(){Codigo="10051",Descricao="Planvale Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10052",Descricao="Banrisul Voucher",Padrao=true},
                new BandeiraCartao(){Codigo="10053",Descricao="Nutricash Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10054",Descricao="Ticket Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10055",Descricao="Valecard Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10056",Descricao="Coopercred Voucher",Padrao=true},
                new BandeiraCartao(){Codigo="10070",Descricao="VR Voucher",Padrao=true},
                new BandeiraCartao(){Codigo="10071",Descricao="Planvale Voucher",Padrao=true},
                new BandeiraCartao(){Codigo="10072",Descricao="Planvale Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10073",Descricao="Planvale Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10074",Descricao="Planvale Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10075",Descricao="Planvale Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10076",Descricao="Peela Gift ",Padrao=true},
                new BandeiraCartao(){Codigo="10077",Descricao="Libercard Voucher",Padrao=true},
                new BandeiraCartao(){Codigo="10079",Descricao="Up Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10080",Descricao="Up Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10081",Descricao="Up Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10082",Descricao="Elo Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10083",Descricao="VR Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10088",Descricao="Refeisul Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10089",Descricao="Refeisul Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10090",Descricao="Verocheque Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="101",Descricao="TecBiz Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="10100",Descricao="Qualità Card Gift ",Padrao=true},
                new BandeiraCartao(){Codigo="10103",Descricao="Todo Gift ",Padrao=true},
                new BandeiraCartao(){Codigo="10110",Descricao="Vale Express Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10112",Descricao="Goldicard Voucher",Padrao=true},
                new BandeiraCartao(){Codigo="10113",Descricao="Fleetcard Voucher",Padrao=true},
                new BandeiraCartao(){Codigo="10116",Descricao="HubPrepaid Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10117",Descricao="FlexFrota Voucher",Padrao=true},
                new BandeiraCartao(){Codigo="10122",Descricao="Telenet Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10123",Descricao="Telenet Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10125",Descricao="TicketLog Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10129",Descricao="SoftNex Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10132",Descricao="GoodCard Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10133",Descricao="GoodCard Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10134",Descricao="GoodCard Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10135",Descricao="GoodCard Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10136",Descricao="Veloe Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10137",Descricao="Coopercred Voucher",Padrao=true},
                new BandeiraCartao(){Codigo="10138",Descricao="Coopercred Voucher",Padrao=true},
                new BandeiraCartao(){Codigo="10139",Descricao="Wizeo Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10140",Descricao="Ben VisaVale Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10141",Descricao="Ben VisaVale Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10142",Descricao="Abrapetite Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10143",Descricao="AvanCard Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10144",Descricao="Biq Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10145",Descricao="BonusCred Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10146",Descricao="BrasilCard Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10147",Descricao="Convênios Card Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10148",Descricao="CooperCard Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10149",Descricao="CrediAlimentação Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10150",Descricao="Eucard Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10151",Descricao="FaceCard Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10152",Descricao="Fleetcard Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10153",Descricao="Lecard Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10154",Descricao="Nutricard Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10155",Descricao="Senff Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="10156",Descricao="SindPlus Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10157",Descricao="Usecred Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10158",Descricao="Valeshop Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10159",Descricao="Vegascard Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10160",Descricao="VSCard Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10161",Descricao="Rotacard Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10162",Descricao="Policard Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10163",Descricao="Policard Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10164",Descricao="Policard Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10165",Descricao="Policard Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10166",Descricao="Policard Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10167",Descricao="Policard Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10168",Descricao="Policard   Gift ",Padrao=true},
                new BandeiraCartao(){Codigo="10169",Descricao="Senff Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10170",Descricao="Senff Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10171",Descricao="Senff Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10172",Descricao="Coopercred Gift ",Padrao=true},
                new BandeiraCartao(){Codigo="10173",Descricao="Greencard Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10174",Descricao="Greencard Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10175",Descricao="Greencard Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10176",Descricao="Verocheque Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10177",Descricao="Verocheque Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10178",Descricao="Policard Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="10179",Descricao="Policard Voucher ",Padrao=true},
                new BandeiraCartao(){Codigo="102",Descricao="Todo Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="104",Descricao="Vecell Card Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="105",Descricao="MaxxVan Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="107",Descricao="Accentiv Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="108",Descricao="ASPEB Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="109",Descricao="Vale Express Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="114",Descricao="Daycard Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="118",Descricao="RVCards Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="119",Descricao="Leader Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="121",Descricao="Telenet Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="124",Descricao="TicketLog Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="127",Descricao="SoftNex Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="130",Descricao="GoodCard Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="131",Descricao="PagSimples Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="132",Descricao="Icards Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="137",Descricao="FortBrasil Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="138",Descricao="VoxCred Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="140",Descricao="BorbaNet Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="141",Descricao="VegasCard Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="142",Descricao="BigCard Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="143",Descricao="BonusCred Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="144",Descricao="BrasilCard Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="145",Descricao="Convênios Card Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="146",Descricao="CooperCard Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="147",Descricao="DiamanteCard Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="148",Descricao="FortCard Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="149",Descricao="JetCard Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="150",Descricao="OneCard Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="151",Descricao="PersonalCard Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="152",Descricao="SystemFarma Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="153",Descricao="Liv Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="154",Descricao="Policard Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="155",Descricao="Coopelife Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="156",Descricao="Sindspam Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="157",Descricao="Personalidade Card Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="158",Descricao="RG Card Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="159",Descricao="Taurus Card Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="160",Descricao="FacilCard Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="161",Descricao="Algorix Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="20001",Descricao="Maestro Débito ",Padrao=true},
                new BandeiraCartao(){Codigo="20003",Descricao="Cabal Débito ",Padrao=true},
                new BandeiraCartao(){Codigo="20007",Descricao="Private Label Débito ",Padrao=true},
                new BandeiraCartao(){Codigo="20012",Descricao="Cabal Débito ",Padrao=true},
                new BandeiraCartao(){Codigo="20013",Descricao="Elo Débito ",Padrao=true},
                new BandeiraCartao(){Codigo="20032",Descricao="Elo Débito",Padrao=true},
                new BandeiraCartao(){Codigo="20034",Descricao="Policard Débito",Padrao=true},
                new BandeiraCartao(){Codigo="20036",Descricao="Banescard Débito",Padrao=true},
                new BandeiraCartao(){Codigo="20037",Descricao="Hipercard Débito",Padrao=true},
                new BandeiraCartao(){Codigo="20042",Descricao="Sicredi Débito",Padrao=true},
                new BandeiraCartao(){Codigo="20059",Descricao="Banpará Débito",Padrao=true},
                new BandeiraCartao(){Codigo="20071",Descricao="Sorocred Débito",Padrao=true},
                new BandeiraCartao(){Codigo="20072",Descricao="Maxxicard Débito",Padrao=true},
                new BandeiraCartao(){Codigo="20073",Descricao="Maxxicard Crédito",Padrao=true},
                new BandeiraCartao(){Codigo="20074",Descricao="Maxxicard Gift",Padrao=true},
                new BandeiraCartao(){Codigo="20075",Descricao="Maxxicard Voucher",Padrao=true},
                new BandeiraCartao(){Codigo="20085",Descricao="Banrisul Débito ",Padrao=true},
                new BandeiraCartao(){Codigo="20092",Descricao="Banese Débito ",Padrao=true},
                new BandeiraCartao(){Codigo="20106",Descricao="MaxxVan Débito ",Padrao=true},
                new BandeiraCartao(){Codigo="20111",Descricao="Vale Express Débito ",Padrao=true},
                new BandeiraCartao(){Codigo="20115",Descricao="Daycard Débito ",Padrao=true},
                new BandeiraCartao(){Codigo="20120",Descricao="Convênio Fácil Débito ",Padrao=true},
                new BandeiraCartao(){Codigo="20126",Descricao="TicketLog Débito ",Padrao=true},
                new BandeiraCartao(){Codigo="20128",Descricao="SoftNex Débito ",Padrao=true},
                new BandeiraCartao(){Codigo="20131",Descricao="GoodCard Débito ",Padrao=true},
                new BandeiraCartao(){Codigo="20132",Descricao="Coopercred Débito",Padrao=true},
                new BandeiraCartao(){Codigo="20133",Descricao="VegasCard Débito ",Padrao=true},
                new BandeiraCartao(){Codigo="20134",Descricao="Liv Débito ",Padrao=true},
                new BandeiraCartao(){Codigo="20135",Descricao="Policard Débito ",Padrao=true},
                new BandeiraCartao(){Codigo="20136",Descricao="Coopelife Débito ",Padrao=true},
                new BandeiraCartao(){Codigo="20137",Descricao="Telenet Débito ",Padrao=true},
                new BandeiraCartao(){Codigo="20138",Descricao="Sindspam Débito ",Padrao=true},
                new BandeiraCartao(){Codigo="20139",Descricao="Algorix Débito ",Padrao=true},
                new BandeiraCartao(){Codigo="30",Descricao="Cabal Crédito",Padrao=true},
                new BandeiraCartao(){Codigo="31",Descricao="Elo Crédito",Padrao=true},
                new BandeiraCartao(){Codigo="33",Descricao="Policard Crédito",Padrao=true},
                new BandeiraCartao(){Codigo="35",Descricao="Banescard Crédito",Padrao=true},
                new BandeiraCartao(){Codigo="38",Descricao="Cetelem Crédito",Padrao=true},
                new BandeiraCartao(){Codigo="41",Descricao="Sicredi Crédito",Padrao=true},
                new BandeiraCartao(){Codigo="43",Descricao="Coopercred Crédito",Padrao=true},
                new BandeiraCartao(){Codigo="45",Descricao="A Vista Crédito",Padrao=true},
                new BandeiraCartao(){Codigo="57",Descricao="Credisystem Crédito",Padrao=true},
                new BandeiraCartao(){Codigo="58",Descricao="Banpará Crédito",Padrao=true},
                new BandeiraCartao(){Codigo="60",Descricao="Amazoncard Crédito",Padrao=true},
                new BandeiraCartao(){Codigo="61",Descricao="Yamada Crédito",Padrao=true},
                new BandeiraCartao(){Codigo="62",Descricao="Goiascard Crédito",Padrao=true},
                new BandeiraCartao(){Codigo="63",Descricao="Credpar Crédito",Padrao=true},
                new BandeiraCartao(){Codigo="64",Descricao="Boticario Crédito",Padrao=true},
                new BandeiraCartao(){Codigo="65",Descricao="Ascard Crédito",Padrao=true},
                new BandeiraCartao(){Codigo="66",Descricao="Jetpar Crédito",Padrao=true},
                new BandeiraCartao(){Codigo="67",Descricao="Maxxcard Crédito",Padrao=true},
                new BandeiraCartao(){Codigo="68",Descricao="Garantido Crédito",Padrao=true},
                new BandeiraCartao(){Codigo="69",Descricao="Amazon Prime Crédito",Padrao=true},
                new BandeiraCartao(){Codigo="70",Descricao="CredZ Crédito",Padrao=true},
                new BandeiraCartao(){Codigo="71",Descricao="Credishop Crédito",Padrao=true},
                new BandeiraCartao(){Codigo="73",Descricao="Libercard Crédito",Padrao=true},
                new BandeiraCartao(){Codigo="78",Descricao="Peela Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="84",Descricao="Banrisul Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="86",Descricao="Verdecard Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="87",Descricao="Refeisul Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="90",Descricao="CalCard Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="91",Descricao="Banese Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="93",Descricao="Tricard Crédito",Padrao=true},
                new BandeiraCartao(){Codigo="94",Descricao="Tricard Crédito",Padrao=true},
                new BandeiraCartao(){Codigo="95",Descricao="Apolo Card Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="96",Descricao="Global Cooper Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="97",Descricao="Pra Ti Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="98",Descricao="SupperCard Crédito ",Padrao=true},
                new BandeiraCartao(){Codigo="99",Descricao="Qualità Card Crédito ",Padrao=true}
            };
            // AddRange appends the table rows after the built-ins without comparing codes. A row
            // whose Codigo equals a built-in one, say 00001, produces two entries with that code:
            // the first with Padrao true, the second with Padrao false. A lookup that takes the
            // first match finds the built-in one.
            _lista.AddRange(GetBandeirasBanco());
            // The count of the combined list is the number of built-in entries plus the number of
            // rows the query returned.
            return _lista;
        }

        /// <summary>
        /// Loads the brands stored in the database and returns them in the order the reader yields
        /// them. The select has no ORDER BY, so that order is whatever the server produces. An
        /// empty table gives an empty list, not null, so the AddRange in BandeiraCartoes always
        /// receives a list.
        /// </summary>
        private static List<BandeiraCartao> GetBandeirasBanco()
        {
            // The query names the table in the database..table form, meaning the CAIXA database
            // and its default schema, so the connection must be able to read that database.
            // Columns are selected in the order Codigo, Descricao, and the loop reads them by
            // position 0 and 1. Changing the order of the select list would silently swap the two
            // properties.
            System.Data.IDataReader dr = DAL.GetDataReader(CommandSql.Select("select Codigo, Descricao from CAIXA..BandeiraCartaoSitef"));
            // Starts empty and gets one brand per row, which is why a table with no rows returns
            // an empty list.
            List<BandeiraCartao> _lista = new List<BandeiraCartao>();
            // Read moves to the next row and returns false once the rows run out, so the body runs
            // once per row and not at all for an empty result.
            while (dr.Read())
            {
                // Each column is fetched as object and turned into text with ToString, so any
                // column type is accepted. A number becomes its decimal digits. A database NULL
                // arrives as DBNull and becomes an empty string, not null, so Codigo and Descricao
                // are never null for these rows. Padrao is not set here.
                _lista.Add(new BandeiraCartao() { Codigo = dr.GetValue(0).ToString(), Descricao = dr.GetValue(1).ToString() });
            }
            // Handed back to BandeiraCartoes, which appends it to the built-in list.
            return _lista;
        }
    }
}
