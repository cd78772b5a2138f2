/*
 * Presents a fixed-size sign-in dialog that collects a user name, password and server address, and
 * hands the actual sign-in to whatever code subscribes to RaiseLogin. The constructor builds the
 * controls, replaces their resource texts with localized ones and prefills the address from the
 * GeminiURL application setting. Pressing the confirm button, or Enter, starts a waiting splash
 * screen and raises RaiseLogin synchronously. Subscribers can read the entries through
 * GetLoginDTO, check them with the Validate methods and lock fields with the Is…TextEditEnabled
 * setters. Exceptions thrown by subscribers return to the click handler, which stops the splash
 * and shows a message. For known failures it puts focus back on the user name; for any other
 * exception it closes the form.
 */
using System;
using System.Configuration;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DallaNex.Client.Properties;
using log4net;
using NConstruct.Client.Common.Presentation.Exceptions;
using NConstruct.Client.Common.Presentation.Forms;
using NConstruct.Client.Controls.Core.Common.Forms;
using NConstruct.Server.Common.Core.ValueObjects;
using NConstruct.Server.Data.SystemData.Exceptions;
using ApplicationConstants = NConstruct.Client.Common.ApplicationConstants;
using NcResx = NConstruct.Client.Common.NcResx;
using LocalizationManager = NConstruct.Server.Common.Core.Localization.LocalizationManager;
using ANcFactory = NConstruct.Client.Common.ANcFactory;

namespace DallaNex.Client.Controls.Gemini {
  /// <summary>
  /// The main Login Screen form.
  /// </summary>
  public class LoginForm : MsForm {
    /// <summary>
    /// Our private Logger.
    /// </summary>
    private static readonly ILog _Log = LogManager.GetLogger (typeof (LoginForm));

    /// <summary>
    /// Created in the constructor inside the components container, so Dispose releases it along
    /// with the other components that container owns.
    /// </summary>
    private readonly KryptonManager _KryptonManager;

    /// <summary>
    ///   Login button click event.
    /// </summary>
    public event EventHandler RaiseLogin;

    /// <summary>
    /// Initializes a new instance of the <see cref="LoginForm"/> class.
    /// </summary>
    public LoginForm (Image headerImage) {
      // Must run first: every control field used below is created here, so moving the later lines
      // above it would hit null references.
      InitializeComponent ();
      // Runs after InitializeComponent, which both creates the controls written to here and
      // applies their resource texts; this call then overwrites those texts with localized ones.
      LocalizeText ();      
      // Hidden so the dialog shows no status strip.
      _StatusStrip.Visible = false;
      // The header image comes from the caller; a null image leaves the picture box empty.
      _LoginPictureBox.Image = headerImage;
      // Passing components makes the container own the manager. GlobalPaletteMode sets the palette
      // for Krypton controls that use the global mode; the form and the two buttons set their own
      // modes in InitializeComponent.
      _KryptonManager = new KryptonManager (components) {GlobalPaletteMode = PaletteModeManager.Office2007Silver}; 
      // NameValueCollection.Get returns null when the GeminiURL key is absent, so no address is
      // prefilled and the user must type it.
      _UrlTextEdit.Text = ConfigurationManager.AppSettings.Get ("GeminiURL");
    }

    #region Methods

    /// <summary>
    /// Replaces the resource texts with texts from LocalizationManager, looked up by fixed keys or
    /// ApplicationConstants keys; the window caption uses the key LoginForm.
    /// </summary>
    private void LocalizeText () {
      _ConfirmBasicSimpleButton.Text = LocalizationManager.GetLocalizedText ("LoginForm_ConfirmBasicSimpleButton");
      _CancelButton.Text = LocalizationManager.GetLocalizedText ("Cancel");
      _PasswordLabel.Text = LocalizationManager.GetLocalizedText ("LoginForm_PasswordLabel");
      _NameLabel.Text = LocalizationManager.GetLocalizedText ("LoginForm_NameLabel");
      Text = LocalizationManager.GetLocalizedText ("LoginForm");
      _LoginSubTitleLabel.Text = LocalizationManager.GetLocalizedText (ApplicationConstants.LocalizationKeyLoginSubTitle);
      _LoginFooterLabel.Text = LocalizationManager.GetLocalizedText (ApplicationConstants.LocalizationKeyLoginFooter);
    }

