/*
 * Exposes four read-only, application-scoped settings through one shared instance reached via
 * Default: the address and port the program connects to or listens on, and a client certificate
 * file with its password. Each getter looks its value up by name in the base class and casts it,
 * and the attribute default applies when the config file has no entry.
 */
namespace PCIPED_HASim.Properties
{
    // Application settings; their values stand in App.config (PCIPED_HASim_Sample.exe.config beside the exe).
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Created once, when the class is first used. Synchronized wraps it so reads from several
        /// threads go through locked access.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// Application-scoped settings have only a getter here, so they are changed by editing the
        /// config file rather than from code.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string IP_Address
        {
            get
            {
                return ((string)(this["IP_Address"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("26000")]
        public int ListeningPort
        {
            get
            {
                return ((int)(this["ListeningPort"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("TLS12ClientCert.pfx")]
        public string TLS12ClientCertFile
        {
            get
            {
                return ((string)(this["TLS12ClientCertFile"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TLS12ClientCertPassword
        {
            get
            {
                return ((string)(this["TLS12ClientCertPassword"]));
            }
        }
    }
}
