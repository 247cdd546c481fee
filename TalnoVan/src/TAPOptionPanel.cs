/*
 * A WinForms user control that edits three settings (a password, a maximum message count and a
 * session timeout in seconds) and exposes them through properties. Setting a property copies the
 * value into its control. Leaving a control copies the edited value back into a backing field, and
 * the getters return those fields. Max messages must lie in 1..9999: an ErrorProvider icon appears
 * beside the box when it does not, and a flag that isValid() reports records the result. The
 * session timeout is clamped to the up-down control's 1..999 range. Display strings start as
 * built-in defaults and can be replaced from a Hashtable by localise, which then redraws labels,
 * tooltips and any error text being shown.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TalnoVan
{
	/// <summary>
	/// Summary description for TAPOptionPanel.
	/// </summary>
	public class TAPOptionPanel : System.Windows.Forms.UserControl
	{
		#region Localization Strings Keys and Defaults
        //
		private const string keyTapOptions = "groupBoxTAPOptions";
        /// <summary>
        /// Each key is looked up in the Hashtable given to localise. The default beside it is used
        /// when the key is absent, and is also what localiseDefault adds.
        /// </summary>
        private const string defaultTapOptions = "TAP Options";
        //
		private const string keyTapPassword = "TAPOptionPassword";
        private const string defaultTapPassword = "Password";
        //
        private const string keyTapMaxMessages = "TAPOptionsMaxMessages";
        private const string defaultTapMaxMessages = "Max Messages";
        //
        private const string keyTapMaxMessagesInvalid = "tapMaxMessagesInvalid";
        private const string defaultTapMaxMessagesInvalid = "1..9999";
        //
        private const string keyTapSessionTimeout = "TAPOptionSessionTimeout";
        private const string defaultTapSessionTimeout = "Session Timeout";
        //
        private const string keyTapSessionTimeoutSuffix = "TAPOptionSessionTimeoutSuffix";
        private const string defaultTapSessionTimeoutSuffix = "seconds";
        //
        private const string keyTapMaxMessagesTip = "TAPOptionsMaxMessagesTip";
        private const string defaultTapMaxMessagesTip = "Max Messages";
        //
        private const string keyTapSessionTimeoutTip = "TAPOptionSessionTimeoutTip";
        private const string defaultTapSessionTimeoutTip = "Session Timeout";
        //
        private const string keyTapPasswordTip = "TAPOptionPasswordTip";
        private const string defaultTapPasswordTip = "Password";
        //
        private const int TAP_MAXIMUM_MESSAGES = 9999;

        /// <summary>
        /// Starts false and is recomputed when MaxMessages is set and when the max-messages box
        /// loses focus.
        /// </summary>
        private bool maxMessagesIsValid = false;
        private System.Windows.Forms.GroupBox groupBoxTAPOptions;
        private System.Windows.Forms.Label lblTapOptionPassword;
        private System.Windows.Forms.TextBox txtTapOptionMaxMessages;
        private System.Windows.Forms.TextBox txtTapOptionPassword;
        private System.Windows.Forms.Label lblTapOptionMaxMessages;
        /// <summary>
        /// InitializeComponent does not create this; the constructor builds it and adds it to
        /// components, so Dispose releases it along with the tooltip.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProviderOutOfRange;
        private System.Windows.Forms.Label lblTapOptionSessionTimeout;
        private System.Windows.Forms.Label lblTapOptionSessionTimeoutSuffix;
		private System.Windows.Forms.NumericUpDown numericUpDownSessionTimeout;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.ComponentModel.IContainer components;

        /// <summary>
        /// Stays null until Password is set or the password box loses focus.
        /// </summary>
        private string passwordText = null;
		/// <summary>
		/// 0 is outside the valid range. Only the setter and a successful validateMaxMessages
		/// change this.
		/// </summary>
		private int maxMessages = 0;
		private int sessionTimeout = 0;

        // Strings on the control
        private string headingText;
        private string passwordLabelText;
        private string maxMessagesText;
        private string errorMaxMessagesInvalid;
        private string sessionTimeoutText;
        private string sessionTimeoutSuffixText;
        private string maxMessagesTip;
        private string sessionTimeoutTip;
        private string passwordTip;
        #endregion

        #region Construction and initialisation

        public TAPOptionPanel()
		{
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			
			InitializeComponent();
            // Must follow InitializeComponent, because components is created there.
            errorProviderOutOfRange = new ErrorProvider((ContainerControl)this);
            components.Add(errorProviderOutOfRange);
            errorProviderOutOfRange.BlinkRate = 1000;
            // With NeverBlink the icon stays still, so the blink rate above has no visible effect.
            errorProviderOutOfRange.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;

            // These defaults overwrite the resource text that InitializeComponent loaded;
            // refreshControls then writes them onto the controls. The heading here has no padding
            // spaces, unlike the one localise builds.
            headingText                 = defaultTapOptions;
            passwordLabelText           = defaultTapPassword;
            maxMessagesText             = defaultTapMaxMessages;
            errorMaxMessagesInvalid     = defaultTapMaxMessagesInvalid;
            sessionTimeoutText          = defaultTapSessionTimeout;
            sessionTimeoutSuffixText    = defaultTapSessionTimeoutSuffix;
            maxMessagesTip              = defaultTapMaxMessagesTip;
            sessionTimeoutTip           = defaultTapSessionTimeoutTip;
            passwordTip                 = defaultTapPasswordTip;
            maxMessagesIsValid = false;

            refreshControls();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TAPOptionPanel));
      this.groupBoxTAPOptions = new System.Windows.Forms.GroupBox();
      this.lblTapOptionSessionTimeoutSuffix = new System.Windows.Forms.Label();
      this.numericUpDownSessionTimeout = new System.Windows.Forms.NumericUpDown();
      this.lblTapOptionSessionTimeout = new System.Windows.Forms.Label();
      this.lblTapOptionPassword = new System.Windows.Forms.Label();
      this.txtTapOptionMaxMessages = new System.Windows.Forms.TextBox();
      this.txtTapOptionPassword = new System.Windows.Forms.TextBox();
      this.lblTapOptionMaxMessages = new System.Windows.Forms.Label();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.groupBoxTAPOptions.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSessionTimeout)).BeginInit();
      this.SuspendLayout();
      // 
      // groupBoxTAPOptions
      // 
      this.groupBoxTAPOptions.AccessibleDescription = resources.GetString("groupBoxTAPOptions.AccessibleDescription");
      this.groupBoxTAPOptions.AccessibleName = resources.GetString("groupBoxTAPOptions.AccessibleName");
      this.groupBoxTAPOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxTAPOptions.Anchor")));
      this.groupBoxTAPOptions.BackColor = System.Drawing.Color.Transparent;
      this.groupBoxTAPOptions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxTAPOptions.BackgroundImage")));
      this.groupBoxTAPOptions.Controls.Add(this.lblTapOptionSessionTimeoutSuffix);
      this.groupBoxTAPOptions.Controls.Add(this.numericUpDownSessionTimeout);
      this.groupBoxTAPOptions.Controls.Add(this.lblTapOptionSessionTimeout);
      this.groupBoxTAPOptions.Controls.Add(this.lblTapOptionPassword);
      this.groupBoxTAPOptions.Controls.Add(this.txtTapOptionMaxMessages);
      this.groupBoxTAPOptions.Controls.Add(this.txtTapOptionPassword);
      this.groupBoxTAPOptions.Controls.Add(this.lblTapOptionMaxMessages);
      this.groupBoxTAPOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxTAPOptions.Dock")));
      this.groupBoxTAPOptions.Enabled = ((bool)(resources.GetObject("groupBoxTAPOptions.Enabled")));
      this.groupBoxTAPOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.groupBoxTAPOptions.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxTAPOptions.Font")));
      this.groupBoxTAPOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxTAPOptions.ImeMode")));
      this.groupBoxTAPOptions.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxTAPOptions.Location")));
      this.groupBoxTAPOptions.Name = "groupBoxTAPOptions";
      this.groupBoxTAPOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxTAPOptions.RightToLeft")));
      this.groupBoxTAPOptions.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxTAPOptions.Size")));
      this.groupBoxTAPOptions.TabIndex = ((int)(resources.GetObject("groupBoxTAPOptions.TabIndex")));
      this.groupBoxTAPOptions.TabStop = false;
      this.groupBoxTAPOptions.Text = resources.GetString("groupBoxTAPOptions.Text");
      this.toolTip1.SetToolTip(this.groupBoxTAPOptions, resources.GetString("groupBoxTAPOptions.ToolTip"));
      this.groupBoxTAPOptions.Visible = ((bool)(resources.GetObject("groupBoxTAPOptions.Visible")));
      // 
      // lblTapOptionSessionTimeoutSuffix
      // 
      this.lblTapOptionSessionTimeoutSuffix.AccessibleDescription = resources.GetString("lblTapOptionSessionTimeoutSuffix.AccessibleDescription");
      this.lblTapOptionSessionTimeoutSuffix.AccessibleName = resources.GetString("lblTapOptionSessionTimeoutSuffix.AccessibleName");
      this.lblTapOptionSessionTimeoutSuffix.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTapOptionSessionTimeoutSuffix.Anchor")));
      this.lblTapOptionSessionTimeoutSuffix.AutoSize = ((bool)(resources.GetObject("lblTapOptionSessionTimeoutSuffix.AutoSize")));
      this.lblTapOptionSessionTimeoutSuffix.BackColor = System.Drawing.Color.Transparent;
      this.lblTapOptionSessionTimeoutSuffix.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTapOptionSessionTimeoutSuffix.Dock")));
      this.lblTapOptionSessionTimeoutSuffix.Enabled = ((bool)(resources.GetObject("lblTapOptionSessionTimeoutSuffix.Enabled")));
      this.lblTapOptionSessionTimeoutSuffix.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.lblTapOptionSessionTimeoutSuffix.Font = ((System.Drawing.Font)(resources.GetObject("lblTapOptionSessionTimeoutSuffix.Font")));
      this.lblTapOptionSessionTimeoutSuffix.Image = ((System.Drawing.Image)(resources.GetObject("lblTapOptionSessionTimeoutSuffix.Image")));
      this.lblTapOptionSessionTimeoutSuffix.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTapOptionSessionTimeoutSuffix.ImageAlign")));
      this.lblTapOptionSessionTimeoutSuffix.ImageIndex = ((int)(resources.GetObject("lblTapOptionSessionTimeoutSuffix.ImageIndex")));
      this.lblTapOptionSessionTimeoutSuffix.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTapOptionSessionTimeoutSuffix.ImeMode")));
      this.lblTapOptionSessionTimeoutSuffix.Location = ((System.Drawing.Point)(resources.GetObject("lblTapOptionSessionTimeoutSuffix.Location")));
      this.lblTapOptionSessionTimeoutSuffix.Name = "lblTapOptionSessionTimeoutSuffix";
      this.lblTapOptionSessionTimeoutSuffix.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTapOptionSessionTimeoutSuffix.RightToLeft")));
      this.lblTapOptionSessionTimeoutSuffix.Size = ((System.Drawing.Size)(resources.GetObject("lblTapOptionSessionTimeoutSuffix.Size")));
      this.lblTapOptionSessionTimeoutSuffix.TabIndex = ((int)(resources.GetObject("lblTapOptionSessionTimeoutSuffix.TabIndex")));
      this.lblTapOptionSessionTimeoutSuffix.Text = resources.GetString("lblTapOptionSessionTimeoutSuffix.Text");
      this.lblTapOptionSessionTimeoutSuffix.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTapOptionSessionTimeoutSuffix.TextAlign")));
      this.toolTip1.SetToolTip(this.lblTapOptionSessionTimeoutSuffix, resources.GetString("lblTapOptionSessionTimeoutSuffix.ToolTip"));
      this.lblTapOptionSessionTimeoutSuffix.Visible = ((bool)(resources.GetObject("lblTapOptionSessionTimeoutSuffix.Visible")));
      // 
      // numericUpDownSessionTimeout
      // 
      this.numericUpDownSessionTimeout.AccessibleDescription = resources.GetString("numericUpDownSessionTimeout.AccessibleDescription");
      this.numericUpDownSessionTimeout.AccessibleName = resources.GetString("numericUpDownSessionTimeout.AccessibleName");
      this.numericUpDownSessionTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("numericUpDownSessionTimeout.Anchor")));
      this.numericUpDownSessionTimeout.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("numericUpDownSessionTimeout.Dock")));
      this.numericUpDownSessionTimeout.Enabled = ((bool)(resources.GetObject("numericUpDownSessionTimeout.Enabled")));
      this.numericUpDownSessionTimeout.Font = ((System.Drawing.Font)(resources.GetObject("numericUpDownSessionTimeout.Font")));
      this.numericUpDownSessionTimeout.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("numericUpDownSessionTimeout.ImeMode")));
      this.numericUpDownSessionTimeout.Location = ((System.Drawing.Point)(resources.GetObject("numericUpDownSessionTimeout.Location")));
      this.numericUpDownSessionTimeout.Maximum = new decimal(new int[4] {999, 0, 0, 0});
      this.numericUpDownSessionTimeout.Minimum = new decimal(new int[4] {1, 0, 0, 0});
      this.numericUpDownSessionTimeout.Name = "numericUpDownSessionTimeout";
      this.numericUpDownSessionTimeout.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("numericUpDownSessionTimeout.RightToLeft")));
      this.numericUpDownSessionTimeout.Size = ((System.Drawing.Size)(resources.GetObject("numericUpDownSessionTimeout.Size")));
      this.numericUpDownSessionTimeout.TabIndex = ((int)(resources.GetObject("numericUpDownSessionTimeout.TabIndex")));
      this.numericUpDownSessionTimeout.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("numericUpDownSessionTimeout.TextAlign")));
      this.numericUpDownSessionTimeout.ThousandsSeparator = ((bool)(resources.GetObject("numericUpDownSessionTimeout.ThousandsSeparator")));
      this.toolTip1.SetToolTip(this.numericUpDownSessionTimeout, resources.GetString("numericUpDownSessionTimeout.ToolTip"));
      this.numericUpDownSessionTimeout.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("numericUpDownSessionTimeout.UpDownAlign")));
      this.numericUpDownSessionTimeout.Value = new decimal(new int[4] {1, 0, 0, 0});
      this.numericUpDownSessionTimeout.Visible = ((bool)(resources.GetObject("numericUpDownSessionTimeout.Visible")));
      this.numericUpDownSessionTimeout.ValueChanged += new System.EventHandler(this.numericUpDownSessionTimeout_ValueChanged);
      this.numericUpDownSessionTimeout.Leave += new System.EventHandler(this.numericUpDownSessionTimeout_Leave);
      // 
      // lblTapOptionSessionTimeout
      // 
      this.lblTapOptionSessionTimeout.AccessibleDescription = resources.GetString("lblTapOptionSessionTimeout.AccessibleDescription");
      this.lblTapOptionSessionTimeout.AccessibleName = resources.GetString("lblTapOptionSessionTimeout.AccessibleName");
      this.lblTapOptionSessionTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTapOptionSessionTimeout.Anchor")));
      this.lblTapOptionSessionTimeout.AutoSize = ((bool)(resources.GetObject("lblTapOptionSessionTimeout.AutoSize")));
      this.lblTapOptionSessionTimeout.BackColor = System.Drawing.Color.Transparent;
      this.lblTapOptionSessionTimeout.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTapOptionSessionTimeout.Dock")));
      this.lblTapOptionSessionTimeout.Enabled = ((bool)(resources.GetObject("lblTapOptionSessionTimeout.Enabled")));
      this.lblTapOptionSessionTimeout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.lblTapOptionSessionTimeout.Font = ((System.Drawing.Font)(resources.GetObject("lblTapOptionSessionTimeout.Font")));
      this.lblTapOptionSessionTimeout.Image = ((System.Drawing.Image)(resources.GetObject("lblTapOptionSessionTimeout.Image")));
      this.lblTapOptionSessionTimeout.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTapOptionSessionTimeout.ImageAlign")));
      this.lblTapOptionSessionTimeout.ImageIndex = ((int)(resources.GetObject("lblTapOptionSessionTimeout.ImageIndex")));
      this.lblTapOptionSessionTimeout.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTapOptionSessionTimeout.ImeMode")));
      this.lblTapOptionSessionTimeout.Location = ((System.Drawing.Point)(resources.GetObject("lblTapOptionSessionTimeout.Location")));
      this.lblTapOptionSessionTimeout.Name = "lblTapOptionSessionTimeout";
      this.lblTapOptionSessionTimeout.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTapOptionSessionTimeout.RightToLeft")));
      this.lblTapOptionSessionTimeout.Size = ((System.Drawing.Size)(resources.GetObject("lblTapOptionSessionTimeout.Size")));
      this.lblTapOptionSessionTimeout.TabIndex = ((int)(resources.GetObject("lblTapOptionSessionTimeout.TabIndex")));
      this.lblTapOptionSessionTimeout.Text = resources.GetString("lblTapOptionSessionTimeout.Text");
      this.lblTapOptionSessionTimeout.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTapOptionSessionTimeout.TextAlign")));
      this.toolTip1.SetToolTip(this.lblTapOptionSessionTimeout, resources.GetString("lblTapOptionSessionTimeout.ToolTip"));
      this.lblTapOptionSessionTimeout.Visible = ((bool)(resources.GetObject("lblTapOptionSessionTimeout.Visible")));
      // 
      // lblTapOptionPassword
      // 
      this.lblTapOptionPassword.AccessibleDescription = resources.GetString("lblTapOptionPassword.AccessibleDescription");
      this.lblTapOptionPassword.AccessibleName = resources.GetString("lblTapOptionPassword.AccessibleName");
      this.lblTapOptionPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTapOptionPassword.Anchor")));
      this.lblTapOptionPassword.AutoSize = ((bool)(resources.GetObject("lblTapOptionPassword.AutoSize")));
      this.lblTapOptionPassword.BackColor = System.Drawing.Color.Transparent;
      this.lblTapOptionPassword.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTapOptionPassword.Dock")));
      this.lblTapOptionPassword.Enabled = ((bool)(resources.GetObject("lblTapOptionPassword.Enabled")));
      this.lblTapOptionPassword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.lblTapOptionPassword.Font = ((System.Drawing.Font)(resources.GetObject("lblTapOptionPassword.Font")));
      this.lblTapOptionPassword.Image = ((System.Drawing.Image)(resources.GetObject("lblTapOptionPassword.Image")));
      this.lblTapOptionPassword.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTapOptionPassword.ImageAlign")));
      this.lblTapOptionPassword.ImageIndex = ((int)(resources.GetObject("lblTapOptionPassword.ImageIndex")));
      this.lblTapOptionPassword.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTapOptionPassword.ImeMode")));
      this.lblTapOptionPassword.Location = ((System.Drawing.Point)(resources.GetObject("lblTapOptionPassword.Location")));
      this.lblTapOptionPassword.Name = "lblTapOptionPassword";
      this.lblTapOptionPassword.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTapOptionPassword.RightToLeft")));
      this.lblTapOptionPassword.Size = ((System.Drawing.Size)(resources.GetObject("lblTapOptionPassword.Size")));
      this.lblTapOptionPassword.TabIndex = ((int)(resources.GetObject("lblTapOptionPassword.TabIndex")));
      this.lblTapOptionPassword.Text = resources.GetString("lblTapOptionPassword.Text");
      this.lblTapOptionPassword.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTapOptionPassword.TextAlign")));
      this.toolTip1.SetToolTip(this.lblTapOptionPassword, resources.GetString("lblTapOptionPassword.ToolTip"));
      this.lblTapOptionPassword.Visible = ((bool)(resources.GetObject("lblTapOptionPassword.Visible")));
      // 
      // txtTapOptionMaxMessages
      // 
      this.txtTapOptionMaxMessages.AccessibleDescription = resources.GetString("txtTapOptionMaxMessages.AccessibleDescription");
      this.txtTapOptionMaxMessages.AccessibleName = resources.GetString("txtTapOptionMaxMessages.AccessibleName");
      this.txtTapOptionMaxMessages.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtTapOptionMaxMessages.Anchor")));
      this.txtTapOptionMaxMessages.AutoSize = ((bool)(resources.GetObject("txtTapOptionMaxMessages.AutoSize")));
      this.txtTapOptionMaxMessages.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtTapOptionMaxMessages.BackgroundImage")));
      this.txtTapOptionMaxMessages.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtTapOptionMaxMessages.Dock")));
      this.txtTapOptionMaxMessages.Enabled = ((bool)(resources.GetObject("txtTapOptionMaxMessages.Enabled")));
      this.txtTapOptionMaxMessages.Font = ((System.Drawing.Font)(resources.GetObject("txtTapOptionMaxMessages.Font")));
      this.txtTapOptionMaxMessages.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtTapOptionMaxMessages.ImeMode")));
      this.txtTapOptionMaxMessages.Location = ((System.Drawing.Point)(resources.GetObject("txtTapOptionMaxMessages.Location")));
      this.txtTapOptionMaxMessages.MaxLength = ((int)(resources.GetObject("txtTapOptionMaxMessages.MaxLength")));
      this.txtTapOptionMaxMessages.Multiline = ((bool)(resources.GetObject("txtTapOptionMaxMessages.Multiline")));
      this.txtTapOptionMaxMessages.Name = "txtTapOptionMaxMessages";
      this.txtTapOptionMaxMessages.PasswordChar = ((char)(resources.GetObject("txtTapOptionMaxMessages.PasswordChar")));
      this.txtTapOptionMaxMessages.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtTapOptionMaxMessages.RightToLeft")));
      this.txtTapOptionMaxMessages.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtTapOptionMaxMessages.ScrollBars")));
      this.txtTapOptionMaxMessages.Size = ((System.Drawing.Size)(resources.GetObject("txtTapOptionMaxMessages.Size")));
      this.txtTapOptionMaxMessages.TabIndex = ((int)(resources.GetObject("txtTapOptionMaxMessages.TabIndex")));
      this.txtTapOptionMaxMessages.Text = resources.GetString("txtTapOptionMaxMessages.Text");
      this.txtTapOptionMaxMessages.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtTapOptionMaxMessages.TextAlign")));
      this.toolTip1.SetToolTip(this.txtTapOptionMaxMessages, resources.GetString("txtTapOptionMaxMessages.ToolTip"));
      this.txtTapOptionMaxMessages.Visible = ((bool)(resources.GetObject("txtTapOptionMaxMessages.Visible")));
      this.txtTapOptionMaxMessages.WordWrap = ((bool)(resources.GetObject("txtTapOptionMaxMessages.WordWrap")));
      this.txtTapOptionMaxMessages.TextChanged += new System.EventHandler(this.txtTapOptionMaxMessages_TextChanged);
      this.txtTapOptionMaxMessages.Leave += new System.EventHandler(this.txtTapOptionMaxMessages_Leave);
      // 
      // txtTapOptionPassword
      // 
      this.txtTapOptionPassword.AccessibleDescription = resources.GetString("txtTapOptionPassword.AccessibleDescription");
      this.txtTapOptionPassword.AccessibleName = resources.GetString("txtTapOptionPassword.AccessibleName");
      this.txtTapOptionPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtTapOptionPassword.Anchor")));
      this.txtTapOptionPassword.AutoSize = ((bool)(resources.GetObject("txtTapOptionPassword.AutoSize")));
      this.txtTapOptionPassword.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtTapOptionPassword.BackgroundImage")));
      this.txtTapOptionPassword.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtTapOptionPassword.Dock")));
      this.txtTapOptionPassword.Enabled = ((bool)(resources.GetObject("txtTapOptionPassword.Enabled")));
      this.txtTapOptionPassword.Font = ((System.Drawing.Font)(resources.GetObject("txtTapOptionPassword.Font")));
      this.txtTapOptionPassword.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtTapOptionPassword.ImeMode")));
      this.txtTapOptionPassword.Location = ((System.Drawing.Point)(resources.GetObject("txtTapOptionPassword.Location")));
      this.txtTapOptionPassword.MaxLength = ((int)(resources.GetObject("txtTapOptionPassword.MaxLength")));
      this.txtTapOptionPassword.Multiline = ((bool)(resources.GetObject("txtTapOptionPassword.Multiline")));
      this.txtTapOptionPassword.Name = "txtTapOptionPassword";
      this.txtTapOptionPassword.PasswordChar = ((char)(resources.GetObject("txtTapOptionPassword.PasswordChar")));
      this.txtTapOptionPassword.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtTapOptionPassword.RightToLeft")));
      this.txtTapOptionPassword.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtTapOptionPassword.ScrollBars")));
      this.txtTapOptionPassword.Size = ((System.Drawing.Size)(resources.GetObject("txtTapOptionPassword.Size")));
      this.txtTapOptionPassword.TabIndex = ((int)(resources.GetObject("txtTapOptionPassword.TabIndex")));
      this.txtTapOptionPassword.Text = resources.GetString("txtTapOptionPassword.Text");
      this.txtTapOptionPassword.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtTapOptionPassword.TextAlign")));
      this.toolTip1.SetToolTip(this.txtTapOptionPassword, resources.GetString("txtTapOptionPassword.ToolTip"));
      this.txtTapOptionPassword.Visible = ((bool)(resources.GetObject("txtTapOptionPassword.Visible")));
      this.txtTapOptionPassword.WordWrap = ((bool)(resources.GetObject("txtTapOptionPassword.WordWrap")));
      this.txtTapOptionPassword.Leave += new System.EventHandler(this.txtTapOptionPassword_Leave);
      // 
      // lblTapOptionMaxMessages
      // 
      this.lblTapOptionMaxMessages.AccessibleDescription = resources.GetString("lblTapOptionMaxMessages.AccessibleDescription");
      this.lblTapOptionMaxMessages.AccessibleName = resources.GetString("lblTapOptionMaxMessages.AccessibleName");
      this.lblTapOptionMaxMessages.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTapOptionMaxMessages.Anchor")));
      this.lblTapOptionMaxMessages.AutoSize = ((bool)(resources.GetObject("lblTapOptionMaxMessages.AutoSize")));
      this.lblTapOptionMaxMessages.BackColor = System.Drawing.Color.Transparent;
      this.lblTapOptionMaxMessages.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTapOptionMaxMessages.Dock")));
      this.lblTapOptionMaxMessages.Enabled = ((bool)(resources.GetObject("lblTapOptionMaxMessages.Enabled")));
      this.lblTapOptionMaxMessages.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.lblTapOptionMaxMessages.Font = ((System.Drawing.Font)(resources.GetObject("lblTapOptionMaxMessages.Font")));
      this.lblTapOptionMaxMessages.Image = ((System.Drawing.Image)(resources.GetObject("lblTapOptionMaxMessages.Image")));
      this.lblTapOptionMaxMessages.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTapOptionMaxMessages.ImageAlign")));
      this.lblTapOptionMaxMessages.ImageIndex = ((int)(resources.GetObject("lblTapOptionMaxMessages.ImageIndex")));
      this.lblTapOptionMaxMessages.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTapOptionMaxMessages.ImeMode")));
      this.lblTapOptionMaxMessages.Location = ((System.Drawing.Point)(resources.GetObject("lblTapOptionMaxMessages.Location")));
      this.lblTapOptionMaxMessages.Name = "lblTapOptionMaxMessages";
      this.lblTapOptionMaxMessages.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTapOptionMaxMessages.RightToLeft")));
      this.lblTapOptionMaxMessages.Size = ((System.Drawing.Size)(resources.GetObject("lblTapOptionMaxMessages.Size")));
      this.lblTapOptionMaxMessages.TabIndex = ((int)(resources.GetObject("lblTapOptionMaxMessages.TabIndex")));
      this.lblTapOptionMaxMessages.Text = resources.GetString("lblTapOptionMaxMessages.Text");
      this.lblTapOptionMaxMessages.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTapOptionMaxMessages.TextAlign")));
      this.toolTip1.SetToolTip(this.lblTapOptionMaxMessages, resources.GetString("lblTapOptionMaxMessages.ToolTip"));
      this.lblTapOptionMaxMessages.Visible = ((bool)(resources.GetObject("lblTapOptionMaxMessages.Visible")));
      // 
      // TAPOptionPanel
      // 
      this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
      this.AccessibleName = resources.GetString("$this.AccessibleName");
      this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
      this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
      this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
      this.BackColor = System.Drawing.SystemColors.Control;
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      this.Controls.Add(this.groupBoxTAPOptions);
      this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
      this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
      this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
      this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
      this.Name = "TAPOptionPanel";
      this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
      this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
      this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
      this.groupBoxTAPOptions.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSessionTimeout)).EndInit();
      this.ResumeLayout(false);
    }
		#endregion
        #endregion

        #region Localisation
		// stringsGetEntry
		private string stringsGetEntry(Hashtable ht, string key, string defaultValue)
		{
			string retVal = defaultValue;

			// A missing key gives the default, and a key present with a null value gives null. A
			// value of any other type fails the string cast.
			if (ht.ContainsKey(key))
			{
				retVal = (string) ht[key];
			}

			return retVal;
		}

		// Expected Key Strings
		public void localiseDefault(Hashtable ht)
		{
			// Hashtable.Add throws on a duplicate key, so a table that already holds any of these
			// keys, or a second call with the same table, fails partway through.
			ht.Add(keyTapOptions, defaultTapOptions);
			ht.Add(keyTapPassword, defaultTapPassword);
			ht.Add(keyTapMaxMessages, defaultTapMaxMessages);
            ht.Add(keyTapMaxMessagesInvalid, defaultTapMaxMessagesInvalid);
            ht.Add(keyTapSessionTimeout, defaultTapSessionTimeout);
            ht.Add(keyTapSessionTimeoutSuffix, defaultTapSessionTimeoutSuffix);
            ht.Add(keyTapMaxMessagesTip, defaultTapMaxMessagesTip);
            ht.Add(keyTapSessionTimeoutTip, defaultTapSessionTimeoutTip);
            ht.Add(keyTapPasswordTip, defaultTapPasswordTip);
		}

		// localise
		public void localise(Hashtable ht)
		{
            // Pads the heading with one space on each side, e.g. "TAP Options" becomes " TAP
            // Options ".
            headingText                 = " " + stringsGetEntry(ht, keyTapOptions, defaultTapOptions) + " ";
            passwordLabelText           = stringsGetEntry(ht, keyTapPassword, defaultTapPassword);
            maxMessagesText             = stringsGetEntry(ht, keyTapMaxMessages, defaultTapMaxMessages);
            errorMaxMessagesInvalid     = stringsGetEntry(ht, keyTapMaxMessagesInvalid, defaultTapMaxMessagesInvalid);
            sessionTimeoutText          = stringsGetEntry(ht, keyTapSessionTimeout, defaultTapSessionTimeout);
            sessionTimeoutSuffixText    = stringsGetEntry(ht, keyTapSessionTimeoutSuffix, defaultTapSessionTimeoutSuffix);
            maxMessagesTip              = stringsGetEntry(ht, keyTapMaxMessagesTip, defaultTapMaxMessagesTip);
            sessionTimeoutTip           = stringsGetEntry(ht, keyTapSessionTimeoutTip, defaultTapSessionTimeoutTip);
            passwordTip                 = stringsGetEntry(ht, keyTapPasswordTip, defaultTapPasswordTip);
            refreshControls();
		}

        [Browsable(false)]
        public string Password
        {
            get
            {
                return passwordText;
            }

            set
            {
                passwordText = value;                
                // A null value shows as an empty box, while the getter still returns null.
                loadPassword();
            }
        }

        [Browsable(false)]
        public int MaxMessages
        {
            get
            {
                return maxMessages;
            }

            set
            {
                maxMessages = value;                
                // Writes the text box and validates it, so isValid() follows the value set; 0 or
                // a value over 9999 shows the error icon.
                loadMaxMessages();
                maxMessagesIsValid = validateMaxMessages();
            }
        }

        [Browsable(false)]
        public int SessionTimeout
        {
            get
            {
                return sessionTimeout;
            }

            set
            {
                sessionTimeout = value;                
                // The clamp in loadSessionTimeout can change the stored value: setting 0 stores 1,
                // and setting 5000 stores 999.
                loadSessionTimeout();
            }
        }

        // isValid
        public bool isValid()
        {
            // Reflects only the max-messages check. The password and timeout are never validated
            // here.
            return maxMessagesIsValid;
        }
        #endregion

        #region Utils
        // setToolTipText
        private void setToolTipText(ToolTip tip, Control ctrl, string tipText)
        {
            Utils.setToolTipText(tip, ctrl, tipText);
        }

        // refreshControls
        private void refreshControls()
        {
            // headingText
            groupBoxTAPOptions.Text                 = headingText;
            lblTapOptionPassword.Text               = passwordLabelText;
            lblTapOptionMaxMessages.Text            = maxMessagesText;
            lblTapOptionSessionTimeout.Text         = sessionTimeoutText;
            lblTapOptionSessionTimeoutSuffix.Text   = sessionTimeoutSuffixText;
            // GetError returns an empty string when no error is set. So a change of language
            // re-labels an error already shown but never raises one on a box that has not failed.
            if (errorProviderOutOfRange.GetError(txtTapOptionMaxMessages)!="") 
            {
                errorProviderOutOfRange.SetError(txtTapOptionMaxMessages, errorMaxMessagesInvalid);
            }
            
            // tool tips
            setToolTipText( toolTip1,txtTapOptionMaxMessages,                   maxMessagesTip);
            setToolTipText( toolTip1,lblTapOptionMaxMessages,                   maxMessagesTip);
            // The tip goes on the up-down's inner TextBox, found by textBoxFromUpDownControl.
            setToolTipText( toolTip1,textBoxFromUpDownControl(numericUpDownSessionTimeout), sessionTimeoutTip);
            setToolTipText( toolTip1,lblTapOptionSessionTimeout,                sessionTimeoutTip);
            setToolTipText( toolTip1,lblTapOptionSessionTimeoutSuffix,          sessionTimeoutTip);
            setToolTipText( toolTip1,txtTapOptionPassword,                      passwordTip);
            setToolTipText( toolTip1,lblTapOptionPassword,                      passwordTip);
        }


        #endregion

        #region Load/Save

        // loadPassword
        private void loadPassword()
        {
            txtTapOptionPassword.Text = passwordText;
        }

        // loadMaxMessages
		private void loadMaxMessages()
        {
            // Setting Text fires TextChanged, which runs validateMaxMessages, so a value of 0
            // writes "0" and shows the error icon at once.
            txtTapOptionMaxMessages.Text = maxMessages.ToString();
        }

        private void loadSessionTimeout()
        {
            // NumericUpDown.Value throws when assigned outside Minimum..Maximum, hence the clamp
            // first. The assignment also fires ValueChanged, which writes the same number back
            // into sessionTimeout.
            if (sessionTimeout < (int)numericUpDownSessionTimeout.Minimum)
            {
                sessionTimeout = Convert.ToInt32(numericUpDownSessionTimeout.Minimum);
            }
            else if (sessionTimeout > (int)numericUpDownSessionTimeout.Maximum)
            {
                sessionTimeout = Convert.ToInt32(numericUpDownSessionTimeout.Maximum);
            }
            numericUpDownSessionTimeout.Value = sessionTimeout;
        }
        #endregion

        #region Events
        // validateMaxMessages
		private bool validateMaxMessages()
		{
            bool ok = false;

			// Validation
			string txt = txtTapOptionMaxMessages.Text;
			
            try
            {
                // int.Parse throws on empty, non-numeric or overflowing text such as
                // "99999999999", and the catch turns that into false. Surrounding whitespace is
                // accepted.
                int maximumMessages = int.Parse(txt);
                if ((maximumMessages > 0) && (maximumMessages <= TAP_MAXIMUM_MESSAGES))
                {
                    ok = true;
                    // Only a valid entry reaches the field. For example, "42" stores 42 and clears
                    // the icon, while "0" or "10000" parse but fail the range test, leaving the
                    // last good value.
                    maxMessages = maximumMessages;
                    errorProviderOutOfRange.SetError(txtTapOptionMaxMessages, "");
                }
            }
            catch
            {
                ok = false;
            }

			if(!ok)
			{
				// Places the icon to the middle left of the box, 2 pixels away.
				errorProviderOutOfRange.SetIconPadding(txtTapOptionMaxMessages, 2);
				errorProviderOutOfRange.SetIconAlignment(txtTapOptionMaxMessages, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
				errorProviderOutOfRange.SetError(txtTapOptionMaxMessages, errorMaxMessagesInvalid);
			}
			
			return ok;
        }

        // txtTapOptionPassword_Leave
		private void txtTapOptionPassword_Leave(object sender, System.EventArgs e)
		{
			// The password is read only on Leave, so Password returns the earlier text while the
			// box still has focus.
			passwordText = txtTapOptionPassword.Text;
		}

        // txtTapOptionMaxMessages_Leave
        private void txtTapOptionMaxMessages_Leave(object sender, System.EventArgs e)
		{
            maxMessagesIsValid = validateMaxMessages();
		}

        // txtTapOptionMaxMessages_TextChanged
		private void txtTapOptionMaxMessages_TextChanged(object sender, System.EventArgs e)
		{
			string s = txtTapOptionMaxMessages.Text;
			// Blank or space-only text skips the check, so clearing the box to retype shows no
			// error until focus leaves. TrimStart(' ') removes spaces only, not tabs.
			if (s.TrimStart(' ').Length > 0) 
            {
                // The result is ignored here, so maxMessagesIsValid only changes when the field
                // loses focus or MaxMessages is set, even though the icon appears as soon as the
                // text is out of range.
                validateMaxMessages();
            }
		}
        #endregion

        #region Numeric Updown Control Code
        private void numericUpDownSessionTimeout_ValueChanged(object sender, System.EventArgs e)
        {
            // Keeps sessionTimeout in step with the arrows and with any assignment to Value.
            sessionTimeout = Convert.ToInt32(numericUpDownSessionTimeout.Value);
        }

        // textBoxFromUpDownControl
        private TextBox textBoxFromUpDownControl(NumericUpDown ud)
        {
            // Returns the first TextBox child of the up-down, or null if it has none.
            for (int i=0; i<ud.Controls.Count; i++)
            {
                if (ud.Controls[i] is System.Windows.Forms.TextBox)
                {
                    return (ud.Controls[i] as TextBox);
                }
            }
            return null;
        }

        // fixUpDownControl
        private void fixUpDownControl()
        {
            TextBox tb = textBoxFromUpDownControl(numericUpDownSessionTimeout);
            if (tb!=null)
            {
                // Three characters match the 999 maximum set in InitializeComponent.
                tb.MaxLength = 3;
            }
        }
        private void numericUpDownSessionTimeout_Leave(object sender, System.EventArgs e)
        {
            string txt = numericUpDownSessionTimeout.Text;

            try
            {
                // Convert.ToInt32 throws on empty or non-numeric text, and the empty catch leaves
                // both the field and the control unchanged. Math.Abs turns "-5" into 5; then
                // "1500" clamps to 999 and "0" to 1.
                int timeout = Math.Abs(Convert.ToInt32(txt));
                int minimum = Convert.ToInt32(numericUpDownSessionTimeout.Minimum);
                int maximum = Convert.ToInt32(numericUpDownSessionTimeout.Maximum);

                if (timeout > maximum) timeout = maximum;
                if (timeout < minimum) timeout = minimum;

                // Pass value back into class for return        
                sessionTimeout = timeout;

                // Redisplay
                numericUpDownSessionTimeout.Value = timeout;
                // Text is set as well because the typed text can differ from Value, e.g. "-5"
                // while Value is still 5.
                numericUpDownSessionTimeout.Text = timeout.ToString();
            }
            catch {}
        }

		#endregion
    }
}