    /// <summary>
    /// Handles both a click and Enter, since the form's AcceptButton is this button. The splash
    /// starts before any subscriber runs, so the wait screen covers the whole sign-in; with no
    /// subscriber it is started and then stopped again in finally.
    /// </summary>
    private void OnConfirmBasicSimpleButtonClick (object sender, EventArgs e) {
      try {
        NcSplashScreen.Start (LocalizationManager.GetLocalizedText (NcResx.SplashLoginWaitingText));
        // Subscribers run synchronously on the same thread inside this try, so any exception they
        // throw is handled by the catch blocks below rather than escaping the event.
        if (RaiseLogin != null) {
          RaiseLogin (sender, e);
        }
      }
      catch (ClientApplicationException ex) {
        // Client exceptions are logged at Info level, and their Message is shown unchanged in an
        // info box.
        _Log.Info (ex);
        // Stopped before the message box opens, so the wait screen is gone while the user reads
        // the message; the finally block calls Stop again on every path.
        NcSplashScreen.Stop ();
        ANcFactory.Instance ().CreateInfoMessageBox (ex.Message);
        // Leaves the form open for another attempt, with the user name ready for retyping.
        PostExceptionAction ();
      }
      catch (ServerApplicationException ex) {
        // Server exceptions are not logged. The shown text is the localized text keyed by the
        // exception's runtime type name, then a space, then its Message. For a type named
        // XException with Message "bad", the key "XException" is looked up and its text is
        // followed by " bad".
        string displayMessage = LocalizationManager.GetLocalizedText (ex.GetType ().Name) + " " + ex.Message;
        NcSplashScreen.Stop ();
        ANcFactory.Instance ().CreateInfoMessageBox (displayMessage);
        PostExceptionAction ();
      }
      catch (Exception ex) {        
        // Catches anything not derived from the two types above and must stay last, because the
        // language rejects a general catch placed before a more specific one. The error goes to
        // the detailed message box together with the exception object. Nothing is logged here, and
        // the form closes instead of offering a retry.
        NcSplashScreen.Stop ();
        ANcFactory.Instance ().CreateSuperMessageBox (ex.Message, ex);
        Close ();
      }
      finally {
        // Runs on success and on every failure path, so Stop is called whether the subscribers
        // return normally or throw.
        NcSplashScreen.Stop ();        
      }
    }

    /// <summary>
    /// Called after a handled failure. Focus goes to the user name and its whole text is selected,
    /// so typing replaces it. Activate brings this form back to the foreground after the message
    /// box has closed.
    /// </summary>
    private void PostExceptionAction () {
      _UsernameTextEdit.Focus ();
      _UsernameTextEdit.SelectAll ();
      Activate ();
    }

    /// <summary>
    /// Shows the message.
    /// </summary>
    /// <param name="message">The message.</param>
    public void ShowMessage (string message) {
      // Uses the plain Windows Forms message box with no caption, unlike the ANcFactory boxes used
      // by the click handler.
      MessageBox.Show (message);
    }

    /// <summary>
    /// Has no effect on this form.
    /// </summary>
    /// <param name="isVisible">Ignored.</param>
    public void IsTrustedConnCheckEditVisible (bool isVisible) {
    }

    /// <summary>
    /// Has no effect on this form.
    /// </summary>
    /// <param name="isChecked">Ignored.</param>
    public void IsTrustedConnCheckEditChecked (bool isChecked) {
    }

    /// <summary>
    /// Determines whether [is username text edit enabled] [the specified enabled].
    /// </summary>
    /// <param name="enabled">if set to <c>true</c> [enabled].</param>
    public void IsUsernameTextEditEnabled (bool enabled) {
      // A disabled control cannot take focus, so while this is false the Focus call in
      // PostExceptionAction has no effect on the field.
      _UsernameTextEdit.Enabled = enabled;
    }

