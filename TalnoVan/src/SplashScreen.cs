/*
 * Shows a fixed-size choice form with a localisable blurb, three option buttons and a "do not show
 * again" checkbox, and records the user's choice in flags that the caller reads through read-only
 * properties. The constructor builds the controls and then applies the background colour passed
 * in. A caller can seed a Hashtable with the built-in texts through localiseDefault, or pass its
 * own table to localise. localise picks each text from the table, falling back to its default, and
 * then pushes the texts into the controls. The checkbox and button handlers set the flags and, for
 * the buttons, the form's DialogResult.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace TalnoVan {
	public class SplashScreen : System.Windows.Forms.Form {
		private System.Windows.Forms.CheckBox DontShowSplash_checkBox;
		private System.Windows.Forms.GroupBox SplashBlurb_groupBox;
		private System.Windows.Forms.GroupBox SplashOptions_groupBox;
		private System.Windows.Forms.Button SplashSkip_button;
		private System.Windows.Forms.Button SplashInstallLicenseKey_button;
		private System.Windows.Forms.Button SplashReadSettings_button;
		private System.Windows.Forms.Label OptionText_label;
		private System.Windows.Forms.Label Blurb_label;
		/// <summary>
		/// Localised texts, filled by localise and copied into the controls by refreshControls;
		/// they stay null until localise runs.
		/// </summary>
		private string textSplashTitle;
		private string textSplashBlurb;
		private string textDontShowCheck;
		private string textOptionText;
		private string textReadSettingsButton;
		private string textInstallLicenseButton;
		private string textSkipOptionButton;

		/// <summary>
		/// Each key/default pair below names one localisable string: the key is looked up in the
		/// caller's Hashtable, and the default is used when the key is absent.
		/// </summary>
		private static readonly string keySplashScreenTitle = "SplashScreenTitle";
		private static readonly string defaultSplashScreenTitle = "Splash";

		private static readonly string keySplashScreenBlurb = "SplashScreenBlurb";
		private static readonly string defaultSplashScreenBlurb = "blah blah blah";

		private static readonly string keyDontShowAgain = "SplashScreenDontShowAgain";
		private static readonly string defaultDontShowAgain = "Do not show this again";

		private static readonly string keyOptionText = "SplashOptionText";
		private static readonly string defaultOptionText = "What would you like to do?";

		private static readonly string keyReadSettings = "SplashReadSettingsButton";
		private static readonly string defaultReadSettings = "connect to mitevex and read settings";

		private static readonly string keyInstallLicenseKey = "SplashInstallLicenseKeyButton";
		private static readonly string defaultInstallLicenseKey = "install license key";

		private static readonly string keySkipSplash = "SplashSkipButton";
		private static readonly string defaultSkipSplash = "Skip";

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Each colour component must be 0 to 255 or Color.FromArgb throws. The background is set
		/// after InitializeComponent so the designer's settings do not replace it. For example,
		/// (239, 240, 235) gives the same colour as the field initialisers.
		/// </summary>
		public SplashScreen(int red, int green, int blue) {
			bkRed = red;
			bkGreen = green;
			bkBlue = blue;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Color clr = System.Drawing.Color.FromArgb(bkRed, bkGreen, bkBlue);
			this.BackColor = clr;
		}

		/// <summary>
		/// Field initialisers run before the constructor body, so the constructor arguments always
		/// overwrite these values.
		/// </summary>
		int bkRed = 239;
		int bkGreen = 240;
		int bkBlue = 235;
		/// <summary>
		/// Result flags, read through the properties below once the form has closed.
		/// </summary>
		bool skipSplash = false;
		bool connectAndUpload = false;
		bool installLicense = false;


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SplashScreen));
			this.SplashBlurb_groupBox = new System.Windows.Forms.GroupBox();
			this.Blurb_label = new System.Windows.Forms.Label();
			this.SplashOptions_groupBox = new System.Windows.Forms.GroupBox();
			this.OptionText_label = new System.Windows.Forms.Label();
			this.SplashReadSettings_button = new System.Windows.Forms.Button();
			this.SplashInstallLicenseKey_button = new System.Windows.Forms.Button();
			this.SplashSkip_button = new System.Windows.Forms.Button();
			this.DontShowSplash_checkBox = new System.Windows.Forms.CheckBox();
			this.SplashBlurb_groupBox.SuspendLayout();
			this.SplashOptions_groupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// SplashBlurb_groupBox
			// 
			this.SplashBlurb_groupBox.Controls.Add(this.Blurb_label);
			this.SplashBlurb_groupBox.Location = new System.Drawing.Point(8, 8);
			this.SplashBlurb_groupBox.Name = "SplashBlurb_groupBox";
			this.SplashBlurb_groupBox.Size = new System.Drawing.Size(456, 248);
			this.SplashBlurb_groupBox.TabIndex = 0;
			this.SplashBlurb_groupBox.TabStop = false;
			// 
			// Blurb_label
			// 
			this.Blurb_label.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Blurb_label.Location = new System.Drawing.Point(3, 18);
			this.Blurb_label.Name = "Blurb_label";
			this.Blurb_label.Size = new System.Drawing.Size(450, 227);
			this.Blurb_label.TabIndex = 0;
			this.Blurb_label.Text = "Blah, blah, blah";
			// 
			// SplashOptions_groupBox
			// 
			this.SplashOptions_groupBox.Controls.Add(this.OptionText_label);
			this.SplashOptions_groupBox.Controls.Add(this.SplashReadSettings_button);
			this.SplashOptions_groupBox.Controls.Add(this.SplashInstallLicenseKey_button);
			this.SplashOptions_groupBox.Controls.Add(this.SplashSkip_button);
			this.SplashOptions_groupBox.Location = new System.Drawing.Point(8, 256);
			this.SplashOptions_groupBox.Name = "SplashOptions_groupBox";
			this.SplashOptions_groupBox.Size = new System.Drawing.Size(456, 104);
			this.SplashOptions_groupBox.TabIndex = 1;
			this.SplashOptions_groupBox.TabStop = false;
			// 
			// OptionText_label
			// 
			this.OptionText_label.Location = new System.Drawing.Point(16, 16);
			this.OptionText_label.Name = "OptionText_label";
			this.OptionText_label.Size = new System.Drawing.Size(432, 32);
			this.OptionText_label.TabIndex = 4;
			this.OptionText_label.Text = defaultOptionText;
			// 
			// SplashReadSettings_button
			// 
			this.SplashReadSettings_button.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.SplashReadSettings_button.Location = new System.Drawing.Point(8, 48);
			this.SplashReadSettings_button.Name = "SplashReadSettings_button";
			this.SplashReadSettings_button.Size = new System.Drawing.Size(136, 48);
			this.SplashReadSettings_button.TabIndex = 3;
			this.SplashReadSettings_button.Text = "Connect to MITEVEX/APM";
			// 
			// SplashInstallLicenseKey_button
			// 
			this.SplashInstallLicenseKey_button.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.SplashInstallLicenseKey_button.Location = new System.Drawing.Point(184, 48);
			this.SplashInstallLicenseKey_button.Name = "SplashInstallLicenseKey_button";
			this.SplashInstallLicenseKey_button.Size = new System.Drawing.Size(128, 48);
			this.SplashInstallLicenseKey_button.TabIndex = 2;
			this.SplashInstallLicenseKey_button.Text = "Install license";
			// 
			// SplashSkip_button
			// 
			this.SplashSkip_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.SplashSkip_button.Location = new System.Drawing.Point(360, 48);
			this.SplashSkip_button.Name = "SplashSkip_button";
			this.SplashSkip_button.Size = new System.Drawing.Size(88, 48);
			this.SplashSkip_button.TabIndex = 1;
			this.SplashSkip_button.Text = defaultSkipSplash;
			// 
			// DontShowSplash_checkBox
			// 
			this.DontShowSplash_checkBox.Location = new System.Drawing.Point(8, 368);
			this.DontShowSplash_checkBox.Name = "DontShowSplash_checkBox";
			this.DontShowSplash_checkBox.Size = new System.Drawing.Size(184, 24);
			this.DontShowSplash_checkBox.TabIndex = 2;
			this.DontShowSplash_checkBox.Text = defaultDontShowAgain;
			this.DontShowSplash_checkBox.CheckedChanged += new System.EventHandler(this.DontShowSplash_checkBox_CheckedChanged);
			// 
			// SplashScreen
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.ClientSize = new System.Drawing.Size(470, 396);
			this.Controls.Add(this.DontShowSplash_checkBox);
			this.Controls.Add(this.SplashOptions_groupBox);
			this.Controls.Add(this.SplashBlurb_groupBox);
			this.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SplashScreen";
			this.Text = "SplashScreen";
			this.SplashBlurb_groupBox.ResumeLayout(false);
			this.SplashOptions_groupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region internationalisation
		//
		// internationalisation helper routines
		//
		string stringsGetEntry(Hashtable ht, string key, string defaultValue) {
			// A missing key yields defaultValue. A present key is cast to string, so a non-string
			// value throws InvalidCastException and a null value is returned as null.
			string Res = defaultValue; // the default value
			if(ht.ContainsKey(key)) {
				Res = (string)ht[key];
			}
			return Res;
		}

		public void localiseDefault(Hashtable ht) {

			// Hashtable.Add throws ArgumentException if a key already exists, so the table must
			// hold none of these keys yet; calling this twice on the same table fails.
			ht.Add(keySplashScreenTitle, defaultSplashScreenTitle);
			ht.Add(keySplashScreenBlurb, defaultSplashScreenBlurb);

			ht.Add(keyDontShowAgain, defaultDontShowAgain);
			ht.Add(keyOptionText, defaultOptionText);
			ht.Add(keyReadSettings, defaultReadSettings);
			ht.Add(keyInstallLicenseKey, defaultInstallLicenseKey);
			ht.Add(keySkipSplash, defaultSkipSplash);
		}

		public void localise(Hashtable ht) {
			//
			// localise the text based on the hash table provided
			//
			textSplashTitle = stringsGetEntry(ht, keySplashScreenTitle, defaultSplashScreenTitle);
			textSplashBlurb = stringsGetEntry(ht, keySplashScreenBlurb, defaultSplashScreenBlurb);

			textDontShowCheck = stringsGetEntry(ht, keyDontShowAgain, defaultDontShowAgain);
			textOptionText = stringsGetEntry(ht, keyOptionText, defaultOptionText);
			textReadSettingsButton = stringsGetEntry(ht, keyReadSettings, defaultReadSettings);
			textInstallLicenseButton = stringsGetEntry(ht, keyInstallLicenseKey, defaultInstallLicenseKey);
			textSkipOptionButton = stringsGetEntry(ht, keySkipSplash, defaultSkipSplash);


			// Runs last so every text field is set before the controls read it.
			this.refreshControls();
		}

		void setToolTipText(System.Windows.Forms.ToolTip tip, System.Windows.Forms.Control ctrl, string tipText) {
		}

		void refreshControls() {
			this.Text = textSplashTitle;
			Blurb_label.Text = Utils.formatMultiLineText(textSplashBlurb);

			DontShowSplash_checkBox.Text = textDontShowCheck;
			OptionText_label.Text = textOptionText;
			SplashReadSettings_button.Text = textReadSettingsButton;
			SplashInstallLicenseKey_button.Text = textInstallLicenseButton;
			SplashSkip_button.Text = textSkipOptionButton;
		}
		#endregion
		#region properties
		/// <summary>
		/// Browsable(false) hides these read-only results from the designer's property grid.
		/// </summary>
		[Browsable(false)]
		public bool SkipSplash {
			get {
				return skipSplash;
			}
		}
		[Browsable(false)]
		public bool ConnectAndUpload {
			get {
				return connectAndUpload;
			}
		}
		[Browsable(false)]
		public bool InstallLicense {
			get {
				return installLicense;
			}
		}

		#endregion

		#region events


		private void DontShowSplash_checkBox_CheckedChanged(object sender, System.EventArgs e) {
			// Mirrors the checkbox on every change, so SkipSplash reflects its last state when the
			// form closes.
			skipSplash = DontShowSplash_checkBox.Checked;
		}

		private void SplashReadSettings_button_Click(object sender, System.EventArgs e) {
			connectAndUpload = true;
			// Setting DialogResult on a form shown with ShowDialog closes it and returns OK to the
			// caller.
			this.DialogResult = DialogResult.OK;
		}

		private void SplashInstallLicenseKey_button_Click(object sender, System.EventArgs e) {
			// Also returns OK, so a caller tells this outcome apart from the read-settings one
			// only through ConnectAndUpload and InstallLicense.
			installLicense = true;
			this.DialogResult = DialogResult.OK;
		}

		private void SplashSkip_button_Click(object sender, System.EventArgs e) {
		}
		#endregion

	}
}
