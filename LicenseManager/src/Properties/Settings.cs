using System.Configuration;

namespace LicenseManager.Properties
{
    /// <summary>
    /// The user settings, kept in the user's settings file by Save.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting, DefaultSettingValue("5093")]
        public int PortNumber
        {
            get { return (int)this[nameof(PortNumber)]; }
            set { this[nameof(PortNumber)] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("")]
        public string ServerAddress
        {
            get { return (string)this[nameof(ServerAddress)]; }
            set { this[nameof(ServerAddress)] = value; }
        }

        /// <summary>
        /// The help page beside the program, opened with the shell's default handler.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("Help.html")]
        public string HelpURL
        {
            get { return (string)this[nameof(HelpURL)]; }
            set { this[nameof(HelpURL)] = value; }
        }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool UpgradeRequired
        {
            get { return (bool)this[nameof(UpgradeRequired)]; }
            set { this[nameof(UpgradeRequired)] = value; }
        }
    }
}