    /// <summary>
    /// Determines whether [is password text edit enabled] [the specified enabled].
    /// </summary>
    /// <param name="enabled">if set to <c>true</c> [enabled].</param>
    public void IsPasswordTextEditEnabled (bool enabled) {
      // Works like IsUsernameTextEditEnabled, for the password field; its text is still read by
      // GetLoginDTO while it is disabled.
      _PasswordTextEdit.Enabled = enabled;
    }

    /// <summary>
    /// Gets the login DTO.
    /// </summary>
    /// <returns></returns>
    [SuppressMessage ("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1",
      Justification = "Verified against null already.")]
    public Triplet <string, string, string> GetLoginDTO () {
      // Values are read at call time, so a RaiseLogin subscriber gets whatever is in the fields at
      // that moment; nothing is trimmed or checked here.
      string username = _UsernameTextEdit.Text;
      string password = _PasswordTextEdit.Text;
      string url = _UrlTextEdit.Text;
      
      // The order is user name, password, address. Consumers must read the three items in this
      // order: all are strings, so a swap would go unnoticed at build time.
      return new Triplet <string, string, string> (username, password, url);
    }

    /// <summary>
    /// Validates the username text edit.
    /// </summary>
    /// <returns></returns>
    public bool ValidateUsernameTextEdit () {
      // Returns exactly the result of the control's own Validate call; no further rule is applied
      // here.
      if (!_UsernameTextEdit.Validate ()) {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Validates the password text edit.
    /// </summary>
    /// <returns></returns>
    public bool ValidatePasswordTextEdit () {
      // Same pattern as ValidateUsernameTextEdit, applied to the masked password box.
      if (!_PasswordTextEdit.Validate ()) {
        return false;
      }

      return true;
    }

    #endregion

    #region Control Events

    /// <summary>
    /// Closes without raising RaiseLogin. This button is also the form's CancelButton, so pressing
    /// Escape triggers it too.
    /// </summary>
    private void _CancelButton_Click (object sender, EventArgs e) {
      Close ();
    }

    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    [SuppressMessage ("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0",
      Justification = "InitializeComponent already checks for null.")]
    protected override void Dispose (bool disposing) {
      // The components container owns the KryptonManager and the three text edits that were
      // constructed with it; base.Dispose disposes the child controls held in Controls.
      if (disposing && components != null) {
        components.Dispose ();
      }
      base.Dispose (disposing);
    }

    /// <summary>
    /// Dispose checks this for null, because it stays unassigned if construction fails before
    /// InitializeComponent sets it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private NConstruct.Client.Widgets.Core.NcMaskedTextBox _PasswordTextEdit;
    private NConstruct.Client.Widgets.Core.NcTextEdit _UsernameTextEdit;
    private NConstruct.Client.Widgets.Core.NcLabel _PasswordLabel;
    private NConstruct.Client.Widgets.Core.NcLabel _NameLabel;
    private NConstruct.Client.Widgets.Core.NcLabel _LoginSubTitleLabel;
    private NConstruct.Client.Widgets.Core.NcGradientLabel _LoginFooterLabel;
    /// <summary>
    /// _NcGradientLabel2 to _NcGradientLabel10 take part in no logic; InitializeComponent gives
    /// them only colours and resource layouts.
    /// </summary>
    private NConstruct.Client.Widgets.Core.NcGradientLabel _NcGradientLabel2;
    private NConstruct.Client.Widgets.Core.NcGradientLabel _NcGradientLabel3;
    private NConstruct.Client.Widgets.Core.NcGradientLabel _NcGradientLabel4;
    private NConstruct.Client.Widgets.Core.NcGradientLabel _NcGradientLabel5;
    private NConstruct.Client.Widgets.Core.NcGradientLabel _NcGradientLabel6;
    private NConstruct.Client.Widgets.Core.NcGradientLabel _NcGradientLabel7;
    private NConstruct.Client.Widgets.Core.NcGradientLabel _NcGradientLabel8;
    private NConstruct.Client.Widgets.Core.NcGradientLabel _NcGradientLabel9;
    private NConstruct.Client.Widgets.Core.NcGradientLabel _NcGradientLabel10;
    private PictureBox _LoginPictureBox;
    private ComponentFactory.Krypton.Toolkit.KryptonButton _ConfirmBasicSimpleButton;
    private ComponentFactory.Krypton.Toolkit.KryptonButton _CancelButton;
    private NConstruct.Client.Widgets.Core.NcTextEdit _UrlTextEdit;
    private NConstruct.Client.Widgets.Core.NcLabel ncLabel1;

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    [SuppressMessage ("Microsoft.Design", "CA1502:AvoidExcessiveComplexity",
      Justification = "It is just about one too many but it is auto-generated code.")]
    private void InitializeComponent () {
      // Must exist before the three text edits below, which are constructed with it as their
      // container.
      components = new System.ComponentModel.Container ();
      // Looks up resources stored under the LoginForm type; each ApplyResources call below copies
      // the stored property values for the object with the given name.
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (LoginForm));
      _PasswordTextEdit = new NConstruct.Client.Widgets.Core.NcMaskedTextBox (components);
      _UsernameTextEdit = new NConstruct.Client.Widgets.Core.NcTextEdit (components);
      _PasswordLabel = new NConstruct.Client.Widgets.Core.NcLabel ();
      _NameLabel = new NConstruct.Client.Widgets.Core.NcLabel ();
      _LoginSubTitleLabel = new NConstruct.Client.Widgets.Core.NcLabel ();
      _LoginFooterLabel = new NConstruct.Client.Widgets.Core.NcGradientLabel ();
      _NcGradientLabel2 = new NConstruct.Client.Widgets.Core.NcGradientLabel ();
      _NcGradientLabel3 = new NConstruct.Client.Widgets.Core.NcGradientLabel ();
      _NcGradientLabel4 = new NConstruct.Client.Widgets.Core.NcGradientLabel ();
      _NcGradientLabel5 = new NConstruct.Client.Widgets.Core.NcGradientLabel ();
      _NcGradientLabel6 = new NConstruct.Client.Widgets.Core.NcGradientLabel ();
      _NcGradientLabel7 = new NConstruct.Client.Widgets.Core.NcGradientLabel ();
      _NcGradientLabel8 = new NConstruct.Client.Widgets.Core.NcGradientLabel ();
      _NcGradientLabel9 = new NConstruct.Client.Widgets.Core.NcGradientLabel ();
      _NcGradientLabel10 = new NConstruct.Client.Widgets.Core.NcGradientLabel ();
      _ConfirmBasicSimpleButton = new ComponentFactory.Krypton.Toolkit.KryptonButton ();
      _CancelButton = new ComponentFactory.Krypton.Toolkit.KryptonButton ();
      _UrlTextEdit = new NConstruct.Client.Widgets.Core.NcTextEdit (components);
      ncLabel1 = new NConstruct.Client.Widgets.Core.NcLabel ();
      _LoginPictureBox = new PictureBox ();
      ((System.ComponentModel.ISupportInitialize)(_LoginPictureBox)).BeginInit ();
      // Layout is held off until every control is configured and added; ResumeLayout and
      // PerformLayout at the end then lay them out in a single pass.
      SuspendLayout ();
      // 
      // _PasswordTextEdit
      // 
      _PasswordTextEdit.AccessibleDescription = null;
      _PasswordTextEdit.AccessibleName = null;
      // Applied before the explicit settings below, so those settings override any stored value
      // for the same property.
      resources.ApplyResources (_PasswordTextEdit, "_PasswordTextEdit");
      _PasswordTextEdit.BackgroundImage = null;
      // A null Font makes the control use its parent's font.
      _PasswordTextEdit.Font = null;
      _PasswordTextEdit.IsRequiredField = false;
      _PasswordTextEdit.Name = "_PasswordTextEdit";
      // Keeps prompt and literal characters out of Text, which GetLoginDTO reads as the password.
      _PasswordTextEdit.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
      _PasswordTextEdit.Value = "";
      _PasswordTextEdit.ValueType = null;
      // 
      // _UsernameTextEdit
      // 
      _UsernameTextEdit.AccessibleDescription = null;
      _UsernameTextEdit.AccessibleName = null;
      resources.ApplyResources (_UsernameTextEdit, "_UsernameTextEdit");
      _UsernameTextEdit.BackgroundImage = null;
      _UsernameTextEdit.FieldName = null;
      _UsernameTextEdit.Font = null;
      _UsernameTextEdit.IsRequiredField = false;
      _UsernameTextEdit.Name = "_UsernameTextEdit";
      _UsernameTextEdit.Value = "";
      _UsernameTextEdit.ValueType = null;
      // 
      // _PasswordLabel
      // 
      _PasswordLabel.AccessibleDescription = null;
      _PasswordLabel.AccessibleName = null;
      resources.ApplyResources (_PasswordLabel, "_PasswordLabel");
      _PasswordLabel.BackgroundImage = null;
      _PasswordLabel.Name = "_PasswordLabel";
      // Krypton labels keep their texts in Values; for this label LocalizeText later overwrites
      // the resource text.
      _PasswordLabel.Values.ExtraText = resources.GetString ("_PasswordLabel.Values.ExtraText");
      _PasswordLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject ("_PasswordLabel.Values.ImageTransparentColor")));
      _PasswordLabel.Values.Text = resources.GetString ("_PasswordLabel.Values.Text");
      // 
      // _NameLabel
      // 
      _NameLabel.AccessibleDescription = null;
      _NameLabel.AccessibleName = null;
      resources.ApplyResources (_NameLabel, "_NameLabel");
      _NameLabel.BackgroundImage = null;
      _NameLabel.Name = "_NameLabel";
      _NameLabel.Values.ExtraText = resources.GetString ("_NameLabel.Values.ExtraText");
      _NameLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject ("_NameLabel.Values.ImageTransparentColor")));
      _NameLabel.Values.Text = resources.GetString ("_NameLabel.Values.Text");
      // 
      // _LoginSubTitleLabel
      // 
      _LoginSubTitleLabel.AccessibleDescription = null;
      _LoginSubTitleLabel.AccessibleName = null;
      resources.ApplyResources (_LoginSubTitleLabel, "_LoginSubTitleLabel");
      _LoginSubTitleLabel.BackgroundImage = null;
      _LoginSubTitleLabel.ForeColor = Color.DimGray;
      _LoginSubTitleLabel.Name = "_LoginSubTitleLabel";
      _LoginSubTitleLabel.Values.ExtraText = resources.GetString ("_LoginSubTitleLabel.Values.ExtraText");
      _LoginSubTitleLabel.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject ("_LoginSubTitleLabel.Values.ImageTransparentColor")));
      // Overwritten in the constructor by the text for the ApplicationConstants subtitle key.
      _LoginSubTitleLabel.Values.Text = resources.GetString ("_LoginSubTitleLabel.Values.Text");      
      // 
      // _LoginFooterLabel      
      // 
      _LoginFooterLabel.AccessibleDescription = null;
      _LoginFooterLabel.AccessibleName = null;
      resources.ApplyResources (_LoginFooterLabel, "_LoginFooterLabel");
      _LoginFooterLabel.BackColor = Color.White;
      _LoginFooterLabel.BackColorBegin = Color.WhiteSmoke;
      // A vertical gradient from WhiteSmoke at the top to dark gray (ARGB 64, 64, 64) at the
      // bottom, behind white footer text.
      _LoginFooterLabel.BackColorEnd = Color.FromArgb (64, 64, 64);
      _LoginFooterLabel.ForeColor = Color.White;
      _LoginFooterLabel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
      _LoginFooterLabel.Name = "_LoginFooterLabel";
      // 
      // _NcGradientLabel2
      // 
      _NcGradientLabel2.AccessibleDescription = null;
      _NcGradientLabel2.AccessibleName = null;
      resources.ApplyResources (_NcGradientLabel2, "_NcGradientLabel2");
      // The begin and end colours are both White, so this label paints a solid band; labels 3 to
      // 10 do the same with White, Silver or DimGray.
      _NcGradientLabel2.BackColorBegin = Color.White;
      _NcGradientLabel2.BackColorEnd = Color.White;
      _NcGradientLabel2.ForeColor = Color.White;
      _NcGradientLabel2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
      _NcGradientLabel2.Name = "_NcGradientLabel2";
      // 
      // _NcGradientLabel3
      // 
      _NcGradientLabel3.AccessibleDescription = null;
      _NcGradientLabel3.AccessibleName = null;
      resources.ApplyResources (_NcGradientLabel3, "_NcGradientLabel3");
      _NcGradientLabel3.BackColor = Color.Gray;
      _NcGradientLabel3.BackColorBegin = Color.Silver;
      _NcGradientLabel3.BackColorEnd = Color.Silver;
      _NcGradientLabel3.ForeColor = Color.Gray;
      _NcGradientLabel3.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
      _NcGradientLabel3.Name = "_NcGradientLabel3";
      // 
      // _NcGradientLabel4
      // 
      _NcGradientLabel4.AccessibleDescription = null;
      _NcGradientLabel4.AccessibleName = null;
      resources.ApplyResources (_NcGradientLabel4, "_NcGradientLabel4");
      _NcGradientLabel4.BackColor = Color.Gray;
      _NcGradientLabel4.BackColorBegin = Color.Silver;
      _NcGradientLabel4.BackColorEnd = Color.Silver;
      _NcGradientLabel4.ForeColor = Color.Gray;
      _NcGradientLabel4.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
      _NcGradientLabel4.Name = "_NcGradientLabel4";
      // 
      // _NcGradientLabel5
      // 
      _NcGradientLabel5.AccessibleDescription = null;
      _NcGradientLabel5.AccessibleName = null;
      resources.ApplyResources (_NcGradientLabel5, "_NcGradientLabel5");
      _NcGradientLabel5.BackColorBegin = Color.White;
      _NcGradientLabel5.BackColorEnd = Color.White;
      _NcGradientLabel5.ForeColor = Color.White;
      _NcGradientLabel5.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
      _NcGradientLabel5.Name = "_NcGradientLabel5";
      // 
      // _NcGradientLabel6
      // 
      _NcGradientLabel6.AccessibleDescription = null;
      _NcGradientLabel6.AccessibleName = null;
      resources.ApplyResources (_NcGradientLabel6, "_NcGradientLabel6");
      _NcGradientLabel6.BackColor = Color.Gray;
      _NcGradientLabel6.BackColorBegin = Color.Silver;
      _NcGradientLabel6.BackColorEnd = Color.Silver;
      _NcGradientLabel6.ForeColor = Color.Gray;
      _NcGradientLabel6.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
      _NcGradientLabel6.Name = "_NcGradientLabel6";
      // 
      // _NcGradientLabel7
      // 
      _NcGradientLabel7.AccessibleDescription = null;
      _NcGradientLabel7.AccessibleName = null;
      resources.ApplyResources (_NcGradientLabel7, "_NcGradientLabel7");
      _NcGradientLabel7.BackColorBegin = Color.White;
      _NcGradientLabel7.BackColorEnd = Color.White;
      _NcGradientLabel7.ForeColor = Color.White;
      _NcGradientLabel7.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
      _NcGradientLabel7.Name = "_NcGradientLabel7";
      // 
      // _NcGradientLabel8
      // 
      _NcGradientLabel8.AccessibleDescription = null;
      _NcGradientLabel8.AccessibleName = null;
      resources.ApplyResources (_NcGradientLabel8, "_NcGradientLabel8");
      _NcGradientLabel8.BackColor = Color.Gray;
      _NcGradientLabel8.BackColorBegin = Color.DimGray;
      _NcGradientLabel8.BackColorEnd = Color.DimGray;
      _NcGradientLabel8.ForeColor = Color.Gray;
      _NcGradientLabel8.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
      _NcGradientLabel8.Name = "_NcGradientLabel8";
      // 
      // _NcGradientLabel9
      // 
      _NcGradientLabel9.AccessibleDescription = null;
      _NcGradientLabel9.AccessibleName = null;
      resources.ApplyResources (_NcGradientLabel9, "_NcGradientLabel9");
      _NcGradientLabel9.BackColorBegin = Color.White;
      _NcGradientLabel9.BackColorEnd = Color.White;
      _NcGradientLabel9.ForeColor = Color.White;
      _NcGradientLabel9.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
      _NcGradientLabel9.Name = "_NcGradientLabel9";
      // 
      // _NcGradientLabel10
      // 
      _NcGradientLabel10.AccessibleDescription = null;
      _NcGradientLabel10.AccessibleName = null;
      resources.ApplyResources (_NcGradientLabel10, "_NcGradientLabel10");
      _NcGradientLabel10.BackColorBegin = Color.Silver;
      _NcGradientLabel10.BackColorEnd = Color.Silver;
      _NcGradientLabel10.ForeColor = Color.White;
      _NcGradientLabel10.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
      _NcGradientLabel10.Name = "_NcGradientLabel10";
      // 
      // _ConfirmBasicSimpleButton
      // 
      _ConfirmBasicSimpleButton.AccessibleDescription = null;
      _ConfirmBasicSimpleButton.AccessibleName = null;
      resources.ApplyResources (_ConfirmBasicSimpleButton, "_ConfirmBasicSimpleButton");
      _ConfirmBasicSimpleButton.BackgroundImage = null;
      _ConfirmBasicSimpleButton.Font = null;
      _ConfirmBasicSimpleButton.Name = "_ConfirmBasicSimpleButton";
      // Both buttons set their own palette mode, so they do not follow the global mode set by the
      // KryptonManager in the constructor.
      _ConfirmBasicSimpleButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Black;
      _ConfirmBasicSimpleButton.Values.ExtraText = resources.GetString ("_ConfirmBasicSimpleButton.Values.ExtraText");
      // Resources here is the project's Properties.Resources class, not the resources manager
      // above.
      _ConfirmBasicSimpleButton.Values.Image = Resources.key;
      _ConfirmBasicSimpleButton.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject ("_ConfirmBasicSimpleButton.Values.ImageTransparentColor")));
      _ConfirmBasicSimpleButton.Values.Text = resources.GetString ("_ConfirmBasicSimpleButton.Values.Text");
      // This is the only wiring for the sign-in path; without it, neither clicks nor Enter would
      // raise RaiseLogin.
      _ConfirmBasicSimpleButton.Click += OnConfirmBasicSimpleButtonClick;
      // 
      // _CancelButton
      // 
      _CancelButton.AccessibleDescription = null;
      _CancelButton.AccessibleName = null;
      resources.ApplyResources (_CancelButton, "_CancelButton");
      _CancelButton.BackgroundImage = null;
      // A click also sets the form's DialogResult to Cancel, which a modal caller reads after the
      // form closes.
      _CancelButton.DialogResult = DialogResult.Cancel;
      _CancelButton.Font = null;
      _CancelButton.Name = "_CancelButton";
      _CancelButton.PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2007Black;
      _CancelButton.Values.ExtraText = resources.GetString ("_CancelButton.Values.ExtraText");
      _CancelButton.Values.Image = Resources.cross;
      _CancelButton.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject ("_CancelButton.Values.ImageTransparentColor")));
      _CancelButton.Values.Text = resources.GetString ("_CancelButton.Values.Text");
      _CancelButton.Click += _CancelButton_Click;
      // 
      // _UrlTextEdit
      // 
      _UrlTextEdit.AccessibleDescription = null;
      _UrlTextEdit.AccessibleName = null;
      // The text from resources is replaced in the constructor by the GeminiURL setting.
      resources.ApplyResources (_UrlTextEdit, "_UrlTextEdit");
      _UrlTextEdit.BackgroundImage = null;
      _UrlTextEdit.FieldName = null;
      _UrlTextEdit.Font = null;
      _UrlTextEdit.IsRequiredField = false;
      _UrlTextEdit.Name = "_UrlTextEdit";
      _UrlTextEdit.Value = "";
      _UrlTextEdit.ValueType = null;
      // 
      // ncLabel1
      // 
      ncLabel1.AccessibleDescription = null;
      ncLabel1.AccessibleName = null;
      resources.ApplyResources (ncLabel1, "ncLabel1");
      ncLabel1.BackgroundImage = null;
      ncLabel1.Name = "ncLabel1";
      ncLabel1.Values.ExtraText = resources.GetString ("ncLabel1.Values.ExtraText");
      ncLabel1.Values.ImageTransparentColor = ((System.Drawing.Color)(resources.GetObject ("ncLabel1.Values.ImageTransparentColor")));
      ncLabel1.Values.Text = resources.GetString ("ncLabel1.Values.Text");
      // 
      // _LoginPictureBox
      // 
      _LoginPictureBox.AccessibleDescription = null;
      _LoginPictureBox.AccessibleName = null;
      resources.ApplyResources (_LoginPictureBox, "_LoginPictureBox");
      _LoginPictureBox.BackgroundImage = null;
      _LoginPictureBox.Font = null;
      _LoginPictureBox.ImageLocation = null;
      _LoginPictureBox.Name = "_LoginPictureBox";
      // Kept out of the Tab order.
      _LoginPictureBox.TabStop = false;
      // 
      // LoginForm
      // 
      AcceptButton = _ConfirmBasicSimpleButton;
      AccessibleDescription = null;
      AccessibleName = null;
      resources.ApplyResources (this, "$this");
      // Scaling follows the font, so the layout is scaled to match the font size.
      AutoScaleMode = AutoScaleMode.Font;
      BackgroundImage = null;
      CancelButton = _CancelButton;
      // Add appends to the collection, so ncLabel1 ends up at index 0 and _LoginPictureBox last.
      Controls.Add (ncLabel1);
      Controls.Add (_UrlTextEdit);
      Controls.Add (_CancelButton);
      Controls.Add (_ConfirmBasicSimpleButton);
      Controls.Add (_NcGradientLabel10);
      Controls.Add (_NcGradientLabel8);
      Controls.Add (_NcGradientLabel9);
      Controls.Add (_NcGradientLabel6);
      Controls.Add (_NcGradientLabel7);
      Controls.Add (_NcGradientLabel4);
      Controls.Add (_NcGradientLabel5);
      Controls.Add (_NcGradientLabel3);
      Controls.Add (_NcGradientLabel2);
      Controls.Add (_LoginFooterLabel);
      Controls.Add (_LoginSubTitleLabel);
      Controls.Add (_PasswordTextEdit);
      Controls.Add (_UsernameTextEdit);
      Controls.Add (_PasswordLabel);
      Controls.Add (_NameLabel);
      Controls.Add (_LoginPictureBox);
      Font = null;
      // A fixed dialog border, with no maximize or minimize box and no size grip, keeps the window
      // at its resource size.
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "LoginForm";
      PaletteMode = ComponentFactory.Krypton.Toolkit.PaletteMode.Office2010Silver;
      SizeGripStyle = SizeGripStyle.Hide;
      // Each SetChildIndex call moves a control to index 0, the front of the z-order. Working from
      // the picture box up to ncLabel1 leaves ncLabel1 in front and the picture box behind every
      // other control added here, so the header image cannot cover the fields.
      Controls.SetChildIndex (_LoginPictureBox, 0);
      Controls.SetChildIndex (_NameLabel, 0);
      Controls.SetChildIndex (_PasswordLabel, 0);
      Controls.SetChildIndex (_UsernameTextEdit, 0);
      Controls.SetChildIndex (_PasswordTextEdit, 0);
      Controls.SetChildIndex (_LoginSubTitleLabel, 0);
      Controls.SetChildIndex (_LoginFooterLabel, 0);
      Controls.SetChildIndex (_NcGradientLabel2, 0);
      Controls.SetChildIndex (_NcGradientLabel3, 0);
      Controls.SetChildIndex (_NcGradientLabel5, 0);
      Controls.SetChildIndex (_NcGradientLabel4, 0);
      Controls.SetChildIndex (_NcGradientLabel7, 0);
      Controls.SetChildIndex (_NcGradientLabel6, 0);
      Controls.SetChildIndex (_NcGradientLabel9, 0);
      Controls.SetChildIndex (_NcGradientLabel8, 0);
      Controls.SetChildIndex (_NcGradientLabel10, 0);
      Controls.SetChildIndex (_ConfirmBasicSimpleButton, 0);
      Controls.SetChildIndex (_CancelButton, 0);
      Controls.SetChildIndex (_UrlTextEdit, 0);
      Controls.SetChildIndex (ncLabel1, 0);
      ((System.ComponentModel.ISupportInitialize)(_LoginPictureBox)).EndInit ();
      // Passing false skips an immediate layout; the PerformLayout call right after runs it once,
      // with all controls in place.
      ResumeLayout (false);
      PerformLayout ();
    }

    #endregion
  }
}
