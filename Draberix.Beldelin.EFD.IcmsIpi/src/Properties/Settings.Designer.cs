using System.Configuration;

namespace Draberix.Beldelin.EFD.IcmsIpi.Properties
{
    /// <summary>
    /// The user's last choices on the generator's first step.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting, DefaultSettingValue("")]
        public string TipoEscrituracao
        {
            get { return (string)this["TipoEscrituracao"]; }
            set { this["TipoEscrituracao"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string IndicadorAtividade
        {
            get { return (string)this["IndicadorAtividade"]; }
            set { this["IndicadorAtividade"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool GerarDipam
        {
            get { return (bool)this["GerarDipam"]; }
            set { this["GerarDipam"] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string CodDipam
        {
            get { return (string)this["CodDipam"]; }
            set { this["CodDipam"] = value; }
        }
    }
}
