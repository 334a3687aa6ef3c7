using System.Configuration;

namespace SAF.Properties
{
    /// <summary>
    /// The program's settings (App.config, applicationSettings): the file menus the main window
    /// shows.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [ApplicationScopedSetting, DefaultSettingValue("True")]
        public bool GeraArquivoNFP_Modelo1 => (bool)this["GeraArquivoNFP_Modelo1"];

        [ApplicationScopedSetting, DefaultSettingValue("True")]
        public bool GeraArquivoNFE => (bool)this["GeraArquivoNFE"];

        [ApplicationScopedSetting, DefaultSettingValue("True")]
        public bool GeraArquivoCAT44 => (bool)this["GeraArquivoCAT44"];

        [ApplicationScopedSetting, DefaultSettingValue("True")]
        public bool GeraArquivoPlanoConta => (bool)this["GeraArquivoPlanoConta"];

        [ApplicationScopedSetting, DefaultSettingValue("True")]
        public bool GeraArquivoSintegra => (bool)this["GeraArquivoSintegra"];

        [ApplicationScopedSetting, DefaultSettingValue("True")]
        public bool GerarArquivoContamatic => (bool)this["GerarArquivoContamatic"];

        [ApplicationScopedSetting, DefaultSettingValue("True")]
        public bool GerarArquivoEFD => (bool)this["GerarArquivoEFD"];
    }
}
