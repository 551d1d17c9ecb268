namespace Pozadi_z_webky.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    public sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ZobrazitTaskbar {
            get {
                return ((bool)(this["ZobrazitTaskbar"]));
            }
            set {
                this["ZobrazitTaskbar"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Minimalizovany {
            get {
                return ((bool)(this["Minimalizovany"]));
            }
            set {
                this["Minimalizovany"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool SpustitPriStartu {
            get {
                return ((bool)(this["SpustitPriStartu"]));
            }
            set {
                this["SpustitPriStartu"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string AktivniKamera {
            get {
                return ((string)(this["AktivniKamera"]));
            }
            set {
                this["AktivniKamera"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int ObnovaNahledu {
            get {
                return ((int)(this["ObnovaNahledu"]));
            }
            set {
                this["ObnovaNahledu"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int ObnovaPozadi {
            get {
                return ((int)(this["ObnovaPozadi"]));
            }
            set {
                this["ObnovaPozadi"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1600x1200")]
        public string RozliseniPozadi {
            get {
                return ((string)(this["RozliseniPozadi"]));
            }
            set {
                this["RozliseniPozadi"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool NacteniNastaveni {
            get {
                return ((bool)(this["NacteniNastaveni"]));
            }
            set {
                this["NacteniNastaveni"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Radar {
            get {
                return ((bool)(this["Radar"]));
            }
            set {
                this["Radar"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Aktualizace {
            get {
                return ((bool)(this["Aktualizace"]));
            }
            set {
                this["Aktualizace"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Vsadit")]
        public string StylPozadi {
            get {
                return ((string)(this["StylPozadi"]));
            }
            set {
                this["StylPozadi"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Lokality")]
        public string RazeniKamer {
            get {
                return ((string)(this["RazeniKamer"]));
            }
            set {
                this["RazeniKamer"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LD")]
        public string PoziceRadaru {
            get {
                return ((string)(this["PoziceRadaru"]));
            }
            set {
                this["PoziceRadaru"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("760")]
        public int vyskaFormu {
            get {
                return ((int)(this["vyskaFormu"]));
            }
            set {
                this["vyskaFormu"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("15")]
        public int StridaniKamer {
            get {
                return ((int)(this["StridaniKamer"]));
            }
            set {
                this["StridaniKamer"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool StridatKamery {
            get {
                return ((bool)(this["StridatKamery"]));
            }
            set {
                this["StridatKamery"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Red")]
        public global::System.Drawing.Color BarvaPopisku {
            get {
                return ((global::System.Drawing.Color)(this["BarvaPopisku"]));
            }
            set {
                this["BarvaPopisku"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("880")]
        public int sirkaFormu {
            get {
                return ((int)(this["sirkaFormu"]));
            }
            set {
                this["sirkaFormu"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double VelikostKamer {
            get {
                return ((double)(this["VelikostKamer"]));
            }
            set {
                this["VelikostKamer"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool rezimKamer {
            get {
                return ((bool)(this["rezimKamer"]));
            }
            set {
                this["rezimKamer"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string adresaProUkladani {
            get {
                return ((string)(this["adresaProUkladani"]));
            }
            set {
                this["adresaProUkladani"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UkladatDoAdresare {
            get {
                return ((bool)(this["UkladatDoAdresare"]));
            }
            set {
                this["UkladatDoAdresare"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Náhodně")]
        public string StylStridani {
            get {
                return ((string)(this["StylStridani"]));
            }
            set {
                this["StylStridani"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Dravimex {
            get {
                return ((bool)(this["Dravimex"]));
            }
            set {
                this["Dravimex"] = value;
            }
        }
    }
}
