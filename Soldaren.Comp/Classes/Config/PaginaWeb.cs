using System.Configuration;

namespace Soldaren.Comp.Classes.Config
{
    public static class PaginaWeb
    {
        /// <summary>Writes a key of the program's settings (appSettings of its .config file).</summary>
        public static void AlterarChave(string chave, string valor)
        {
            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.AppSettings.Settings.Remove(chave);
            config.AppSettings.Settings.Add(chave, valor);
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("appSettings");
        }
    }
}
