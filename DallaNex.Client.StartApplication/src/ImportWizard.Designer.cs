namespace DallaNex.Client.StartApplication.LocalResources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ImportWizard {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ImportWizard() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("DallaNex.Client.StartApplication.LocalResources.ImportWizard", typeof(ImportWizard).Assembly);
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
        
        internal static string _CheckAllRepetitiveTasksButton {
            get {
                return ResourceManager.GetString("_CheckAllRepetitiveTasksButton", resourceCulture);
            }
        }
        
        internal static string _CheckAllTasksButton {
            get {
                return ResourceManager.GetString("_CheckAllTasksButton", resourceCulture);
            }
        }
        
        internal static string _ClickNexLabel01 {
            get {
                return ResourceManager.GetString("_ClickNexLabel01", resourceCulture);
            }
        }
        
        internal static string _ClickNexLabel02 {
            get {
                return ResourceManager.GetString("_ClickNexLabel02", resourceCulture);
            }
        }
        
        internal static string _ClickNexLabel03 {
            get {
                return ResourceManager.GetString("_ClickNexLabel03", resourceCulture);
            }
        }
        
        internal static string _CurrentActionLabel {
            get {
                return ResourceManager.GetString("_CurrentActionLabel", resourceCulture);
            }
        }
        
        internal static string _FileLocationWizardPage_DescriptionText {
            get {
                return ResourceManager.GetString("_FileLocationWizardPage.DescriptionText", resourceCulture);
            }
        }
        
        internal static string _FileLocationWizardPage_Text {
            get {
                return ResourceManager.GetString("_FileLocationWizardPage.Text", resourceCulture);
            }
        }
        
        internal static string _ProgressWizardPage_IntroductionText {
            get {
                return ResourceManager.GetString("_ProgressWizardPage.IntroductionText", resourceCulture);
            }
        }
        
        internal static string _ProgressWizardPage_Text {
            get {
                return ResourceManager.GetString("_ProgressWizardPage.Text", resourceCulture);
            }
        }
        
        internal static string _RepetitiveTaskWizardPage_IntroductionText {
            get {
                return ResourceManager.GetString("_RepetitiveTaskWizardPage.IntroductionText", resourceCulture);
            }
        }
        
        internal static string _RepetitiveTaskWizardPage_Text {
            get {
                return ResourceManager.GetString("_RepetitiveTaskWizardPage.Text", resourceCulture);
            }
        }
        
        internal static string _ResourceManager_ApplyLocalizationTo__FileToProcessLabel__ {
            get {
                return ResourceManager.GetString("_ResourceManager.ApplyLocalizationTo(_FileToProcessLabel);", resourceCulture);
            }
        }
        
        internal static string _SearchFileButton {
            get {
                return ResourceManager.GetString("_SearchFileButton", resourceCulture);
            }
        }
        
        internal static string _TaskListWizardPage_IntroductionText {
            get {
                return ResourceManager.GetString("_TaskListWizardPage.IntroductionText", resourceCulture);
            }
        }
        
        internal static string _TaskListWizardPage_Text {
            get {
                return ResourceManager.GetString("_TaskListWizardPage.Text", resourceCulture);
            }
        }
        
        internal static string _TasksProcessedLabel {
            get {
                return ResourceManager.GetString("_TasksProcessedLabel", resourceCulture);
            }
        }
        
        internal static string _UncheckAllRepetitiveTasksButton {
            get {
                return ResourceManager.GetString("_UncheckAllRepetitiveTasksButton", resourceCulture);
            }
        }
        
        internal static string _UncheckAllTasksButton {
            get {
                return ResourceManager.GetString("_UncheckAllTasksButton", resourceCulture);
            }
        }
        
        internal static string _WelcomeWizardPage_IntroductionText {
            get {
                return ResourceManager.GetString("_WelcomeWizardPage.IntroductionText", resourceCulture);
            }
        }
        
        internal static string _WelcomeWizardPage_ProceedText {
            get {
                return ResourceManager.GetString("_WelcomeWizardPage.ProceedText", resourceCulture);
            }
        }
        
        internal static string _WelcomeWizardPage_Text {
            get {
                return ResourceManager.GetString("_WelcomeWizardPage.Text", resourceCulture);
            }
        }
        
        internal static string completionWizardPage1_FinishText {
            get {
                return ResourceManager.GetString("completionWizardPage1.FinishText", resourceCulture);
            }
        }
        
        internal static string completionWizardPage1_ProceedText {
            get {
                return ResourceManager.GetString("completionWizardPage1.ProceedText", resourceCulture);
            }
        }
        
        internal static string completionWizardPage1_Text {
            get {
                return ResourceManager.GetString("completionWizardPage1.Text", resourceCulture);
            }
        }
        
        internal static string Text {
            get {
                return ResourceManager.GetString("Text", resourceCulture);
            }
        }
    }
}
