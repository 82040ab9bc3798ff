using System.Collections.Generic;
using MaximusHelper.Db;

namespace SelroVia._FormsReport
{
    /// <summary>
    /// A report the store keeps in soldarenNEW..ReportView: its name (NomeRelatorio, e.g. "COMPROVANTE
    /// COMPRA CONVENIO") and its layout (Layout, varbinary: the report saved as XML) that frmViewReport prints.
    /// </summary>
    [DataBase(NOME = "soldarenNEW..")]
    public class ReportView
    {
        public string NomeRelatorio { get; set; }

        public byte[] Layout { get; set; }

        public static List<ReportView> ListaReportView()
        {
            return DbHelper.SelectTable<ReportView>();
        }
    }
}
