/*
 * Holds the address of the GetTime SOAP service as a read-only application setting, which the
 * JustGetTime client constructor copies into its Url.
 */
namespace WelveRel.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.6.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the one shared instance so that concurrent readers through Default
        /// get locked access.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://203.0.113.20:601/JustGetTime.asmx")]
        public string WelveRel_WebReference_JustGetTime {
            get {
                // Reads the value by key from the application's configuration, falling back to the
                // default value attribute above when the key is absent.
                return ((string)(this["WelveRel_WebReference_JustGetTime"]));
            }
        }
    }
}
