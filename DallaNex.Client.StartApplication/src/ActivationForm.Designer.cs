namespace DallaNex.Client.StartApplication.LocalResources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ActivationForm {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ActivationForm() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DallaNex.Client.StartApplication.LocalResources.ActivationForm", typeof(ActivationForm).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string _ActivateButton {
            get {
                return ResourceManager.GetString("_ActivateButton", resourceCulture);
            }
        }
        
        internal static string _ActivationStatusLabel {
            get {
                return ResourceManager.GetString("_ActivationStatusLabel", resourceCulture);
            }
        }
        
        internal static string _BuyButton {
            get {
                return ResourceManager.GetString("_BuyButton", resourceCulture);
            }
        }
        
        internal static string _DeactivateButton {
            get {
                return ResourceManager.GetString("_DeactivateButton", resourceCulture);
            }
        }
        
        internal static string _Instructions1Label {
            get {
                return ResourceManager.GetString("_Instructions1Label", resourceCulture);
            }
        }
        
        internal static string _Instructions2Label {
            get {
                return ResourceManager.GetString("_Instructions2Label", resourceCulture);
            }
        }
        
        internal static string _Instructions3Label {
            get {
                return ResourceManager.GetString("_Instructions3Label", resourceCulture);
            }
        }
        
        internal static string _Instructions4Label {
            get {
                return ResourceManager.GetString("_Instructions4Label", resourceCulture);
            }
        }
        
        internal static string _InstructionsGroupControl {
            get {
                return ResourceManager.GetString("_InstructionsGroupControl", resourceCulture);
            }
        }
        
        internal static string _LicenseGroupControl {
            get {
                return ResourceManager.GetString("_LicenseGroupControl", resourceCulture);
            }
        }
        
        internal static string _ManualActivateButton {
            get {
                return ResourceManager.GetString("_ManualActivateButton", resourceCulture);
            }
        }
        
        internal static string _SerialNumberLabel {
            get {
                return ResourceManager.GetString("_SerialNumberLabel", resourceCulture);
            }
        }
        
        internal static string _TitleLabel {
            get {
                return ResourceManager.GetString("_TitleLabel", resourceCulture);
            }
        }
        
        internal static string LicenseStatusLabel {
            get {
                return ResourceManager.GetString("LicenseStatusLabel", resourceCulture);
            }
        }
        
        internal static string Text {
            get {
                return ResourceManager.GetString("Text", resourceCulture);
            }
        }
    }
}
