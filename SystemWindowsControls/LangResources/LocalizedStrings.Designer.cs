namespace System.Windows.Controls.LangResources {
    /// <summary>
    ///   Třída respektující typ pro vyhledávání přeložených verzí atd.
    /// </summary>
    // Tato třída byla generována automaticky třídou StronglyTypedResourceBuilder
    // pomocí nástroje jako ResGen nebo Visual Studio.
    // Chcete-li přidat nebo odebrat člena, upravte soubor .ResX a pak spusťte ResGen
    // s přepínačem /str nebo obnovte svůj projekt VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class LocalizedStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal LocalizedStrings() {
        }
        
        /// <summary>
        ///   Vrací dostupnou instanci ResourceManager používanou touto třídou.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("System.Windows.Controls.LangResources.LocalizedStrings", typeof(LocalizedStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Přepíše vlastnost CurrentUICulture aktuálního vlákna pro všechna
        ///   vyhledávání prostředků využívající tuto třídu silného typu.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Do you want to remove this row?.
        /// </summary>
        public static string DGBT_qs_remove {
            get {
                return ResourceManager.GetString("DGBT_qs_remove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný and.
        /// </summary>
        public static string DGTB_and {
            get {
                return ResourceManager.GetString("DGTB_and", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Execute was canceled: {0}.
        /// </summary>
        public static string DGTB_msg_canceled {
            get {
                return ResourceManager.GetString("DGTB_msg_canceled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Error is thrown: {0}.
        /// </summary>
        public static string DGTB_msg_error {
            get {
                return ResourceManager.GetString("DGTB_msg_error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Loading...
        /// </summary>
        public static string DGTB_msg_loading {
            get {
                return ResourceManager.GetString("DGTB_msg_loading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Submitting...
        /// </summary>
        public static string DGTB_msg_submitting {
            get {
                return ResourceManager.GetString("DGTB_msg_submitting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Contains.
        /// </summary>
        public static string DGTB_Operator_Contains {
            get {
                return ResourceManager.GetString("DGTB_Operator_Contains", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Ends with.
        /// </summary>
        public static string DGTB_Operator_EndsWith {
            get {
                return ResourceManager.GetString("DGTB_Operator_EndsWith", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Is equal .
        /// </summary>
        public static string DGTB_Operator_IsEqualTo {
            get {
                return ResourceManager.GetString("DGTB_Operator_IsEqualTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Is greater than or equal to.
        /// </summary>
        public static string DGTB_Operator_IsGreaterThanOrEqualTo {
            get {
                return ResourceManager.GetString("DGTB_Operator_IsGreaterThanOrEqualTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Is less than or equal to.
        /// </summary>
        public static string DGTB_Operator_IsLessThanOrEqualTo {
            get {
                return ResourceManager.GetString("DGTB_Operator_IsLessThanOrEqualTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný Starts with.
        /// </summary>
        public static string DGTB_Operator_StartsWith {
            get {
                return ResourceManager.GetString("DGTB_Operator_StartsWith", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Vyhledá lokalizovaný řetězec podobný or.
        /// </summary>
        public static string DGTB_or {
            get {
                return ResourceManager.GetString("DGTB_or", resourceCulture);
            }
        }
    }
}
