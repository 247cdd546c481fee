namespace WelbeTix
{
	partial class frmWelbeTix
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmWelbeTix));
			this.pictureBoxHeading = new System.Windows.Forms.PictureBox();
			this.panelStepConfigOptions = new System.Windows.Forms.Panel();
			this.panelToolBarBottom = new System.Windows.Forms.Panel();
			this.buttonSelectLanguage = new System.Windows.Forms.Button();
			this.buttonSaveToDevice = new System.Windows.Forms.Button();
			this.buttonSaveToFile = new System.Windows.Forms.Button();
			this.buttonLoadFromDevice = new System.Windows.Forms.Button();
			this.buttonLoadFromFile = new System.Windows.Forms.Button();
			this.panelToolbarTop = new System.Windows.Forms.Panel();
			this.buttonNewConfiguration = new System.Windows.Forms.Button();
			this.labelVersion = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.listBoxInputs = new System.Windows.Forms.ListBox();
			this.buttonSerialConfig = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.buttonTransmitterConfig = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonAlarmInputs = new System.Windows.Forms.Button();
			this.buttonLicensing = new System.Windows.Forms.Button();
			this.panelInputAdvanced = new System.Windows.Forms.Panel();
			this.groupBoxMessages = new System.Windows.Forms.GroupBox();
			this.txtThreePressPrefix = new System.Windows.Forms.TextBox();
			this.txtEscalationMessage = new System.Windows.Forms.TextBox();
			this.txtResetPrefix = new System.Windows.Forms.TextBox();
			this.lblThreePressPrefix = new System.Windows.Forms.Label();
			this.lblEscalationMessage = new System.Windows.Forms.Label();
			this.lblResetPrefix = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cbResetLatchedAlarms = new System.Windows.Forms.ComboBox();
			this.cbDisableMessagingInput = new System.Windows.Forms.ComboBox();
			this.lblResetLatchedAlarms = new System.Windows.Forms.Label();
			this.lblDisableMessaging = new System.Windows.Forms.Label();
			this.transmitterOptionPanel = new TalnoVan.TransmitterOptionPanel();
			this.licenseOptionPanel = new TalnoVan.LicenseOptionPanel();
			this.mitevexDeviceCommsPanel = new TalnoVan.MITEVEXDeviceComms();
			this.serialOptionPanel = new TalnoVan.SerialOptionPanel();
			this.inputOptionPanel = new TalnoVan.InputOptionPanel();
			this.panelLanguageSelection = new System.Windows.Forms.Panel();
			this.btnStoreDefaultStrings = new System.Windows.Forms.Button();
			this.listBoxSelectLanguage = new System.Windows.Forms.ListBox();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.fileSystemWatcher1 = new System.IO.FileSystemWatcher();
			this.panelStepConfigOptions.SuspendLayout();
			this.panelToolBarBottom.SuspendLayout();
			this.panelToolbarTop.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panelInputAdvanced.SuspendLayout();
			this.groupBoxMessages.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panelLanguageSelection.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBoxHeading
			// 
			this.pictureBoxHeading.AccessibleDescription = resources.GetString("pictureBoxHeading.AccessibleDescription");
			this.pictureBoxHeading.AccessibleName = resources.GetString("pictureBoxHeading.AccessibleName");
			this.pictureBoxHeading.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBoxHeading.Anchor")));
			this.pictureBoxHeading.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxHeading.BackgroundImage")));
			this.pictureBoxHeading.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBoxHeading.Dock")));
			this.pictureBoxHeading.Enabled = ((bool)(resources.GetObject("pictureBoxHeading.Enabled")));
			this.pictureBoxHeading.Font = ((System.Drawing.Font)(resources.GetObject("pictureBoxHeading.Font")));
			this.pictureBoxHeading.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxHeading.Image")));
			this.pictureBoxHeading.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBoxHeading.ImeMode")));
			this.pictureBoxHeading.Location = ((System.Drawing.Point)(resources.GetObject("pictureBoxHeading.Location")));
			this.pictureBoxHeading.Name = "pictureBoxHeading";
			this.pictureBoxHeading.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBoxHeading.RightToLeft")));
			this.pictureBoxHeading.Size = ((System.Drawing.Size)(resources.GetObject("pictureBoxHeading.Size")));
			this.pictureBoxHeading.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBoxHeading.SizeMode")));
			this.pictureBoxHeading.TabIndex = ((int)(resources.GetObject("pictureBoxHeading.TabIndex")));
			this.pictureBoxHeading.TabStop = false;
			this.pictureBoxHeading.Text = resources.GetString("pictureBoxHeading.Text");
			this.toolTip1.SetToolTip(this.pictureBoxHeading, resources.GetString("pictureBoxHeading.ToolTip"));
			this.pictureBoxHeading.Visible = ((bool)(resources.GetObject("pictureBoxHeading.Visible")));
			// 
			// panelStepConfigOptions
			// 
			this.panelStepConfigOptions.AccessibleDescription = resources.GetString("panelStepConfigOptions.AccessibleDescription");
			this.panelStepConfigOptions.AccessibleName = resources.GetString("panelStepConfigOptions.AccessibleName");
			this.panelStepConfigOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelStepConfigOptions.Anchor")));
			this.panelStepConfigOptions.AutoScroll = ((bool)(resources.GetObject("panelStepConfigOptions.AutoScroll")));
			this.panelStepConfigOptions.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelStepConfigOptions.AutoScrollMargin")));
			this.panelStepConfigOptions.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelStepConfigOptions.AutoScrollMinSize")));
			this.panelStepConfigOptions.BackColor = System.Drawing.Color.Transparent;
			this.panelStepConfigOptions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelStepConfigOptions.BackgroundImage")));
			this.panelStepConfigOptions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelStepConfigOptions.Controls.Add(this.panelToolBarBottom);
			this.panelStepConfigOptions.Controls.Add(this.panelToolbarTop);
			this.panelStepConfigOptions.Controls.Add(this.panel1);
			this.panelStepConfigOptions.Controls.Add(this.panelInputAdvanced);
			this.panelStepConfigOptions.Controls.Add(this.transmitterOptionPanel);
			this.panelStepConfigOptions.Controls.Add(this.licenseOptionPanel);
			this.panelStepConfigOptions.Controls.Add(this.mitevexDeviceCommsPanel);
			this.panelStepConfigOptions.Controls.Add(this.serialOptionPanel);
			this.panelStepConfigOptions.Controls.Add(this.inputOptionPanel);
			this.panelStepConfigOptions.Controls.Add(this.panelLanguageSelection);
			this.panelStepConfigOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelStepConfigOptions.Dock")));
			this.panelStepConfigOptions.Enabled = ((bool)(resources.GetObject("panelStepConfigOptions.Enabled")));
			this.panelStepConfigOptions.Font = ((System.Drawing.Font)(resources.GetObject("panelStepConfigOptions.Font")));
			this.panelStepConfigOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelStepConfigOptions.ImeMode")));
			this.panelStepConfigOptions.Location = ((System.Drawing.Point)(resources.GetObject("panelStepConfigOptions.Location")));
			this.panelStepConfigOptions.Name = "panelStepConfigOptions";
			this.panelStepConfigOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelStepConfigOptions.RightToLeft")));
			this.panelStepConfigOptions.Size = ((System.Drawing.Size)(resources.GetObject("panelStepConfigOptions.Size")));
			this.panelStepConfigOptions.TabIndex = ((int)(resources.GetObject("panelStepConfigOptions.TabIndex")));
			this.panelStepConfigOptions.Text = resources.GetString("panelStepConfigOptions.Text");
			this.toolTip1.SetToolTip(this.panelStepConfigOptions, resources.GetString("panelStepConfigOptions.ToolTip"));
			this.panelStepConfigOptions.Visible = ((bool)(resources.GetObject("panelStepConfigOptions.Visible")));
			// 
			// panelToolBarBottom
			// 
			this.panelToolBarBottom.AccessibleDescription = resources.GetString("panelToolBarBottom.AccessibleDescription");
			this.panelToolBarBottom.AccessibleName = resources.GetString("panelToolBarBottom.AccessibleName");
			this.panelToolBarBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelToolBarBottom.Anchor")));
			this.panelToolBarBottom.AutoScroll = ((bool)(resources.GetObject("panelToolBarBottom.AutoScroll")));
			this.panelToolBarBottom.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelToolBarBottom.AutoScrollMargin")));
			this.panelToolBarBottom.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelToolBarBottom.AutoScrollMinSize")));
			this.panelToolBarBottom.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelToolBarBottom.BackgroundImage")));
			this.panelToolBarBottom.Controls.Add(this.buttonSelectLanguage);
			this.panelToolBarBottom.Controls.Add(this.buttonSaveToDevice);
			this.panelToolBarBottom.Controls.Add(this.buttonSaveToFile);
			this.panelToolBarBottom.Controls.Add(this.buttonLoadFromDevice);
			this.panelToolBarBottom.Controls.Add(this.buttonLoadFromFile);
			this.panelToolBarBottom.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelToolBarBottom.Dock")));
			this.panelToolBarBottom.Enabled = ((bool)(resources.GetObject("panelToolBarBottom.Enabled")));
			this.panelToolBarBottom.Font = ((System.Drawing.Font)(resources.GetObject("panelToolBarBottom.Font")));
			this.panelToolBarBottom.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelToolBarBottom.ImeMode")));
			this.panelToolBarBottom.Location = ((System.Drawing.Point)(resources.GetObject("panelToolBarBottom.Location")));
			this.panelToolBarBottom.Name = "panelToolBarBottom";
			this.panelToolBarBottom.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelToolBarBottom.RightToLeft")));
			this.panelToolBarBottom.Size = ((System.Drawing.Size)(resources.GetObject("panelToolBarBottom.Size")));
			this.panelToolBarBottom.TabIndex = ((int)(resources.GetObject("panelToolBarBottom.TabIndex")));
			this.panelToolBarBottom.Text = resources.GetString("panelToolBarBottom.Text");
			this.toolTip1.SetToolTip(this.panelToolBarBottom, resources.GetString("panelToolBarBottom.ToolTip"));
			this.panelToolBarBottom.Visible = ((bool)(resources.GetObject("panelToolBarBottom.Visible")));
			// 
			// buttonSelectLanguage
			// 
			this.buttonSelectLanguage.AccessibleDescription = resources.GetString("buttonSelectLanguage.AccessibleDescription");
			this.buttonSelectLanguage.AccessibleName = resources.GetString("buttonSelectLanguage.AccessibleName");
			this.buttonSelectLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonSelectLanguage.Anchor")));
			this.buttonSelectLanguage.BackColor = System.Drawing.Color.Transparent;
			this.buttonSelectLanguage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSelectLanguage.BackgroundImage")));
			this.buttonSelectLanguage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonSelectLanguage.Dock")));
			this.buttonSelectLanguage.Enabled = ((bool)(resources.GetObject("buttonSelectLanguage.Enabled")));
			this.buttonSelectLanguage.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonSelectLanguage.FlatStyle")));
			this.buttonSelectLanguage.Font = ((System.Drawing.Font)(resources.GetObject("buttonSelectLanguage.Font")));
			this.buttonSelectLanguage.ForeColor = System.Drawing.Color.White;
			this.buttonSelectLanguage.Image = ((System.Drawing.Image)(resources.GetObject("buttonSelectLanguage.Image")));
			this.buttonSelectLanguage.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonSelectLanguage.ImageAlign")));
			this.buttonSelectLanguage.ImageIndex = ((int)(resources.GetObject("buttonSelectLanguage.ImageIndex")));
			this.buttonSelectLanguage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonSelectLanguage.ImeMode")));
			this.buttonSelectLanguage.Location = ((System.Drawing.Point)(resources.GetObject("buttonSelectLanguage.Location")));
			this.buttonSelectLanguage.Name = "buttonSelectLanguage";
			this.buttonSelectLanguage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonSelectLanguage.RightToLeft")));
			this.buttonSelectLanguage.Size = ((System.Drawing.Size)(resources.GetObject("buttonSelectLanguage.Size")));
			this.buttonSelectLanguage.TabIndex = ((int)(resources.GetObject("buttonSelectLanguage.TabIndex")));
			this.buttonSelectLanguage.Text = resources.GetString("buttonSelectLanguage.Text");
			this.buttonSelectLanguage.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonSelectLanguage.TextAlign")));
			this.toolTip1.SetToolTip(this.buttonSelectLanguage, resources.GetString("buttonSelectLanguage.ToolTip"));
			this.buttonSelectLanguage.Visible = ((bool)(resources.GetObject("buttonSelectLanguage.Visible")));
			this.buttonSelectLanguage.Click += new System.EventHandler(this.buttonSelectLanguage_Click);
			// 
			// buttonSaveToDevice
			// 
			this.buttonSaveToDevice.AccessibleDescription = resources.GetString("buttonSaveToDevice.AccessibleDescription");
			this.buttonSaveToDevice.AccessibleName = resources.GetString("buttonSaveToDevice.AccessibleName");
			this.buttonSaveToDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonSaveToDevice.Anchor")));
			this.buttonSaveToDevice.BackColor = System.Drawing.Color.Transparent;
			this.buttonSaveToDevice.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSaveToDevice.BackgroundImage")));
			this.buttonSaveToDevice.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonSaveToDevice.Dock")));
			this.buttonSaveToDevice.Enabled = ((bool)(resources.GetObject("buttonSaveToDevice.Enabled")));
			this.buttonSaveToDevice.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonSaveToDevice.FlatStyle")));
			this.buttonSaveToDevice.Font = ((System.Drawing.Font)(resources.GetObject("buttonSaveToDevice.Font")));
			this.buttonSaveToDevice.ForeColor = System.Drawing.Color.White;
			this.buttonSaveToDevice.Image = ((System.Drawing.Image)(resources.GetObject("buttonSaveToDevice.Image")));
			this.buttonSaveToDevice.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonSaveToDevice.ImageAlign")));
			this.buttonSaveToDevice.ImageIndex = ((int)(resources.GetObject("buttonSaveToDevice.ImageIndex")));
			this.buttonSaveToDevice.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonSaveToDevice.ImeMode")));
			this.buttonSaveToDevice.Location = ((System.Drawing.Point)(resources.GetObject("buttonSaveToDevice.Location")));
			this.buttonSaveToDevice.Name = "buttonSaveToDevice";
			this.buttonSaveToDevice.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonSaveToDevice.RightToLeft")));
			this.buttonSaveToDevice.Size = ((System.Drawing.Size)(resources.GetObject("buttonSaveToDevice.Size")));
			this.buttonSaveToDevice.TabIndex = ((int)(resources.GetObject("buttonSaveToDevice.TabIndex")));
			this.buttonSaveToDevice.Text = resources.GetString("buttonSaveToDevice.Text");
			this.buttonSaveToDevice.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonSaveToDevice.TextAlign")));
			this.toolTip1.SetToolTip(this.buttonSaveToDevice, resources.GetString("buttonSaveToDevice.ToolTip"));
			this.buttonSaveToDevice.Visible = ((bool)(resources.GetObject("buttonSaveToDevice.Visible")));
			this.buttonSaveToDevice.Click += new System.EventHandler(this.buttonSaveToDevice_Click);
			// 
			// buttonSaveToFile
			// 
			this.buttonSaveToFile.AccessibleDescription = resources.GetString("buttonSaveToFile.AccessibleDescription");
			this.buttonSaveToFile.AccessibleName = resources.GetString("buttonSaveToFile.AccessibleName");
			this.buttonSaveToFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonSaveToFile.Anchor")));
			this.buttonSaveToFile.BackColor = System.Drawing.Color.Transparent;
			this.buttonSaveToFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSaveToFile.BackgroundImage")));
			this.buttonSaveToFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonSaveToFile.Dock")));
			this.buttonSaveToFile.Enabled = ((bool)(resources.GetObject("buttonSaveToFile.Enabled")));
			this.buttonSaveToFile.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonSaveToFile.FlatStyle")));
			this.buttonSaveToFile.Font = ((System.Drawing.Font)(resources.GetObject("buttonSaveToFile.Font")));
			this.buttonSaveToFile.ForeColor = System.Drawing.Color.White;
			this.buttonSaveToFile.Image = ((System.Drawing.Image)(resources.GetObject("buttonSaveToFile.Image")));
			this.buttonSaveToFile.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonSaveToFile.ImageAlign")));
			this.buttonSaveToFile.ImageIndex = ((int)(resources.GetObject("buttonSaveToFile.ImageIndex")));
			this.buttonSaveToFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonSaveToFile.ImeMode")));
			this.buttonSaveToFile.Location = ((System.Drawing.Point)(resources.GetObject("buttonSaveToFile.Location")));
			this.buttonSaveToFile.Name = "buttonSaveToFile";
			this.buttonSaveToFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonSaveToFile.RightToLeft")));
			this.buttonSaveToFile.Size = ((System.Drawing.Size)(resources.GetObject("buttonSaveToFile.Size")));
			this.buttonSaveToFile.TabIndex = ((int)(resources.GetObject("buttonSaveToFile.TabIndex")));
			this.buttonSaveToFile.Text = resources.GetString("buttonSaveToFile.Text");
			this.buttonSaveToFile.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonSaveToFile.TextAlign")));
			this.toolTip1.SetToolTip(this.buttonSaveToFile, resources.GetString("buttonSaveToFile.ToolTip"));
			this.buttonSaveToFile.Visible = ((bool)(resources.GetObject("buttonSaveToFile.Visible")));
			this.buttonSaveToFile.Click += new System.EventHandler(this.buttonSaveToFile_Click);
			// 
			// buttonLoadFromDevice
			// 
			this.buttonLoadFromDevice.AccessibleDescription = resources.GetString("buttonLoadFromDevice.AccessibleDescription");
			this.buttonLoadFromDevice.AccessibleName = resources.GetString("buttonLoadFromDevice.AccessibleName");
			this.buttonLoadFromDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonLoadFromDevice.Anchor")));
			this.buttonLoadFromDevice.BackColor = System.Drawing.Color.Transparent;
			this.buttonLoadFromDevice.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonLoadFromDevice.BackgroundImage")));
			this.buttonLoadFromDevice.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonLoadFromDevice.Dock")));
			this.buttonLoadFromDevice.Enabled = ((bool)(resources.GetObject("buttonLoadFromDevice.Enabled")));
			this.buttonLoadFromDevice.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonLoadFromDevice.FlatStyle")));
			this.buttonLoadFromDevice.Font = ((System.Drawing.Font)(resources.GetObject("buttonLoadFromDevice.Font")));
			this.buttonLoadFromDevice.ForeColor = System.Drawing.Color.White;
			this.buttonLoadFromDevice.Image = ((System.Drawing.Image)(resources.GetObject("buttonLoadFromDevice.Image")));
			this.buttonLoadFromDevice.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonLoadFromDevice.ImageAlign")));
			this.buttonLoadFromDevice.ImageIndex = ((int)(resources.GetObject("buttonLoadFromDevice.ImageIndex")));
			this.buttonLoadFromDevice.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonLoadFromDevice.ImeMode")));
			this.buttonLoadFromDevice.Location = ((System.Drawing.Point)(resources.GetObject("buttonLoadFromDevice.Location")));
			this.buttonLoadFromDevice.Name = "buttonLoadFromDevice";
			this.buttonLoadFromDevice.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonLoadFromDevice.RightToLeft")));
			this.buttonLoadFromDevice.Size = ((System.Drawing.Size)(resources.GetObject("buttonLoadFromDevice.Size")));
			this.buttonLoadFromDevice.TabIndex = ((int)(resources.GetObject("buttonLoadFromDevice.TabIndex")));
			this.buttonLoadFromDevice.Text = resources.GetString("buttonLoadFromDevice.Text");
			this.buttonLoadFromDevice.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonLoadFromDevice.TextAlign")));
			this.toolTip1.SetToolTip(this.buttonLoadFromDevice, resources.GetString("buttonLoadFromDevice.ToolTip"));
			this.buttonLoadFromDevice.Visible = ((bool)(resources.GetObject("buttonLoadFromDevice.Visible")));
			this.buttonLoadFromDevice.Click += new System.EventHandler(this.buttonLoadFromDevice_Click);
			// 
			// buttonLoadFromFile
			// 
			this.buttonLoadFromFile.AccessibleDescription = resources.GetString("buttonLoadFromFile.AccessibleDescription");
			this.buttonLoadFromFile.AccessibleName = resources.GetString("buttonLoadFromFile.AccessibleName");
			this.buttonLoadFromFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonLoadFromFile.Anchor")));
			this.buttonLoadFromFile.BackColor = System.Drawing.Color.Transparent;
			this.buttonLoadFromFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonLoadFromFile.BackgroundImage")));
			this.buttonLoadFromFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonLoadFromFile.Dock")));
			this.buttonLoadFromFile.Enabled = ((bool)(resources.GetObject("buttonLoadFromFile.Enabled")));
			this.buttonLoadFromFile.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonLoadFromFile.FlatStyle")));
			this.buttonLoadFromFile.Font = ((System.Drawing.Font)(resources.GetObject("buttonLoadFromFile.Font")));
			this.buttonLoadFromFile.ForeColor = System.Drawing.Color.White;
			this.buttonLoadFromFile.Image = ((System.Drawing.Image)(resources.GetObject("buttonLoadFromFile.Image")));
			this.buttonLoadFromFile.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonLoadFromFile.ImageAlign")));
			this.buttonLoadFromFile.ImageIndex = ((int)(resources.GetObject("buttonLoadFromFile.ImageIndex")));
			this.buttonLoadFromFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonLoadFromFile.ImeMode")));
			this.buttonLoadFromFile.Location = ((System.Drawing.Point)(resources.GetObject("buttonLoadFromFile.Location")));
			this.buttonLoadFromFile.Name = "buttonLoadFromFile";
			this.buttonLoadFromFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonLoadFromFile.RightToLeft")));
			this.buttonLoadFromFile.Size = ((System.Drawing.Size)(resources.GetObject("buttonLoadFromFile.Size")));
			this.buttonLoadFromFile.TabIndex = ((int)(resources.GetObject("buttonLoadFromFile.TabIndex")));
			this.buttonLoadFromFile.Text = resources.GetString("buttonLoadFromFile.Text");
			this.buttonLoadFromFile.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonLoadFromFile.TextAlign")));
			this.toolTip1.SetToolTip(this.buttonLoadFromFile, resources.GetString("buttonLoadFromFile.ToolTip"));
			this.buttonLoadFromFile.Visible = ((bool)(resources.GetObject("buttonLoadFromFile.Visible")));
			this.buttonLoadFromFile.Click += new System.EventHandler(this.buttonLoadFromFile_Click);
			// 
			// panelToolbarTop
			// 
			this.panelToolbarTop.AccessibleDescription = resources.GetString("panelToolbarTop.AccessibleDescription");
			this.panelToolbarTop.AccessibleName = resources.GetString("panelToolbarTop.AccessibleName");
			this.panelToolbarTop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelToolbarTop.Anchor")));
			this.panelToolbarTop.AutoScroll = ((bool)(resources.GetObject("panelToolbarTop.AutoScroll")));
			this.panelToolbarTop.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelToolbarTop.AutoScrollMargin")));
			this.panelToolbarTop.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelToolbarTop.AutoScrollMinSize")));
			this.panelToolbarTop.BackColor = System.Drawing.Color.Transparent;
			this.panelToolbarTop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelToolbarTop.BackgroundImage")));
			this.panelToolbarTop.Controls.Add(this.buttonNewConfiguration);
			this.panelToolbarTop.Controls.Add(this.labelVersion);
			this.panelToolbarTop.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelToolbarTop.Dock")));
			this.panelToolbarTop.Enabled = ((bool)(resources.GetObject("panelToolbarTop.Enabled")));
			this.panelToolbarTop.Font = ((System.Drawing.Font)(resources.GetObject("panelToolbarTop.Font")));
			this.panelToolbarTop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelToolbarTop.ImeMode")));
			this.panelToolbarTop.Location = ((System.Drawing.Point)(resources.GetObject("panelToolbarTop.Location")));
			this.panelToolbarTop.Name = "panelToolbarTop";
			this.panelToolbarTop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelToolbarTop.RightToLeft")));
			this.panelToolbarTop.Size = ((System.Drawing.Size)(resources.GetObject("panelToolbarTop.Size")));
			this.panelToolbarTop.TabIndex = ((int)(resources.GetObject("panelToolbarTop.TabIndex")));
			this.panelToolbarTop.Text = resources.GetString("panelToolbarTop.Text");
			this.toolTip1.SetToolTip(this.panelToolbarTop, resources.GetString("panelToolbarTop.ToolTip"));
			this.panelToolbarTop.Visible = ((bool)(resources.GetObject("panelToolbarTop.Visible")));
			// 
			// buttonNewConfiguration
			// 
			this.buttonNewConfiguration.AccessibleDescription = resources.GetString("buttonNewConfiguration.AccessibleDescription");
			this.buttonNewConfiguration.AccessibleName = resources.GetString("buttonNewConfiguration.AccessibleName");
			this.buttonNewConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonNewConfiguration.Anchor")));
			this.buttonNewConfiguration.BackColor = System.Drawing.Color.Transparent;
			this.buttonNewConfiguration.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonNewConfiguration.BackgroundImage")));
			this.buttonNewConfiguration.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonNewConfiguration.Dock")));
			this.buttonNewConfiguration.Enabled = ((bool)(resources.GetObject("buttonNewConfiguration.Enabled")));
			this.buttonNewConfiguration.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonNewConfiguration.FlatStyle")));
			this.buttonNewConfiguration.Font = ((System.Drawing.Font)(resources.GetObject("buttonNewConfiguration.Font")));
			this.buttonNewConfiguration.ForeColor = System.Drawing.Color.White;
			this.buttonNewConfiguration.Image = ((System.Drawing.Image)(resources.GetObject("buttonNewConfiguration.Image")));
			this.buttonNewConfiguration.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonNewConfiguration.ImageAlign")));
			this.buttonNewConfiguration.ImageIndex = ((int)(resources.GetObject("buttonNewConfiguration.ImageIndex")));
			this.buttonNewConfiguration.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonNewConfiguration.ImeMode")));
			this.buttonNewConfiguration.Location = ((System.Drawing.Point)(resources.GetObject("buttonNewConfiguration.Location")));
			this.buttonNewConfiguration.Name = "buttonNewConfiguration";
			this.buttonNewConfiguration.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonNewConfiguration.RightToLeft")));
			this.buttonNewConfiguration.Size = ((System.Drawing.Size)(resources.GetObject("buttonNewConfiguration.Size")));
			this.buttonNewConfiguration.TabIndex = ((int)(resources.GetObject("buttonNewConfiguration.TabIndex")));
			this.buttonNewConfiguration.Text = resources.GetString("buttonNewConfiguration.Text");
			this.buttonNewConfiguration.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonNewConfiguration.TextAlign")));
			this.toolTip1.SetToolTip(this.buttonNewConfiguration, resources.GetString("buttonNewConfiguration.ToolTip"));
			this.buttonNewConfiguration.Visible = ((bool)(resources.GetObject("buttonNewConfiguration.Visible")));
			this.buttonNewConfiguration.Click += new System.EventHandler(this.buttonNewConfiguration_Click);
			// 
			// labelVersion
			// 
			this.labelVersion.AccessibleDescription = resources.GetString("labelVersion.AccessibleDescription");
			this.labelVersion.AccessibleName = resources.GetString("labelVersion.AccessibleName");
			this.labelVersion.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("labelVersion.Anchor")));
			this.labelVersion.AutoSize = ((bool)(resources.GetObject("labelVersion.AutoSize")));
			this.labelVersion.BackColor = System.Drawing.Color.Transparent;
			this.labelVersion.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("labelVersion.Dock")));
			this.labelVersion.Enabled = ((bool)(resources.GetObject("labelVersion.Enabled")));
			this.labelVersion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.labelVersion.Font = ((System.Drawing.Font)(resources.GetObject("labelVersion.Font")));
			this.labelVersion.ForeColor = System.Drawing.SystemColors.Window;
			this.labelVersion.Image = ((System.Drawing.Image)(resources.GetObject("labelVersion.Image")));
			this.labelVersion.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelVersion.ImageAlign")));
			this.labelVersion.ImageIndex = ((int)(resources.GetObject("labelVersion.ImageIndex")));
			this.labelVersion.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("labelVersion.ImeMode")));
			this.labelVersion.Location = ((System.Drawing.Point)(resources.GetObject("labelVersion.Location")));
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("labelVersion.RightToLeft")));
			this.labelVersion.Size = ((System.Drawing.Size)(resources.GetObject("labelVersion.Size")));
			this.labelVersion.TabIndex = ((int)(resources.GetObject("labelVersion.TabIndex")));
			this.labelVersion.Text = resources.GetString("labelVersion.Text");
			this.labelVersion.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("labelVersion.TextAlign")));
			this.toolTip1.SetToolTip(this.labelVersion, resources.GetString("labelVersion.ToolTip"));
			this.labelVersion.Visible = ((bool)(resources.GetObject("labelVersion.Visible")));
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = resources.GetString("panel1.AccessibleDescription");
			this.panel1.AccessibleName = resources.GetString("panel1.AccessibleName");
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel1.Anchor")));
			this.panel1.AutoScroll = ((bool)(resources.GetObject("panel1.AutoScroll")));
			this.panel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMargin")));
			this.panel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMinSize")));
			this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.listBoxInputs);
			this.panel1.Controls.Add(this.buttonSerialConfig);
			this.panel1.Controls.Add(this.buttonTransmitterConfig);
			this.panel1.Controls.Add(this.buttonCancel);
			this.panel1.Controls.Add(this.buttonAlarmInputs);
			this.panel1.Controls.Add(this.buttonLicensing);
			this.panel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel1.Dock")));
			this.panel1.Enabled = ((bool)(resources.GetObject("panel1.Enabled")));
			this.panel1.Font = ((System.Drawing.Font)(resources.GetObject("panel1.Font")));
			this.panel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel1.ImeMode")));
			this.panel1.Location = ((System.Drawing.Point)(resources.GetObject("panel1.Location")));
			this.panel1.Name = "panel1";
			this.panel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel1.RightToLeft")));
			this.panel1.Size = ((System.Drawing.Size)(resources.GetObject("panel1.Size")));
			this.panel1.TabIndex = ((int)(resources.GetObject("panel1.TabIndex")));
			this.panel1.Text = resources.GetString("panel1.Text");
			this.toolTip1.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
			this.panel1.Visible = ((bool)(resources.GetObject("panel1.Visible")));
			// 
			// listBoxInputs
			// 
			this.listBoxInputs.AccessibleDescription = resources.GetString("listBoxInputs.AccessibleDescription");
			this.listBoxInputs.AccessibleName = resources.GetString("listBoxInputs.AccessibleName");
			this.listBoxInputs.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("listBoxInputs.Anchor")));
			this.listBoxInputs.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("listBoxInputs.BackgroundImage")));
			this.listBoxInputs.ColumnWidth = ((int)(resources.GetObject("listBoxInputs.ColumnWidth")));
			this.listBoxInputs.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("listBoxInputs.Dock")));
			this.listBoxInputs.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.listBoxInputs.Enabled = ((bool)(resources.GetObject("listBoxInputs.Enabled")));
			this.listBoxInputs.Font = ((System.Drawing.Font)(resources.GetObject("listBoxInputs.Font")));
			this.listBoxInputs.HorizontalExtent = ((int)(resources.GetObject("listBoxInputs.HorizontalExtent")));
			this.listBoxInputs.HorizontalScrollbar = ((bool)(resources.GetObject("listBoxInputs.HorizontalScrollbar")));
			this.listBoxInputs.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("listBoxInputs.ImeMode")));
			this.listBoxInputs.IntegralHeight = ((bool)(resources.GetObject("listBoxInputs.IntegralHeight")));
			this.listBoxInputs.ItemHeight = ((int)(resources.GetObject("listBoxInputs.ItemHeight")));
			this.listBoxInputs.Items.AddRange(new object[] {
            resources.GetString("listBoxInputs.Items"),
            resources.GetString("listBoxInputs.Items1"),
            resources.GetString("listBoxInputs.Items2"),
            resources.GetString("listBoxInputs.Items3"),
            resources.GetString("listBoxInputs.Items4"),
            resources.GetString("listBoxInputs.Items5"),
            resources.GetString("listBoxInputs.Items6"),
            resources.GetString("listBoxInputs.Items7"),
            resources.GetString("listBoxInputs.Items8"),
            resources.GetString("listBoxInputs.Items9"),
            resources.GetString("listBoxInputs.Items10"),
            resources.GetString("listBoxInputs.Items11"),
            resources.GetString("listBoxInputs.Items12"),
            resources.GetString("listBoxInputs.Items13"),
            resources.GetString("listBoxInputs.Items14"),
            resources.GetString("listBoxInputs.Items15"),
            resources.GetString("listBoxInputs.Items16")});
			this.listBoxInputs.Location = ((System.Drawing.Point)(resources.GetObject("listBoxInputs.Location")));
			this.listBoxInputs.Name = "listBoxInputs";
			this.listBoxInputs.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("listBoxInputs.RightToLeft")));
			this.listBoxInputs.ScrollAlwaysVisible = ((bool)(resources.GetObject("listBoxInputs.ScrollAlwaysVisible")));
			this.listBoxInputs.Size = ((System.Drawing.Size)(resources.GetObject("listBoxInputs.Size")));
			this.listBoxInputs.TabIndex = ((int)(resources.GetObject("listBoxInputs.TabIndex")));
			this.toolTip1.SetToolTip(this.listBoxInputs, resources.GetString("listBoxInputs.ToolTip"));
			this.listBoxInputs.Visible = ((bool)(resources.GetObject("listBoxInputs.Visible")));
			this.listBoxInputs.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBoxInputs_MouseDown);
			this.listBoxInputs.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listBoxInputs_MouseUp);
			this.listBoxInputs.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listBoxInputs_MouseMove);
			this.listBoxInputs.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxInputs_DrawItem);
			this.listBoxInputs.SelectedIndexChanged += new System.EventHandler(this.listBoxInputs_SelectedIndexChanged);
			// 
			// buttonSerialConfig
			// 
			this.buttonSerialConfig.AccessibleDescription = resources.GetString("buttonSerialConfig.AccessibleDescription");
			this.buttonSerialConfig.AccessibleName = resources.GetString("buttonSerialConfig.AccessibleName");
			this.buttonSerialConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonSerialConfig.Anchor")));
			this.buttonSerialConfig.BackColor = System.Drawing.SystemColors.Control;
			this.buttonSerialConfig.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSerialConfig.BackgroundImage")));
			this.buttonSerialConfig.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonSerialConfig.Dock")));
			this.buttonSerialConfig.Enabled = ((bool)(resources.GetObject("buttonSerialConfig.Enabled")));
			this.buttonSerialConfig.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonSerialConfig.FlatStyle")));
			this.buttonSerialConfig.Font = ((System.Drawing.Font)(resources.GetObject("buttonSerialConfig.Font")));
			this.buttonSerialConfig.ForeColor = System.Drawing.Color.White;
			this.buttonSerialConfig.Image = ((System.Drawing.Image)(resources.GetObject("buttonSerialConfig.Image")));
			this.buttonSerialConfig.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonSerialConfig.ImageAlign")));
			this.buttonSerialConfig.ImageIndex = ((int)(resources.GetObject("buttonSerialConfig.ImageIndex")));
			this.buttonSerialConfig.ImageList = this.imageList1;
			this.buttonSerialConfig.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonSerialConfig.ImeMode")));
			this.buttonSerialConfig.Location = ((System.Drawing.Point)(resources.GetObject("buttonSerialConfig.Location")));
			this.buttonSerialConfig.Name = "buttonSerialConfig";
			this.buttonSerialConfig.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonSerialConfig.RightToLeft")));
			this.buttonSerialConfig.Size = ((System.Drawing.Size)(resources.GetObject("buttonSerialConfig.Size")));
			this.buttonSerialConfig.TabIndex = ((int)(resources.GetObject("buttonSerialConfig.TabIndex")));
			this.buttonSerialConfig.Text = resources.GetString("buttonSerialConfig.Text");
			this.buttonSerialConfig.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonSerialConfig.TextAlign")));
			this.toolTip1.SetToolTip(this.buttonSerialConfig, resources.GetString("buttonSerialConfig.ToolTip"));
			this.buttonSerialConfig.Visible = ((bool)(resources.GetObject("buttonSerialConfig.Visible")));
			this.buttonSerialConfig.Click += new System.EventHandler(this.buttonSerialConfig_Click);
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList1.ImageSize = ((System.Drawing.Size)(resources.GetObject("imageList1.ImageSize")));
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// buttonTransmitterConfig
			// 
			this.buttonTransmitterConfig.AccessibleDescription = resources.GetString("buttonTransmitterConfig.AccessibleDescription");
			this.buttonTransmitterConfig.AccessibleName = resources.GetString("buttonTransmitterConfig.AccessibleName");
			this.buttonTransmitterConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonTransmitterConfig.Anchor")));
			this.buttonTransmitterConfig.BackColor = System.Drawing.SystemColors.Control;
			this.buttonTransmitterConfig.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonTransmitterConfig.BackgroundImage")));
			this.buttonTransmitterConfig.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonTransmitterConfig.Dock")));
			this.buttonTransmitterConfig.Enabled = ((bool)(resources.GetObject("buttonTransmitterConfig.Enabled")));
			this.buttonTransmitterConfig.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonTransmitterConfig.FlatStyle")));
			this.buttonTransmitterConfig.Font = ((System.Drawing.Font)(resources.GetObject("buttonTransmitterConfig.Font")));
			this.buttonTransmitterConfig.ForeColor = System.Drawing.Color.White;
			this.buttonTransmitterConfig.Image = ((System.Drawing.Image)(resources.GetObject("buttonTransmitterConfig.Image")));
			this.buttonTransmitterConfig.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonTransmitterConfig.ImageAlign")));
			this.buttonTransmitterConfig.ImageIndex = ((int)(resources.GetObject("buttonTransmitterConfig.ImageIndex")));
			this.buttonTransmitterConfig.ImageList = this.imageList1;
			this.buttonTransmitterConfig.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonTransmitterConfig.ImeMode")));
			this.buttonTransmitterConfig.Location = ((System.Drawing.Point)(resources.GetObject("buttonTransmitterConfig.Location")));
			this.buttonTransmitterConfig.Name = "buttonTransmitterConfig";
			this.buttonTransmitterConfig.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonTransmitterConfig.RightToLeft")));
			this.buttonTransmitterConfig.Size = ((System.Drawing.Size)(resources.GetObject("buttonTransmitterConfig.Size")));
			this.buttonTransmitterConfig.TabIndex = ((int)(resources.GetObject("buttonTransmitterConfig.TabIndex")));
			this.buttonTransmitterConfig.Text = resources.GetString("buttonTransmitterConfig.Text");
			this.buttonTransmitterConfig.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonTransmitterConfig.TextAlign")));
			this.toolTip1.SetToolTip(this.buttonTransmitterConfig, resources.GetString("buttonTransmitterConfig.ToolTip"));
			this.buttonTransmitterConfig.Visible = ((bool)(resources.GetObject("buttonTransmitterConfig.Visible")));
			this.buttonTransmitterConfig.Click += new System.EventHandler(this.buttonTransmitterConfig_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.AccessibleDescription = resources.GetString("buttonCancel.AccessibleDescription");
			this.buttonCancel.AccessibleName = resources.GetString("buttonCancel.AccessibleName");
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonCancel.Anchor")));
			this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
			this.buttonCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonCancel.BackgroundImage")));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonCancel.Dock")));
			this.buttonCancel.Enabled = ((bool)(resources.GetObject("buttonCancel.Enabled")));
			this.buttonCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonCancel.FlatStyle")));
			this.buttonCancel.Font = ((System.Drawing.Font)(resources.GetObject("buttonCancel.Font")));
			this.buttonCancel.ForeColor = System.Drawing.Color.White;
			this.buttonCancel.Image = ((System.Drawing.Image)(resources.GetObject("buttonCancel.Image")));
			this.buttonCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonCancel.ImageAlign")));
			this.buttonCancel.ImageIndex = ((int)(resources.GetObject("buttonCancel.ImageIndex")));
			this.buttonCancel.ImageList = this.imageList1;
			this.buttonCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonCancel.ImeMode")));
			this.buttonCancel.Location = ((System.Drawing.Point)(resources.GetObject("buttonCancel.Location")));
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonCancel.RightToLeft")));
			this.buttonCancel.Size = ((System.Drawing.Size)(resources.GetObject("buttonCancel.Size")));
			this.buttonCancel.TabIndex = ((int)(resources.GetObject("buttonCancel.TabIndex")));
			this.buttonCancel.Text = resources.GetString("buttonCancel.Text");
			this.buttonCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonCancel.TextAlign")));
			this.toolTip1.SetToolTip(this.buttonCancel, resources.GetString("buttonCancel.ToolTip"));
			this.buttonCancel.Visible = ((bool)(resources.GetObject("buttonCancel.Visible")));
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonAlarmInputs
			// 
			this.buttonAlarmInputs.AccessibleDescription = resources.GetString("buttonAlarmInputs.AccessibleDescription");
			this.buttonAlarmInputs.AccessibleName = resources.GetString("buttonAlarmInputs.AccessibleName");
			this.buttonAlarmInputs.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonAlarmInputs.Anchor")));
			this.buttonAlarmInputs.BackColor = System.Drawing.SystemColors.Control;
			this.buttonAlarmInputs.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonAlarmInputs.BackgroundImage")));
			this.buttonAlarmInputs.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonAlarmInputs.Dock")));
			this.buttonAlarmInputs.Enabled = ((bool)(resources.GetObject("buttonAlarmInputs.Enabled")));
			this.buttonAlarmInputs.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonAlarmInputs.FlatStyle")));
			this.buttonAlarmInputs.Font = ((System.Drawing.Font)(resources.GetObject("buttonAlarmInputs.Font")));
			this.buttonAlarmInputs.ForeColor = System.Drawing.Color.White;
			this.buttonAlarmInputs.Image = ((System.Drawing.Image)(resources.GetObject("buttonAlarmInputs.Image")));
			this.buttonAlarmInputs.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonAlarmInputs.ImageAlign")));
			this.buttonAlarmInputs.ImageIndex = ((int)(resources.GetObject("buttonAlarmInputs.ImageIndex")));
			this.buttonAlarmInputs.ImageList = this.imageList1;
			this.buttonAlarmInputs.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonAlarmInputs.ImeMode")));
			this.buttonAlarmInputs.Location = ((System.Drawing.Point)(resources.GetObject("buttonAlarmInputs.Location")));
			this.buttonAlarmInputs.Name = "buttonAlarmInputs";
			this.buttonAlarmInputs.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonAlarmInputs.RightToLeft")));
			this.buttonAlarmInputs.Size = ((System.Drawing.Size)(resources.GetObject("buttonAlarmInputs.Size")));
			this.buttonAlarmInputs.TabIndex = ((int)(resources.GetObject("buttonAlarmInputs.TabIndex")));
			this.buttonAlarmInputs.Text = resources.GetString("buttonAlarmInputs.Text");
			this.buttonAlarmInputs.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonAlarmInputs.TextAlign")));
			this.toolTip1.SetToolTip(this.buttonAlarmInputs, resources.GetString("buttonAlarmInputs.ToolTip"));
			this.buttonAlarmInputs.Visible = ((bool)(resources.GetObject("buttonAlarmInputs.Visible")));
			this.buttonAlarmInputs.Click += new System.EventHandler(this.buttonAlarmInputs_Click);
			// 
			// buttonLicensing
			// 
			this.buttonLicensing.AccessibleDescription = resources.GetString("buttonLicensing.AccessibleDescription");
			this.buttonLicensing.AccessibleName = resources.GetString("buttonLicensing.AccessibleName");
			this.buttonLicensing.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("buttonLicensing.Anchor")));
			this.buttonLicensing.BackColor = System.Drawing.SystemColors.Control;
			this.buttonLicensing.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonLicensing.BackgroundImage")));
			this.buttonLicensing.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("buttonLicensing.Dock")));
			this.buttonLicensing.Enabled = ((bool)(resources.GetObject("buttonLicensing.Enabled")));
			this.buttonLicensing.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("buttonLicensing.FlatStyle")));
			this.buttonLicensing.Font = ((System.Drawing.Font)(resources.GetObject("buttonLicensing.Font")));
			this.buttonLicensing.ForeColor = System.Drawing.Color.White;
			this.buttonLicensing.Image = ((System.Drawing.Image)(resources.GetObject("buttonLicensing.Image")));
			this.buttonLicensing.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonLicensing.ImageAlign")));
			this.buttonLicensing.ImageIndex = ((int)(resources.GetObject("buttonLicensing.ImageIndex")));
			this.buttonLicensing.ImageList = this.imageList1;
			this.buttonLicensing.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("buttonLicensing.ImeMode")));
			this.buttonLicensing.Location = ((System.Drawing.Point)(resources.GetObject("buttonLicensing.Location")));
			this.buttonLicensing.Name = "buttonLicensing";
			this.buttonLicensing.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("buttonLicensing.RightToLeft")));
			this.buttonLicensing.Size = ((System.Drawing.Size)(resources.GetObject("buttonLicensing.Size")));
			this.buttonLicensing.TabIndex = ((int)(resources.GetObject("buttonLicensing.TabIndex")));
			this.buttonLicensing.Text = resources.GetString("buttonLicensing.Text");
			this.buttonLicensing.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("buttonLicensing.TextAlign")));
			this.toolTip1.SetToolTip(this.buttonLicensing, resources.GetString("buttonLicensing.ToolTip"));
			this.buttonLicensing.Visible = ((bool)(resources.GetObject("buttonLicensing.Visible")));
			this.buttonLicensing.Click += new System.EventHandler(this.buttonLicensing_Click);
			// 
			// panelInputAdvanced
			// 
			this.panelInputAdvanced.AccessibleDescription = resources.GetString("panelInputAdvanced.AccessibleDescription");
			this.panelInputAdvanced.AccessibleName = resources.GetString("panelInputAdvanced.AccessibleName");
			this.panelInputAdvanced.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelInputAdvanced.Anchor")));
			this.panelInputAdvanced.AutoScroll = ((bool)(resources.GetObject("panelInputAdvanced.AutoScroll")));
			this.panelInputAdvanced.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelInputAdvanced.AutoScrollMargin")));
			this.panelInputAdvanced.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelInputAdvanced.AutoScrollMinSize")));
			this.panelInputAdvanced.BackColor = System.Drawing.SystemColors.Control;
			this.panelInputAdvanced.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelInputAdvanced.BackgroundImage")));
			this.panelInputAdvanced.Controls.Add(this.groupBoxMessages);
			this.panelInputAdvanced.Controls.Add(this.groupBox1);
			this.panelInputAdvanced.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelInputAdvanced.Dock")));
			this.panelInputAdvanced.Enabled = ((bool)(resources.GetObject("panelInputAdvanced.Enabled")));
			this.panelInputAdvanced.Font = ((System.Drawing.Font)(resources.GetObject("panelInputAdvanced.Font")));
			this.panelInputAdvanced.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelInputAdvanced.ImeMode")));
			this.panelInputAdvanced.Location = ((System.Drawing.Point)(resources.GetObject("panelInputAdvanced.Location")));
			this.panelInputAdvanced.Name = "panelInputAdvanced";
			this.panelInputAdvanced.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelInputAdvanced.RightToLeft")));
			this.panelInputAdvanced.Size = ((System.Drawing.Size)(resources.GetObject("panelInputAdvanced.Size")));
			this.panelInputAdvanced.TabIndex = ((int)(resources.GetObject("panelInputAdvanced.TabIndex")));
			this.panelInputAdvanced.Text = resources.GetString("panelInputAdvanced.Text");
			this.toolTip1.SetToolTip(this.panelInputAdvanced, resources.GetString("panelInputAdvanced.ToolTip"));
			this.panelInputAdvanced.Visible = ((bool)(resources.GetObject("panelInputAdvanced.Visible")));
			// 
			// groupBoxMessages
			// 
			this.groupBoxMessages.AccessibleDescription = resources.GetString("groupBoxMessages.AccessibleDescription");
			this.groupBoxMessages.AccessibleName = resources.GetString("groupBoxMessages.AccessibleName");
			this.groupBoxMessages.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxMessages.Anchor")));
			this.groupBoxMessages.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxMessages.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxMessages.BackgroundImage")));
			this.groupBoxMessages.Controls.Add(this.txtThreePressPrefix);
			this.groupBoxMessages.Controls.Add(this.txtEscalationMessage);
			this.groupBoxMessages.Controls.Add(this.txtResetPrefix);
			this.groupBoxMessages.Controls.Add(this.lblThreePressPrefix);
			this.groupBoxMessages.Controls.Add(this.lblEscalationMessage);
			this.groupBoxMessages.Controls.Add(this.lblResetPrefix);
			this.groupBoxMessages.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxMessages.Dock")));
			this.groupBoxMessages.Enabled = ((bool)(resources.GetObject("groupBoxMessages.Enabled")));
			this.groupBoxMessages.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBoxMessages.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxMessages.Font")));
			this.groupBoxMessages.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxMessages.ImeMode")));
			this.groupBoxMessages.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxMessages.Location")));
			this.groupBoxMessages.Name = "groupBoxMessages";
			this.groupBoxMessages.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxMessages.RightToLeft")));
			this.groupBoxMessages.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxMessages.Size")));
			this.groupBoxMessages.TabIndex = ((int)(resources.GetObject("groupBoxMessages.TabIndex")));
			this.groupBoxMessages.TabStop = false;
			this.groupBoxMessages.Text = resources.GetString("groupBoxMessages.Text");
			this.toolTip1.SetToolTip(this.groupBoxMessages, resources.GetString("groupBoxMessages.ToolTip"));
			this.groupBoxMessages.Visible = ((bool)(resources.GetObject("groupBoxMessages.Visible")));
			// 
			// txtThreePressPrefix
			// 
			this.txtThreePressPrefix.AccessibleDescription = resources.GetString("txtThreePressPrefix.AccessibleDescription");
			this.txtThreePressPrefix.AccessibleName = resources.GetString("txtThreePressPrefix.AccessibleName");
			this.txtThreePressPrefix.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtThreePressPrefix.Anchor")));
			this.txtThreePressPrefix.AutoSize = ((bool)(resources.GetObject("txtThreePressPrefix.AutoSize")));
			this.txtThreePressPrefix.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtThreePressPrefix.BackgroundImage")));
			this.txtThreePressPrefix.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtThreePressPrefix.Dock")));
			this.txtThreePressPrefix.Enabled = ((bool)(resources.GetObject("txtThreePressPrefix.Enabled")));
			this.txtThreePressPrefix.Font = ((System.Drawing.Font)(resources.GetObject("txtThreePressPrefix.Font")));
			this.txtThreePressPrefix.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtThreePressPrefix.ImeMode")));
			this.txtThreePressPrefix.Location = ((System.Drawing.Point)(resources.GetObject("txtThreePressPrefix.Location")));
			this.txtThreePressPrefix.MaxLength = ((int)(resources.GetObject("txtThreePressPrefix.MaxLength")));
			this.txtThreePressPrefix.Multiline = ((bool)(resources.GetObject("txtThreePressPrefix.Multiline")));
			this.txtThreePressPrefix.Name = "txtThreePressPrefix";
			this.txtThreePressPrefix.PasswordChar = ((char)(resources.GetObject("txtThreePressPrefix.PasswordChar")));
			this.txtThreePressPrefix.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtThreePressPrefix.RightToLeft")));
			this.txtThreePressPrefix.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtThreePressPrefix.ScrollBars")));
			this.txtThreePressPrefix.Size = ((System.Drawing.Size)(resources.GetObject("txtThreePressPrefix.Size")));
			this.txtThreePressPrefix.TabIndex = ((int)(resources.GetObject("txtThreePressPrefix.TabIndex")));
			this.txtThreePressPrefix.Text = resources.GetString("txtThreePressPrefix.Text");
			this.txtThreePressPrefix.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtThreePressPrefix.TextAlign")));
			this.toolTip1.SetToolTip(this.txtThreePressPrefix, resources.GetString("txtThreePressPrefix.ToolTip"));
			this.txtThreePressPrefix.Visible = ((bool)(resources.GetObject("txtThreePressPrefix.Visible")));
			this.txtThreePressPrefix.TextChanged += new System.EventHandler(this.txtThreePressPrefix_TextChanged);
			this.txtThreePressPrefix.WordWrap = ((bool)(resources.GetObject("txtThreePressPrefix.WordWrap")));
			// 
			// txtEscalationMessage
			// 
			this.txtEscalationMessage.AccessibleDescription = resources.GetString("txtEscalationMessage.AccessibleDescription");
			this.txtEscalationMessage.AccessibleName = resources.GetString("txtEscalationMessage.AccessibleName");
			this.txtEscalationMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtEscalationMessage.Anchor")));
			this.txtEscalationMessage.AutoSize = ((bool)(resources.GetObject("txtEscalationMessage.AutoSize")));
			this.txtEscalationMessage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtEscalationMessage.BackgroundImage")));
			this.txtEscalationMessage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtEscalationMessage.Dock")));
			this.txtEscalationMessage.Enabled = ((bool)(resources.GetObject("txtEscalationMessage.Enabled")));
			this.txtEscalationMessage.Font = ((System.Drawing.Font)(resources.GetObject("txtEscalationMessage.Font")));
			this.txtEscalationMessage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtEscalationMessage.ImeMode")));
			this.txtEscalationMessage.Location = ((System.Drawing.Point)(resources.GetObject("txtEscalationMessage.Location")));
			this.txtEscalationMessage.MaxLength = ((int)(resources.GetObject("txtEscalationMessage.MaxLength")));
			this.txtEscalationMessage.Multiline = ((bool)(resources.GetObject("txtEscalationMessage.Multiline")));
			this.txtEscalationMessage.Name = "txtEscalationMessage";
			this.txtEscalationMessage.PasswordChar = ((char)(resources.GetObject("txtEscalationMessage.PasswordChar")));
			this.txtEscalationMessage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtEscalationMessage.RightToLeft")));
			this.txtEscalationMessage.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtEscalationMessage.ScrollBars")));
			this.txtEscalationMessage.Size = ((System.Drawing.Size)(resources.GetObject("txtEscalationMessage.Size")));
			this.txtEscalationMessage.TabIndex = ((int)(resources.GetObject("txtEscalationMessage.TabIndex")));
			this.txtEscalationMessage.Text = resources.GetString("txtEscalationMessage.Text");
			this.txtEscalationMessage.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtEscalationMessage.TextAlign")));
			this.toolTip1.SetToolTip(this.txtEscalationMessage, resources.GetString("txtEscalationMessage.ToolTip"));
			this.txtEscalationMessage.Visible = ((bool)(resources.GetObject("txtEscalationMessage.Visible")));
			this.txtEscalationMessage.TextChanged += new System.EventHandler(this.txtEscalationMessage_TextChanged);
			this.txtEscalationMessage.WordWrap = ((bool)(resources.GetObject("txtEscalationMessage.WordWrap")));
			// 
			// txtResetPrefix
			// 
			this.txtResetPrefix.AccessibleDescription = resources.GetString("txtResetPrefix.AccessibleDescription");
			this.txtResetPrefix.AccessibleName = resources.GetString("txtResetPrefix.AccessibleName");
			this.txtResetPrefix.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtResetPrefix.Anchor")));
			this.txtResetPrefix.AutoSize = ((bool)(resources.GetObject("txtResetPrefix.AutoSize")));
			this.txtResetPrefix.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtResetPrefix.BackgroundImage")));
			this.txtResetPrefix.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtResetPrefix.Dock")));
			this.txtResetPrefix.Enabled = ((bool)(resources.GetObject("txtResetPrefix.Enabled")));
			this.txtResetPrefix.Font = ((System.Drawing.Font)(resources.GetObject("txtResetPrefix.Font")));
			this.txtResetPrefix.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtResetPrefix.ImeMode")));
			this.txtResetPrefix.Location = ((System.Drawing.Point)(resources.GetObject("txtResetPrefix.Location")));
			this.txtResetPrefix.MaxLength = ((int)(resources.GetObject("txtResetPrefix.MaxLength")));
			this.txtResetPrefix.Multiline = ((bool)(resources.GetObject("txtResetPrefix.Multiline")));
			this.txtResetPrefix.Name = "txtResetPrefix";
			this.txtResetPrefix.PasswordChar = ((char)(resources.GetObject("txtResetPrefix.PasswordChar")));
			this.txtResetPrefix.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtResetPrefix.RightToLeft")));
			this.txtResetPrefix.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtResetPrefix.ScrollBars")));
			this.txtResetPrefix.Size = ((System.Drawing.Size)(resources.GetObject("txtResetPrefix.Size")));
			this.txtResetPrefix.TabIndex = ((int)(resources.GetObject("txtResetPrefix.TabIndex")));
			this.txtResetPrefix.Text = resources.GetString("txtResetPrefix.Text");
			this.txtResetPrefix.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtResetPrefix.TextAlign")));
			this.toolTip1.SetToolTip(this.txtResetPrefix, resources.GetString("txtResetPrefix.ToolTip"));
			this.txtResetPrefix.Visible = ((bool)(resources.GetObject("txtResetPrefix.Visible")));
			this.txtResetPrefix.TextChanged += new System.EventHandler(this.txtResetPrefix_TextChanged);
			this.txtResetPrefix.WordWrap = ((bool)(resources.GetObject("txtResetPrefix.WordWrap")));
			// 
			// lblThreePressPrefix
			// 
			this.lblThreePressPrefix.AccessibleDescription = resources.GetString("lblThreePressPrefix.AccessibleDescription");
			this.lblThreePressPrefix.AccessibleName = resources.GetString("lblThreePressPrefix.AccessibleName");
			this.lblThreePressPrefix.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblThreePressPrefix.Anchor")));
			this.lblThreePressPrefix.AutoSize = ((bool)(resources.GetObject("lblThreePressPrefix.AutoSize")));
			this.lblThreePressPrefix.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblThreePressPrefix.Dock")));
			this.lblThreePressPrefix.Enabled = ((bool)(resources.GetObject("lblThreePressPrefix.Enabled")));
			this.lblThreePressPrefix.Font = ((System.Drawing.Font)(resources.GetObject("lblThreePressPrefix.Font")));
			this.lblThreePressPrefix.Image = ((System.Drawing.Image)(resources.GetObject("lblThreePressPrefix.Image")));
			this.lblThreePressPrefix.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblThreePressPrefix.ImageAlign")));
			this.lblThreePressPrefix.ImageIndex = ((int)(resources.GetObject("lblThreePressPrefix.ImageIndex")));
			this.lblThreePressPrefix.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblThreePressPrefix.ImeMode")));
			this.lblThreePressPrefix.Location = ((System.Drawing.Point)(resources.GetObject("lblThreePressPrefix.Location")));
			this.lblThreePressPrefix.Name = "lblThreePressPrefix";
			this.lblThreePressPrefix.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblThreePressPrefix.RightToLeft")));
			this.lblThreePressPrefix.Size = ((System.Drawing.Size)(resources.GetObject("lblThreePressPrefix.Size")));
			this.lblThreePressPrefix.TabIndex = ((int)(resources.GetObject("lblThreePressPrefix.TabIndex")));
			this.lblThreePressPrefix.Tag = "8003";
			this.lblThreePressPrefix.Text = resources.GetString("lblThreePressPrefix.Text");
			this.lblThreePressPrefix.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblThreePressPrefix.TextAlign")));
			this.toolTip1.SetToolTip(this.lblThreePressPrefix, resources.GetString("lblThreePressPrefix.ToolTip"));
			this.lblThreePressPrefix.Visible = ((bool)(resources.GetObject("lblThreePressPrefix.Visible")));
			// 
			// lblEscalationMessage
			// 
			this.lblEscalationMessage.AccessibleDescription = resources.GetString("lblEscalationMessage.AccessibleDescription");
			this.lblEscalationMessage.AccessibleName = resources.GetString("lblEscalationMessage.AccessibleName");
			this.lblEscalationMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblEscalationMessage.Anchor")));
			this.lblEscalationMessage.AutoSize = ((bool)(resources.GetObject("lblEscalationMessage.AutoSize")));
			this.lblEscalationMessage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblEscalationMessage.Dock")));
			this.lblEscalationMessage.Enabled = ((bool)(resources.GetObject("lblEscalationMessage.Enabled")));
			this.lblEscalationMessage.Font = ((System.Drawing.Font)(resources.GetObject("lblEscalationMessage.Font")));
			this.lblEscalationMessage.Image = ((System.Drawing.Image)(resources.GetObject("lblEscalationMessage.Image")));
			this.lblEscalationMessage.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEscalationMessage.ImageAlign")));
			this.lblEscalationMessage.ImageIndex = ((int)(resources.GetObject("lblEscalationMessage.ImageIndex")));
			this.lblEscalationMessage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblEscalationMessage.ImeMode")));
			this.lblEscalationMessage.Location = ((System.Drawing.Point)(resources.GetObject("lblEscalationMessage.Location")));
			this.lblEscalationMessage.Name = "lblEscalationMessage";
			this.lblEscalationMessage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblEscalationMessage.RightToLeft")));
			this.lblEscalationMessage.Size = ((System.Drawing.Size)(resources.GetObject("lblEscalationMessage.Size")));
			this.lblEscalationMessage.TabIndex = ((int)(resources.GetObject("lblEscalationMessage.TabIndex")));
			this.lblEscalationMessage.Tag = "8002";
			this.lblEscalationMessage.Text = resources.GetString("lblEscalationMessage.Text");
			this.lblEscalationMessage.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblEscalationMessage.TextAlign")));
			this.toolTip1.SetToolTip(this.lblEscalationMessage, resources.GetString("lblEscalationMessage.ToolTip"));
			this.lblEscalationMessage.Visible = ((bool)(resources.GetObject("lblEscalationMessage.Visible")));
			// 
			// lblResetPrefix
			// 
			this.lblResetPrefix.AccessibleDescription = resources.GetString("lblResetPrefix.AccessibleDescription");
			this.lblResetPrefix.AccessibleName = resources.GetString("lblResetPrefix.AccessibleName");
			this.lblResetPrefix.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblResetPrefix.Anchor")));
			this.lblResetPrefix.AutoSize = ((bool)(resources.GetObject("lblResetPrefix.AutoSize")));
			this.lblResetPrefix.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblResetPrefix.Dock")));
			this.lblResetPrefix.Enabled = ((bool)(resources.GetObject("lblResetPrefix.Enabled")));
			this.lblResetPrefix.Font = ((System.Drawing.Font)(resources.GetObject("lblResetPrefix.Font")));
			this.lblResetPrefix.Image = ((System.Drawing.Image)(resources.GetObject("lblResetPrefix.Image")));
			this.lblResetPrefix.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblResetPrefix.ImageAlign")));
			this.lblResetPrefix.ImageIndex = ((int)(resources.GetObject("lblResetPrefix.ImageIndex")));
			this.lblResetPrefix.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblResetPrefix.ImeMode")));
			this.lblResetPrefix.Location = ((System.Drawing.Point)(resources.GetObject("lblResetPrefix.Location")));
			this.lblResetPrefix.Name = "lblResetPrefix";
			this.lblResetPrefix.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblResetPrefix.RightToLeft")));
			this.lblResetPrefix.Size = ((System.Drawing.Size)(resources.GetObject("lblResetPrefix.Size")));
			this.lblResetPrefix.TabIndex = ((int)(resources.GetObject("lblResetPrefix.TabIndex")));
			this.lblResetPrefix.Tag = "8001";
			this.lblResetPrefix.Text = resources.GetString("lblResetPrefix.Text");
			this.lblResetPrefix.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblResetPrefix.TextAlign")));
			this.toolTip1.SetToolTip(this.lblResetPrefix, resources.GetString("lblResetPrefix.ToolTip"));
			this.lblResetPrefix.Visible = ((bool)(resources.GetObject("lblResetPrefix.Visible")));
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
			this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Controls.Add(this.cbResetLatchedAlarms);
			this.groupBox1.Controls.Add(this.cbDisableMessagingInput);
			this.groupBox1.Controls.Add(this.lblResetLatchedAlarms);
			this.groupBox1.Controls.Add(this.lblDisableMessaging);
			this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
			this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
			this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
			this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
			this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = resources.GetString("groupBox1.Text");
			this.toolTip1.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
			this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
			// 
			// cbResetLatchedAlarms
			// 
			this.cbResetLatchedAlarms.AccessibleDescription = resources.GetString("cbResetLatchedAlarms.AccessibleDescription");
			this.cbResetLatchedAlarms.AccessibleName = resources.GetString("cbResetLatchedAlarms.AccessibleName");
			this.cbResetLatchedAlarms.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbResetLatchedAlarms.Anchor")));
			this.cbResetLatchedAlarms.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbResetLatchedAlarms.BackgroundImage")));
			this.cbResetLatchedAlarms.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbResetLatchedAlarms.Dock")));
			this.cbResetLatchedAlarms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbResetLatchedAlarms.Enabled = ((bool)(resources.GetObject("cbResetLatchedAlarms.Enabled")));
			this.cbResetLatchedAlarms.Font = ((System.Drawing.Font)(resources.GetObject("cbResetLatchedAlarms.Font")));
			this.cbResetLatchedAlarms.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbResetLatchedAlarms.ImeMode")));
			this.cbResetLatchedAlarms.IntegralHeight = ((bool)(resources.GetObject("cbResetLatchedAlarms.IntegralHeight")));
			this.cbResetLatchedAlarms.ItemHeight = ((int)(resources.GetObject("cbResetLatchedAlarms.ItemHeight")));
			this.cbResetLatchedAlarms.Location = ((System.Drawing.Point)(resources.GetObject("cbResetLatchedAlarms.Location")));
			this.cbResetLatchedAlarms.MaxDropDownItems = ((int)(resources.GetObject("cbResetLatchedAlarms.MaxDropDownItems")));
			this.cbResetLatchedAlarms.MaxLength = ((int)(resources.GetObject("cbResetLatchedAlarms.MaxLength")));
			this.cbResetLatchedAlarms.Name = "cbResetLatchedAlarms";
			this.cbResetLatchedAlarms.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbResetLatchedAlarms.RightToLeft")));
			this.cbResetLatchedAlarms.Size = ((System.Drawing.Size)(resources.GetObject("cbResetLatchedAlarms.Size")));
			this.cbResetLatchedAlarms.TabIndex = ((int)(resources.GetObject("cbResetLatchedAlarms.TabIndex")));
			this.cbResetLatchedAlarms.Text = resources.GetString("cbResetLatchedAlarms.Text");
			this.toolTip1.SetToolTip(this.cbResetLatchedAlarms, resources.GetString("cbResetLatchedAlarms.ToolTip"));
			this.cbResetLatchedAlarms.Visible = ((bool)(resources.GetObject("cbResetLatchedAlarms.Visible")));
			this.cbResetLatchedAlarms.SelectedIndexChanged += new System.EventHandler(this.cbResetLatchedAlarms_SelectedIndexChanged);
			// 
			// cbDisableMessagingInput
			// 
			this.cbDisableMessagingInput.AccessibleDescription = resources.GetString("cbDisableMessagingInput.AccessibleDescription");
			this.cbDisableMessagingInput.AccessibleName = resources.GetString("cbDisableMessagingInput.AccessibleName");
			this.cbDisableMessagingInput.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbDisableMessagingInput.Anchor")));
			this.cbDisableMessagingInput.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbDisableMessagingInput.BackgroundImage")));
			this.cbDisableMessagingInput.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbDisableMessagingInput.Dock")));
			this.cbDisableMessagingInput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDisableMessagingInput.Enabled = ((bool)(resources.GetObject("cbDisableMessagingInput.Enabled")));
			this.cbDisableMessagingInput.Font = ((System.Drawing.Font)(resources.GetObject("cbDisableMessagingInput.Font")));
			this.cbDisableMessagingInput.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbDisableMessagingInput.ImeMode")));
			this.cbDisableMessagingInput.IntegralHeight = ((bool)(resources.GetObject("cbDisableMessagingInput.IntegralHeight")));
			this.cbDisableMessagingInput.ItemHeight = ((int)(resources.GetObject("cbDisableMessagingInput.ItemHeight")));
			this.cbDisableMessagingInput.Location = ((System.Drawing.Point)(resources.GetObject("cbDisableMessagingInput.Location")));
			this.cbDisableMessagingInput.MaxDropDownItems = ((int)(resources.GetObject("cbDisableMessagingInput.MaxDropDownItems")));
			this.cbDisableMessagingInput.MaxLength = ((int)(resources.GetObject("cbDisableMessagingInput.MaxLength")));
			this.cbDisableMessagingInput.Name = "cbDisableMessagingInput";
			this.cbDisableMessagingInput.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbDisableMessagingInput.RightToLeft")));
			this.cbDisableMessagingInput.Size = ((System.Drawing.Size)(resources.GetObject("cbDisableMessagingInput.Size")));
			this.cbDisableMessagingInput.TabIndex = ((int)(resources.GetObject("cbDisableMessagingInput.TabIndex")));
			this.cbDisableMessagingInput.Text = resources.GetString("cbDisableMessagingInput.Text");
			this.toolTip1.SetToolTip(this.cbDisableMessagingInput, resources.GetString("cbDisableMessagingInput.ToolTip"));
			this.cbDisableMessagingInput.Visible = ((bool)(resources.GetObject("cbDisableMessagingInput.Visible")));
			this.cbDisableMessagingInput.SelectedIndexChanged += new System.EventHandler(this.cbDisableMessagingInput_SelectedIndexChanged);
			// 
			// lblResetLatchedAlarms
			// 
			this.lblResetLatchedAlarms.AccessibleDescription = resources.GetString("lblResetLatchedAlarms.AccessibleDescription");
			this.lblResetLatchedAlarms.AccessibleName = resources.GetString("lblResetLatchedAlarms.AccessibleName");
			this.lblResetLatchedAlarms.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblResetLatchedAlarms.Anchor")));
			this.lblResetLatchedAlarms.AutoSize = ((bool)(resources.GetObject("lblResetLatchedAlarms.AutoSize")));
			this.lblResetLatchedAlarms.BackColor = System.Drawing.Color.Transparent;
			this.lblResetLatchedAlarms.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblResetLatchedAlarms.Dock")));
			this.lblResetLatchedAlarms.Enabled = ((bool)(resources.GetObject("lblResetLatchedAlarms.Enabled")));
			this.lblResetLatchedAlarms.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lblResetLatchedAlarms.Font = ((System.Drawing.Font)(resources.GetObject("lblResetLatchedAlarms.Font")));
			this.lblResetLatchedAlarms.Image = ((System.Drawing.Image)(resources.GetObject("lblResetLatchedAlarms.Image")));
			this.lblResetLatchedAlarms.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblResetLatchedAlarms.ImageAlign")));
			this.lblResetLatchedAlarms.ImageIndex = ((int)(resources.GetObject("lblResetLatchedAlarms.ImageIndex")));
			this.lblResetLatchedAlarms.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblResetLatchedAlarms.ImeMode")));
			this.lblResetLatchedAlarms.Location = ((System.Drawing.Point)(resources.GetObject("lblResetLatchedAlarms.Location")));
			this.lblResetLatchedAlarms.Name = "lblResetLatchedAlarms";
			this.lblResetLatchedAlarms.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblResetLatchedAlarms.RightToLeft")));
			this.lblResetLatchedAlarms.Size = ((System.Drawing.Size)(resources.GetObject("lblResetLatchedAlarms.Size")));
			this.lblResetLatchedAlarms.TabIndex = ((int)(resources.GetObject("lblResetLatchedAlarms.TabIndex")));
			this.lblResetLatchedAlarms.Text = resources.GetString("lblResetLatchedAlarms.Text");
			this.lblResetLatchedAlarms.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblResetLatchedAlarms.TextAlign")));
			this.toolTip1.SetToolTip(this.lblResetLatchedAlarms, resources.GetString("lblResetLatchedAlarms.ToolTip"));
			this.lblResetLatchedAlarms.Visible = ((bool)(resources.GetObject("lblResetLatchedAlarms.Visible")));
			// 
			// lblDisableMessaging
			// 
			this.lblDisableMessaging.AccessibleDescription = resources.GetString("lblDisableMessaging.AccessibleDescription");
			this.lblDisableMessaging.AccessibleName = resources.GetString("lblDisableMessaging.AccessibleName");
			this.lblDisableMessaging.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDisableMessaging.Anchor")));
			this.lblDisableMessaging.AutoSize = ((bool)(resources.GetObject("lblDisableMessaging.AutoSize")));
			this.lblDisableMessaging.BackColor = System.Drawing.Color.Transparent;
			this.lblDisableMessaging.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDisableMessaging.Dock")));
			this.lblDisableMessaging.Enabled = ((bool)(resources.GetObject("lblDisableMessaging.Enabled")));
			this.lblDisableMessaging.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lblDisableMessaging.Font = ((System.Drawing.Font)(resources.GetObject("lblDisableMessaging.Font")));
			this.lblDisableMessaging.Image = ((System.Drawing.Image)(resources.GetObject("lblDisableMessaging.Image")));
			this.lblDisableMessaging.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDisableMessaging.ImageAlign")));
			this.lblDisableMessaging.ImageIndex = ((int)(resources.GetObject("lblDisableMessaging.ImageIndex")));
			this.lblDisableMessaging.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDisableMessaging.ImeMode")));
			this.lblDisableMessaging.Location = ((System.Drawing.Point)(resources.GetObject("lblDisableMessaging.Location")));
			this.lblDisableMessaging.Name = "lblDisableMessaging";
			this.lblDisableMessaging.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDisableMessaging.RightToLeft")));
			this.lblDisableMessaging.Size = ((System.Drawing.Size)(resources.GetObject("lblDisableMessaging.Size")));
			this.lblDisableMessaging.TabIndex = ((int)(resources.GetObject("lblDisableMessaging.TabIndex")));
			this.lblDisableMessaging.Text = resources.GetString("lblDisableMessaging.Text");
			this.lblDisableMessaging.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDisableMessaging.TextAlign")));
			this.toolTip1.SetToolTip(this.lblDisableMessaging, resources.GetString("lblDisableMessaging.ToolTip"));
			this.lblDisableMessaging.Visible = ((bool)(resources.GetObject("lblDisableMessaging.Visible")));
			// 
			// transmitterOptionPanel
			// 
			this.transmitterOptionPanel.AccessibleDescription = resources.GetString("transmitterOptionPanel.AccessibleDescription");
			this.transmitterOptionPanel.AccessibleName = resources.GetString("transmitterOptionPanel.AccessibleName");
			this.transmitterOptionPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("transmitterOptionPanel.Anchor")));
			this.transmitterOptionPanel.AutoScroll = ((bool)(resources.GetObject("transmitterOptionPanel.AutoScroll")));
			this.transmitterOptionPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("transmitterOptionPanel.AutoScrollMargin")));
			this.transmitterOptionPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("transmitterOptionPanel.AutoScrollMinSize")));
			this.transmitterOptionPanel.BackColor = System.Drawing.SystemColors.Control;
			this.transmitterOptionPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("transmitterOptionPanel.BackgroundImage")));
			this.transmitterOptionPanel.CarrierDetect = false;
			this.transmitterOptionPanel.CarrierDetectInvert = false;
			this.transmitterOptionPanel.CodePagePocsag = 1252;
			this.transmitterOptionPanel.DataInvert = false;
			this.transmitterOptionPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("transmitterOptionPanel.Dock")));
			this.transmitterOptionPanel.Enabled = ((bool)(resources.GetObject("transmitterOptionPanel.Enabled")));
			this.transmitterOptionPanel.Font = ((System.Drawing.Font)(resources.GetObject("transmitterOptionPanel.Font")));
			this.transmitterOptionPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("transmitterOptionPanel.ImeMode")));
			this.transmitterOptionPanel.Location = ((System.Drawing.Point)(resources.GetObject("transmitterOptionPanel.Location")));
			this.transmitterOptionPanel.Name = "transmitterOptionPanel";
			this.transmitterOptionPanel.PttInvert = false;
			this.transmitterOptionPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("transmitterOptionPanel.RightToLeft")));
			this.transmitterOptionPanel.Size = ((System.Drawing.Size)(resources.GetObject("transmitterOptionPanel.Size")));
			this.transmitterOptionPanel.Speed = 0;
			this.transmitterOptionPanel.TabIndex = ((int)(resources.GetObject("transmitterOptionPanel.TabIndex")));
			this.toolTip1.SetToolTip(this.transmitterOptionPanel, resources.GetString("transmitterOptionPanel.ToolTip"));
			this.transmitterOptionPanel.Transmitter = 0;
			this.transmitterOptionPanel.Visible = ((bool)(resources.GetObject("transmitterOptionPanel.Visible")));
			// 
			// licenseOptionPanel
			// 
			this.licenseOptionPanel.AccessibleDescription = resources.GetString("licenseOptionPanel.AccessibleDescription");
			this.licenseOptionPanel.AccessibleName = resources.GetString("licenseOptionPanel.AccessibleName");
			this.licenseOptionPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("licenseOptionPanel.Anchor")));
			this.licenseOptionPanel.AutoScroll = ((bool)(resources.GetObject("licenseOptionPanel.AutoScroll")));
			this.licenseOptionPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("licenseOptionPanel.AutoScrollMargin")));
			this.licenseOptionPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("licenseOptionPanel.AutoScrollMinSize")));
			this.licenseOptionPanel.BackColor = System.Drawing.SystemColors.Control;
			this.licenseOptionPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("licenseOptionPanel.BackgroundImage")));
			this.licenseOptionPanel.BlueValue = 0;
			this.licenseOptionPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("licenseOptionPanel.Dock")));
			this.licenseOptionPanel.Enabled = ((bool)(resources.GetObject("licenseOptionPanel.Enabled")));
			this.licenseOptionPanel.Font = ((System.Drawing.Font)(resources.GetObject("licenseOptionPanel.Font")));
			this.licenseOptionPanel.GreenValue = 0;
			this.licenseOptionPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("licenseOptionPanel.ImeMode")));
			this.licenseOptionPanel.License = "";
			this.licenseOptionPanel.Location = ((System.Drawing.Point)(resources.GetObject("licenseOptionPanel.Location")));
			this.licenseOptionPanel.Name = "licenseOptionPanel";
			this.licenseOptionPanel.RedValue = 0;
			this.licenseOptionPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("licenseOptionPanel.RightToLeft")));
			this.licenseOptionPanel.Size = ((System.Drawing.Size)(resources.GetObject("licenseOptionPanel.Size")));
			this.licenseOptionPanel.TabIndex = ((int)(resources.GetObject("licenseOptionPanel.TabIndex")));
			this.toolTip1.SetToolTip(this.licenseOptionPanel, resources.GetString("licenseOptionPanel.ToolTip"));
			this.licenseOptionPanel.Visible = ((bool)(resources.GetObject("licenseOptionPanel.Visible")));
			this.licenseOptionPanel.Notify += new System.EventHandler(this.licenseOptionPanel_Notify);
			// 
			// mitevexDeviceCommsPanel
			// 
			this.mitevexDeviceCommsPanel.AccessibleDescription = resources.GetString("mitevexDeviceCommsPanel.AccessibleDescription");
			this.mitevexDeviceCommsPanel.AccessibleName = resources.GetString("mitevexDeviceCommsPanel.AccessibleName");
			this.mitevexDeviceCommsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mitevexDeviceCommsPanel.Anchor")));
			this.mitevexDeviceCommsPanel.AutoDetect = false;
			this.mitevexDeviceCommsPanel.AutoScroll = ((bool)(resources.GetObject("mitevexDeviceCommsPanel.AutoScroll")));
			this.mitevexDeviceCommsPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mitevexDeviceCommsPanel.AutoScrollMargin")));
			this.mitevexDeviceCommsPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mitevexDeviceCommsPanel.AutoScrollMinSize")));
			this.mitevexDeviceCommsPanel.BackColor = System.Drawing.SystemColors.Control;
			this.mitevexDeviceCommsPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mitevexDeviceCommsPanel.BackgroundImage")));
			this.mitevexDeviceCommsPanel.DevicePort = null;
			this.mitevexDeviceCommsPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mitevexDeviceCommsPanel.Dock")));
			this.mitevexDeviceCommsPanel.Enabled = ((bool)(resources.GetObject("mitevexDeviceCommsPanel.Enabled")));
			this.mitevexDeviceCommsPanel.Font = ((System.Drawing.Font)(resources.GetObject("mitevexDeviceCommsPanel.Font")));
			this.mitevexDeviceCommsPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mitevexDeviceCommsPanel.ImeMode")));
			this.mitevexDeviceCommsPanel.Location = ((System.Drawing.Point)(resources.GetObject("mitevexDeviceCommsPanel.Location")));
			this.mitevexDeviceCommsPanel.Name = "mitevexDeviceCommsPanel";
			this.mitevexDeviceCommsPanel.PortOptions = "8N1";
			this.mitevexDeviceCommsPanel.PreferedBaudRate = 9600;
			this.mitevexDeviceCommsPanel.PreferedCommPort = 0;
			this.mitevexDeviceCommsPanel.PreferedDataBits = 8;
			this.mitevexDeviceCommsPanel.PreferedParity = 0;
			this.mitevexDeviceCommsPanel.PreferedSerialMode = 0;
			this.mitevexDeviceCommsPanel.PreferedStopBits = 0;
			this.mitevexDeviceCommsPanel.PreferedTargetAddress = 1;
			this.mitevexDeviceCommsPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mitevexDeviceCommsPanel.RightToLeft")));
			this.mitevexDeviceCommsPanel.Size = ((System.Drawing.Size)(resources.GetObject("mitevexDeviceCommsPanel.Size")));
			this.mitevexDeviceCommsPanel.TabIndex = ((int)(resources.GetObject("mitevexDeviceCommsPanel.TabIndex")));
			this.toolTip1.SetToolTip(this.mitevexDeviceCommsPanel, resources.GetString("mitevexDeviceCommsPanel.ToolTip"));
			this.mitevexDeviceCommsPanel.Visible = ((bool)(resources.GetObject("mitevexDeviceCommsPanel.Visible")));
			this.mitevexDeviceCommsPanel.Notify += new System.EventHandler(this.aimDeviceCommsPanel_Notify);
			// 
			// serialOptionPanel
			// 
			this.serialOptionPanel.AccessibleDescription = resources.GetString("serialOptionPanel.AccessibleDescription");
			this.serialOptionPanel.AccessibleName = resources.GetString("serialOptionPanel.AccessibleName");
			this.serialOptionPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("serialOptionPanel.Anchor")));
			this.serialOptionPanel.AutoScroll = ((bool)(resources.GetObject("serialOptionPanel.AutoScroll")));
			this.serialOptionPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("serialOptionPanel.AutoScrollMargin")));
			this.serialOptionPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("serialOptionPanel.AutoScrollMinSize")));
			this.serialOptionPanel.BackColor = System.Drawing.SystemColors.Control;
			this.serialOptionPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("serialOptionPanel.BackgroundImage")));
			this.serialOptionPanel.BaudRate = 2;
			this.serialOptionPanel.CodePageSerial = 1252;
			this.serialOptionPanel.DataBits = 0;
			this.serialOptionPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("serialOptionPanel.Dock")));
			this.serialOptionPanel.Enabled = ((bool)(resources.GetObject("serialOptionPanel.Enabled")));
			this.serialOptionPanel.ExternalModem = false;
			this.serialOptionPanel.FlowControl = 0;
			this.serialOptionPanel.Font = ((System.Drawing.Font)(resources.GetObject("serialOptionPanel.Font")));
			this.serialOptionPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("serialOptionPanel.ImeMode")));
			this.serialOptionPanel.KirkMSFSetupII = false;
			this.serialOptionPanel.Location = ((System.Drawing.Point)(resources.GetObject("serialOptionPanel.Location")));
			this.serialOptionPanel.Name = "serialOptionPanel";
			this.serialOptionPanel.Parity = 0;
			this.serialOptionPanel.PhoneNumber = "";
			this.serialOptionPanel.Protocol = 0;
			this.serialOptionPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("serialOptionPanel.RightToLeft")));
			this.serialOptionPanel.Size = ((System.Drawing.Size)(resources.GetObject("serialOptionPanel.Size")));
			this.serialOptionPanel.StopBits = 0;
			this.serialOptionPanel.TabIndex = ((int)(resources.GetObject("serialOptionPanel.TabIndex")));
			this.serialOptionPanel.TAPMaxMessages = 1;
			this.serialOptionPanel.TAPPassword = null;
			this.serialOptionPanel.TAPSessionTimeout = 1;
			this.toolTip1.SetToolTip(this.serialOptionPanel, resources.GetString("serialOptionPanel.ToolTip"));
			this.serialOptionPanel.Visible = ((bool)(resources.GetObject("serialOptionPanel.Visible")));
			this.serialOptionPanel.Notify += new System.EventHandler(this.serialOptionPanel_Notify);
			// 
			// inputOptionPanel
			// 
			this.inputOptionPanel.AccessibleDescription = resources.GetString("inputOptionPanel.AccessibleDescription");
			this.inputOptionPanel.AccessibleName = resources.GetString("inputOptionPanel.AccessibleName");
			this.inputOptionPanel.ActivationAlertType1 = -1;
			this.inputOptionPanel.ActivationAlertType2 = -1;
			this.inputOptionPanel.ActivationAlertType3 = -1;
			this.inputOptionPanel.ActivationAlertType4 = -1;
			this.inputOptionPanel.ActivationDelay = 0;
			this.inputOptionPanel.ActivationType = 0;
			this.inputOptionPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("inputOptionPanel.Anchor")));
			this.inputOptionPanel.AutoScroll = ((bool)(resources.GetObject("inputOptionPanel.AutoScroll")));
			this.inputOptionPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("inputOptionPanel.AutoScrollMargin")));
			this.inputOptionPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("inputOptionPanel.AutoScrollMinSize")));
			this.inputOptionPanel.BackColor = System.Drawing.SystemColors.Control;
			this.inputOptionPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("inputOptionPanel.BackgroundImage")));
			this.inputOptionPanel.DescriptionMessage = "";
			this.inputOptionPanel.Destination1 = "";
			this.inputOptionPanel.Destination1Via = true;
			this.inputOptionPanel.Destination2 = "";
			this.inputOptionPanel.Destination2Via = true;
			this.inputOptionPanel.Destination3 = "";
			this.inputOptionPanel.Destination3Via = true;
			this.inputOptionPanel.Destination4 = "";
			this.inputOptionPanel.Destination4Via = true;
			this.inputOptionPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("inputOptionPanel.Dock")));
			this.inputOptionPanel.Enabled = ((bool)(resources.GetObject("inputOptionPanel.Enabled")));
			this.inputOptionPanel.Escalation1 = "";
			this.inputOptionPanel.Escalation1Via = true;
			this.inputOptionPanel.Escalation2 = "";
			this.inputOptionPanel.Escalation2Via = true;
			this.inputOptionPanel.Escalation3 = "";
			this.inputOptionPanel.Escalation3Via = true;
			this.inputOptionPanel.Escalation4 = "";
			this.inputOptionPanel.Escalation4Via = true;
			this.inputOptionPanel.EscalationAlertType1 = -1;
			this.inputOptionPanel.EscalationAlertType2 = -1;
			this.inputOptionPanel.EscalationAlertType3 = -1;
			this.inputOptionPanel.EscalationAlertType4 = -1;
			this.inputOptionPanel.EscalationDelay = 0;
			this.inputOptionPanel.EscalationRepeats = 0;
			this.inputOptionPanel.Font = ((System.Drawing.Font)(resources.GetObject("inputOptionPanel.Font")));
			this.inputOptionPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("inputOptionPanel.ImeMode")));
			this.inputOptionPanel.InputEnabled = false;
			this.inputOptionPanel.IsCyclic = false;
			this.inputOptionPanel.IsLatching = false;
			this.inputOptionPanel.IsPulsed = false;
			this.inputOptionPanel.IsSendReset = false;
			this.inputOptionPanel.Location = ((System.Drawing.Point)(resources.GetObject("inputOptionPanel.Location")));
			this.inputOptionPanel.Name = "inputOptionPanel";
			this.inputOptionPanel.PocsagLicensed = false;
			this.inputOptionPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("inputOptionPanel.RightToLeft")));
			this.inputOptionPanel.SerialLicensed = false;
			this.inputOptionPanel.Size = ((System.Drawing.Size)(resources.GetObject("inputOptionPanel.Size")));
			this.inputOptionPanel.TabIndex = ((int)(resources.GetObject("inputOptionPanel.TabIndex")));
			this.toolTip1.SetToolTip(this.inputOptionPanel, resources.GetString("inputOptionPanel.ToolTip"));
			this.inputOptionPanel.Visible = ((bool)(resources.GetObject("inputOptionPanel.Visible")));
			this.inputOptionPanel.MainTitleChanged += new TalnoVan.InputOptionPanel.NotifyMainTitleChangedHandler(this.inputOptionPanel_MainTitleChanged);
			this.inputOptionPanel.ActivationTypeChange += new TalnoVan.InputOptionPanel.NotifyActivationTypeChangedHandler(this.inputOptionPanel_ActivationTypeChange);
			// 
			// panelLanguageSelection
			// 
			this.panelLanguageSelection.AccessibleDescription = resources.GetString("panelLanguageSelection.AccessibleDescription");
			this.panelLanguageSelection.AccessibleName = resources.GetString("panelLanguageSelection.AccessibleName");
			this.panelLanguageSelection.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelLanguageSelection.Anchor")));
			this.panelLanguageSelection.AutoScroll = ((bool)(resources.GetObject("panelLanguageSelection.AutoScroll")));
			this.panelLanguageSelection.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelLanguageSelection.AutoScrollMargin")));
			this.panelLanguageSelection.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelLanguageSelection.AutoScrollMinSize")));
			this.panelLanguageSelection.BackColor = System.Drawing.SystemColors.Control;
			this.panelLanguageSelection.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelLanguageSelection.BackgroundImage")));
			this.panelLanguageSelection.Controls.Add(this.btnStoreDefaultStrings);
			this.panelLanguageSelection.Controls.Add(this.listBoxSelectLanguage);
			this.panelLanguageSelection.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelLanguageSelection.Dock")));
			this.panelLanguageSelection.Enabled = ((bool)(resources.GetObject("panelLanguageSelection.Enabled")));
			this.panelLanguageSelection.Font = ((System.Drawing.Font)(resources.GetObject("panelLanguageSelection.Font")));
			this.panelLanguageSelection.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelLanguageSelection.ImeMode")));
			this.panelLanguageSelection.Location = ((System.Drawing.Point)(resources.GetObject("panelLanguageSelection.Location")));
			this.panelLanguageSelection.Name = "panelLanguageSelection";
			this.panelLanguageSelection.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelLanguageSelection.RightToLeft")));
			this.panelLanguageSelection.Size = ((System.Drawing.Size)(resources.GetObject("panelLanguageSelection.Size")));
			this.panelLanguageSelection.TabIndex = ((int)(resources.GetObject("panelLanguageSelection.TabIndex")));
			this.panelLanguageSelection.Text = resources.GetString("panelLanguageSelection.Text");
			this.toolTip1.SetToolTip(this.panelLanguageSelection, resources.GetString("panelLanguageSelection.ToolTip"));
			this.panelLanguageSelection.Visible = ((bool)(resources.GetObject("panelLanguageSelection.Visible")));
			// 
			// btnStoreDefaultStrings
			// 
			this.btnStoreDefaultStrings.AccessibleDescription = resources.GetString("btnStoreDefaultStrings.AccessibleDescription");
			this.btnStoreDefaultStrings.AccessibleName = resources.GetString("btnStoreDefaultStrings.AccessibleName");
			this.btnStoreDefaultStrings.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnStoreDefaultStrings.Anchor")));
			this.btnStoreDefaultStrings.BackColor = System.Drawing.Color.Transparent;
			this.btnStoreDefaultStrings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStoreDefaultStrings.BackgroundImage")));
			this.btnStoreDefaultStrings.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnStoreDefaultStrings.Dock")));
			this.btnStoreDefaultStrings.Enabled = ((bool)(resources.GetObject("btnStoreDefaultStrings.Enabled")));
			this.btnStoreDefaultStrings.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnStoreDefaultStrings.FlatStyle")));
			this.btnStoreDefaultStrings.Font = ((System.Drawing.Font)(resources.GetObject("btnStoreDefaultStrings.Font")));
			this.btnStoreDefaultStrings.Image = ((System.Drawing.Image)(resources.GetObject("btnStoreDefaultStrings.Image")));
			this.btnStoreDefaultStrings.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnStoreDefaultStrings.ImageAlign")));
			this.btnStoreDefaultStrings.ImageIndex = ((int)(resources.GetObject("btnStoreDefaultStrings.ImageIndex")));
			this.btnStoreDefaultStrings.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnStoreDefaultStrings.ImeMode")));
			this.btnStoreDefaultStrings.Location = ((System.Drawing.Point)(resources.GetObject("btnStoreDefaultStrings.Location")));
			this.btnStoreDefaultStrings.Name = "btnStoreDefaultStrings";
			this.btnStoreDefaultStrings.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnStoreDefaultStrings.RightToLeft")));
			this.btnStoreDefaultStrings.Size = ((System.Drawing.Size)(resources.GetObject("btnStoreDefaultStrings.Size")));
			this.btnStoreDefaultStrings.TabIndex = ((int)(resources.GetObject("btnStoreDefaultStrings.TabIndex")));
			this.btnStoreDefaultStrings.Text = resources.GetString("btnStoreDefaultStrings.Text");
			this.btnStoreDefaultStrings.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnStoreDefaultStrings.TextAlign")));
			this.toolTip1.SetToolTip(this.btnStoreDefaultStrings, resources.GetString("btnStoreDefaultStrings.ToolTip"));
			this.btnStoreDefaultStrings.Visible = ((bool)(resources.GetObject("btnStoreDefaultStrings.Visible")));
			this.btnStoreDefaultStrings.Click += new System.EventHandler(this.btnStoreDefaultStrings_Click);
			// 
			// listBoxSelectLanguage
			// 
			this.listBoxSelectLanguage.AccessibleDescription = resources.GetString("listBoxSelectLanguage.AccessibleDescription");
			this.listBoxSelectLanguage.AccessibleName = resources.GetString("listBoxSelectLanguage.AccessibleName");
			this.listBoxSelectLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("listBoxSelectLanguage.Anchor")));
			this.listBoxSelectLanguage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("listBoxSelectLanguage.BackgroundImage")));
			this.listBoxSelectLanguage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.listBoxSelectLanguage.ColumnWidth = ((int)(resources.GetObject("listBoxSelectLanguage.ColumnWidth")));
			this.listBoxSelectLanguage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("listBoxSelectLanguage.Dock")));
			this.listBoxSelectLanguage.Enabled = ((bool)(resources.GetObject("listBoxSelectLanguage.Enabled")));
			this.listBoxSelectLanguage.Font = ((System.Drawing.Font)(resources.GetObject("listBoxSelectLanguage.Font")));
			this.listBoxSelectLanguage.HorizontalExtent = ((int)(resources.GetObject("listBoxSelectLanguage.HorizontalExtent")));
			this.listBoxSelectLanguage.HorizontalScrollbar = ((bool)(resources.GetObject("listBoxSelectLanguage.HorizontalScrollbar")));
			this.listBoxSelectLanguage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("listBoxSelectLanguage.ImeMode")));
			this.listBoxSelectLanguage.IntegralHeight = ((bool)(resources.GetObject("listBoxSelectLanguage.IntegralHeight")));
			this.listBoxSelectLanguage.ItemHeight = ((int)(resources.GetObject("listBoxSelectLanguage.ItemHeight")));
			this.listBoxSelectLanguage.Location = ((System.Drawing.Point)(resources.GetObject("listBoxSelectLanguage.Location")));
			this.listBoxSelectLanguage.Name = "listBoxSelectLanguage";
			this.listBoxSelectLanguage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("listBoxSelectLanguage.RightToLeft")));
			this.listBoxSelectLanguage.ScrollAlwaysVisible = ((bool)(resources.GetObject("listBoxSelectLanguage.ScrollAlwaysVisible")));
			this.listBoxSelectLanguage.Size = ((System.Drawing.Size)(resources.GetObject("listBoxSelectLanguage.Size")));
			this.listBoxSelectLanguage.TabIndex = ((int)(resources.GetObject("listBoxSelectLanguage.TabIndex")));
			this.toolTip1.SetToolTip(this.listBoxSelectLanguage, resources.GetString("listBoxSelectLanguage.ToolTip"));
			this.listBoxSelectLanguage.Visible = ((bool)(resources.GetObject("listBoxSelectLanguage.Visible")));
			this.listBoxSelectLanguage.SelectedIndexChanged += new System.EventHandler(this.listBoxSelectLanguage_SelectedIndexChanged);
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.Filter = resources.GetString("saveFileDialog1.Filter");
			this.saveFileDialog1.Title = resources.GetString("saveFileDialog1.Title");
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = resources.GetString("openFileDialog1.Filter");
			this.openFileDialog1.Title = resources.GetString("openFileDialog1.Title");
			// 
			// fileSystemWatcher1
			// 
			this.fileSystemWatcher1.EnableRaisingEvents = true;
			this.fileSystemWatcher1.SynchronizingObject = this;
			this.fileSystemWatcher1.Deleted += new System.IO.FileSystemEventHandler(this.fileSystemWatcher1_Deleted);
			this.fileSystemWatcher1.Renamed += new System.IO.RenamedEventHandler(this.fileSystemWatcher1_Renamed);
			this.fileSystemWatcher1.Changed += new System.IO.FileSystemEventHandler(this.fileSystemWatcher1_Changed);
			this.fileSystemWatcher1.Created += new System.IO.FileSystemEventHandler(this.fileSystemWatcher1_Created);
			// 
			// frmWelbeTix
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AllowDrop = true;
			this.AutoScale = false;
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.panelStepConfigOptions);
			this.Controls.Add(this.pictureBoxHeading);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "frmWelbeTix";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Tag = "";
			this.Text = resources.GetString("$this.Text");
			this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmAimProgrammer_Closing);
			this.Load += new System.EventHandler(this.frmAimProgrammer_Load);
			this.DragOver += new System.Windows.Forms.DragEventHandler(this.frmAimProgrammer_DragOver);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.frmAimProgrammer_DragDrop);
			this.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.frmAimProgrammer_QueryContinueDrag);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.frmAimProgrammer_DragEnter);
			this.DragLeave += new System.EventHandler(this.frmAimProgrammer_DragLeave);
			this.panelStepConfigOptions.ResumeLayout(false);
			this.panelToolBarBottom.ResumeLayout(false);
			this.panelToolbarTop.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panelInputAdvanced.ResumeLayout(false);
			this.groupBoxMessages.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.panelLanguageSelection.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
