namespace JalteRio.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=192.168.2.190\\SQLExpress;Initial Catalog=EvleTra;Persist S" +
            "ecurity Info=True")]
        public string cnnBusiness {
            get {
                return ((string)(this["cnnBusiness"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Log4Net.config")]
        public string Log4NetConfig {
            get {
                return ((string)(this["Log4NetConfig"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute("Dsn=DITTADB;server=192.168.2.222;service=sqlrodbc;charset=ISO8859-1;quoting=" +
            "0;bulkfetch=1;protocol=A02;password=Yes")]
        public string cnnSara {
            get {
                return ((string)(this["cnnSara"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(@"INSERT INTO _DOCUME_FMT
  SELECT DISTINCT DC2.[DOCFIE], 
    SUBSTRING(
        (
            SELECT CHAR(10) + DC1.DOCRIG  AS [text()]
            FROM [dbo].[_DOCUME] DC1
            WHERE DC1.[DOCFIE] = DC2.[DOCFIE]
            ORDER BY DC1.[DOCFIE],DC1.[DOCSEQ]
            FOR XML PATH ('')
        ), 2, 1000) [DOCDES]
FROM [dbo].[_DOCUME] DC2")]
        public string formatDocume {
            get {
                return ((string)(this["formatDocume"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CNS {
            get {
                return ((bool)(this["CNS"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int ValoreStato {
            get {
                return ((int)(this["ValoreStato"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-3")]
        public int ValoreStatoFINALE {
            get {
                return ((int)(this["ValoreStatoFINALE"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("PRIROVEX")]
        public string CodiceDitta {
            get {
                return ((string)(this["CodiceDitta"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1")]
        public int Controllato {
            get {
                return ((int)(this["Controllato"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.ConnectionString)]
        [global::System.Configuration.DefaultSettingValueAttribute(@"Data Source=BUSINESS\NTS;Initial Catalog=TEST;Persist Security Info=True")]
        public string cnnNTS {
            get {
                return ((string)(this["cnnNTS"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<password>")]
        public string Password {
            get {
                return ((string)(this["Password"]));
            }
        }
    }
}
