using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Soldaren.Comp.Classes.Config
{
    /// <summary>
    /// The settings of this terminal kept in a file beside the program (ConfigTerminal.xml), for what is
    /// particular to the machine; with no file, the defaults.
    /// </summary>
    public class ConfigParamArquivo
    {
        /// <summary>Whether receipts are printed on a separate thread.</summary>
        public bool UsaThreadImpressao { get; set; }

        public static ConfigParamArquivo LerArquivoConfigTerminal()
        {
            var arquivo = Path.Combine(Application.StartupPath, "ConfigTerminal.xml");
            if (!File.Exists(arquivo))
                return new ConfigParamArquivo();
            using (var leitor = File.OpenRead(arquivo))
                return (ConfigParamArquivo)new XmlSerializer(typeof(ConfigParamArquivo)).Deserialize(leitor);
        }
    }
}
