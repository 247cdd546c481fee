/*
 * A Windows Forms user control for editing transmitter settings. It shows a fixed protocol label,
 * transmitter and speed drop-downs, a code page drop-down, and four flag check boxes that
 * transmitterChange shows only for the custom transmitter. Host code reads and writes settings
 * through the public properties: each setter stores its field and then moves the matching control,
 * and user edits flow back through the event handlers into the same fields and mostly raise
 * Notify. localise takes a Hashtable of strings, sets the labels and tooltips, reloads the
 * transmitter and speed lists and reapplies the stored selections; until it is called, those two
 * lists stay empty.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Resources;

namespace TalnoVan
{
	/// <summary>
	/// Summary description for TransmitterOptionPanel.
	/// </summary>
	public class TransmitterOptionPanel : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox groupBoxTransmitterStates;
		private System.Windows.Forms.CheckBox ckPortOutputCarrierDetectInvert;
		private System.Windows.Forms.CheckBox ckPortOutputCarrierDetect;
		private System.Windows.Forms.CheckBox ckPortOutputDataInvert;
		private System.Windows.Forms.CheckBox ckPortOutputPttInvert;
		private System.Windows.Forms.Label lblTransmitterConfigCarrierDetectInvert;
		private System.Windows.Forms.Label lblTransmitterConfigCarrierDetect;
		private System.Windows.Forms.Label lblTransmitterConfigDataInvert;
		private System.Windows.Forms.Label lblTransmitterConfigPttInvert;
		private System.Windows.Forms.GroupBox groupBoxTransmitterInfo;
		private System.Windows.Forms.ComboBox cbPocsagSpeed;
		private System.Windows.Forms.ComboBox cbTransmitterConfigTransmitter;
		private System.Windows.Forms.Label lblPocsagSpeed;
		private System.Windows.Forms.Label lblTransmitterConfigTransmitter;
		private System.Windows.Forms.Label lblTransmitterConfigProtocol;
		private System.Windows.Forms.Label lblTransmitterProtocol;

		/// <summary>
		/// Display texts for the labels, filled with defaults and replaced by localise, then pushed
		/// onto the controls by refreshControls.
		/// </summary>
		private String protocolLabel,transmitterLabel,speedLabel,pttInvertLabel;
		private String dataInvertLabel,carrierDetectLabel,carrierDetectInvertLabel;
		/// <summary>
		/// Key prefixes for numbered list entries in the localisation table, so index 0 of the
		/// transmitter list is looked up as cbTransmitterConfigTransmitter0.
		/// </summary>
		private const String transmitterTransmitterLoadPrefix = "cbTransmitterConfigTransmitter";
		private const String transmitterPocsagSpeedLoadPrefix = "cbPocsagSpeed";
		private String txtFillCharSet,txtFillCharSetCancel,txtFillPocsagCodePage;
		private String protocolLabelTip,transmitterLabelTip,speedLabelTip,pttInvertLabelTip;
		private String dataInvertLabelTip,carrierDetectLabelTip,carrierDetectInvertLabelTip;
		private String fillCharSetTip, fillPocsagCodePageTip;

		/// <summary>
		/// Each key constant pairs with the default constant after it; stringsGetEntry falls back
		/// to the default when the table lacks the key.
		/// </summary>
		const String keyTransmitterProtocol = "lblTransmitterConfigProtocol";
		const String defaultTransmitterProtocol = "Protocol";
		const String keyNumTransmitterProtocols = "numTransmitterConfigProtocol";
		/// <summary>
		/// A count of "0" makes loadComboBox use the built-in item list instead of numbered table
		/// entries.
		/// </summary>
		const String defaultNumTransmitterProtocols = "0";

		const String keyTransmitterConfig = "lblTransmitterConfigTransmitter";
		const String defaultTransmitterConfig = "Transmitter";
		const String keyNumTransmitterConfigs = "numTransmitterConfigTransmitter";
		const String defaultNumTransmitterConfigs = "0";

		const String keyPocsagSpeed = "lblPocsagSpeed";
		const String defaultPocsagSpeed = "Transmitter Speed";
		const String keyNumPocsagSpeeds = "numPocsagSpeed";
        const String defaultNumPocsagSpeeds = "0";

		const String keyPttInvert = "lblTransmitterConfigPttInvert";
		const String defaultPttInvert = "PTT Invert";
		const String keyDataInvert = "lblTransmitterConfigDataInvert";
		const String defaultDataInvert = "Data Invert";
		const String keyCarrierDetect = "lblTransmitterConfigCarrierDetect";
		const String defaultCarrierDetect = "Carrier Detect";
		const String keyCarrierInvert = "lblTransmitterConfigCarrierDetectInvert";
		const String defaultCarrierInvert = "Carrier Detect Invert";

		const String keyFillCharSet = "DeviceFillCharSet";
		const String defaultFillCharSet = "Fill Selection";
		const String keyFillCharSetCancel = "DeviceFillCharSetCancel";
		const String defaultFillCharSetCancel = "Cancel";
		const String keyFillPocsagCodePage = "FillPocsagCodePage";
		const String defaultFillPocsagCodePage = "Pocsag Code Page";

		const String keyProtocolLabelTip = "transmitterConfigProtocolTip";
		const String defaultProtocolLabelTip = "Protocol";
		const String keyTransmitterLabelTip = "transmitterConfigTransmitterTip";
		const String defaultTransmitterLabelTip = "Transmitter";
		const String keySpeedLabelTip = "pocsagSpeedTip";
		const String defaultSpeedLabelTip = "Transmitter Speed";
		const String keyPttInvertLabelTip = "transmitterConfigPttInvertTip";
		const String defaultPttInvertLabelTip = "PTT Invert";
		const String keyDataInvertLabelTip = "transmitterConfigDataInvertTip";
		const String defaultDataInvertLabelTip = "Data Invert";
		const String keyCarrierDetectLabelTip = "transmitterConfigCarrierDetectTip";
		const String defaultCarrierDetectLabelTip = "Carrier Detect";
		const String keyCarrierDetectInvertLabelTip = "transmitterConfigCarrierDetectInvertTip";
		const String defaultCarrierDetectInvertLabelTip = "Carrier Detect Invert";
		const String keyFillCharSetTip = "DeviceFillCharSetTip";
		const String defaultFillCharSetTip = "Fill Selection";
		const String keyFillPocsagCodePageTip = "FillPocsagCodePageTip";
		const String defaultFillPocsagCodePageTip = "Pocsag Code Page";

		/// <summary>
		/// Loop bound for defaultCodePageList; it must not exceed the array length or
		/// fillDefaultCodePageSelections indexes past the end.
		/// </summary>
		const int NUM_DEFAULT_CODE_PAGES = 14;
		private int[] defaultCodePageList = new int[]
		{
			936, 1200, 1201, 1250, 1251, 1252, 1253, 1254, 1255, 1256, 1257, 1258, 20127, 65001
		};

		/// <summary>
		/// Combo indexes of the two built-in transmitter items, in the order
		/// loadDefaultTransmitterTypes adds them.
		/// </summary>
		const int transmitterCommtech = 0;
		const int transmitterCustom = 1;
		private System.Windows.Forms.Label lblFillPocsagCodePage;
		private System.Windows.Forms.ComboBox cbPocsagCharSet;
		private System.Windows.Forms.Button btnCharSet;

		/// <summary>
		/// Backing fields for the public properties; the handlers and setters keep them in step
		/// with the controls.
		/// </summary>
		private int protocol;
		private int transmitter;
		private int transmitterSpeed;
		private bool pttInvert;
		private bool dataInvert;
		private bool carrierDetect;
		private bool carrierDetectInvert;
		private int codePagePocsag;
		/// <summary>
		/// Set by a second press of btnCharSet while fillCodePageCombo is scanning, and read by
		/// that scan to stop early.
		/// </summary>
		private bool fillCharSet_quit = false;

		private System.Windows.Forms.ToolTip toolTip1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public TransmitterOptionPanel()
		{
			// Lets the group boxes' transparent back colour show the parent behind the control.
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			protocolLabel = defaultTransmitterProtocol;
			transmitterLabel = defaultTransmitterConfig;
			speedLabel = defaultPocsagSpeed;
			pttInvertLabel = defaultPttInvert;
			dataInvertLabel = defaultDataInvert;
			carrierDetectLabel = defaultCarrierDetect;
			carrierDetectInvertLabel = defaultCarrierInvert;

			protocol = 0;
			transmitter = 0;
			transmitterSpeed = 0;
			pttInvert = false;
			dataInvert = false;
			carrierDetect = false;
			carrierDetectInvert = false;

			// Runs after InitializeComponent has wired the handlers, so selecting the default
			// entry here fires cbPocsagCharSet_SelectedIndexChanged and sets codePagePocsag.
			fillDefaultCodePageSelections();

			initialiseStrings();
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
			ResourceManager resources = new ResourceManager(typeof(TransmitterOptionPanel));
			this.groupBoxTransmitterStates = new System.Windows.Forms.GroupBox();
			this.ckPortOutputCarrierDetectInvert = new System.Windows.Forms.CheckBox();
			this.ckPortOutputCarrierDetect = new System.Windows.Forms.CheckBox();
			this.ckPortOutputDataInvert = new System.Windows.Forms.CheckBox();
			this.ckPortOutputPttInvert = new System.Windows.Forms.CheckBox();
			this.lblTransmitterConfigCarrierDetectInvert = new System.Windows.Forms.Label();
			this.lblTransmitterConfigCarrierDetect = new System.Windows.Forms.Label();
			this.lblTransmitterConfigDataInvert = new System.Windows.Forms.Label();
			this.lblTransmitterConfigPttInvert = new System.Windows.Forms.Label();
			this.groupBoxTransmitterInfo = new System.Windows.Forms.GroupBox();
			this.btnCharSet = new System.Windows.Forms.Button();
			this.cbPocsagCharSet = new System.Windows.Forms.ComboBox();
			this.lblFillPocsagCodePage = new System.Windows.Forms.Label();
			this.cbPocsagSpeed = new System.Windows.Forms.ComboBox();
			this.cbTransmitterConfigTransmitter = new System.Windows.Forms.ComboBox();
			this.lblPocsagSpeed = new System.Windows.Forms.Label();
			this.lblTransmitterConfigTransmitter = new System.Windows.Forms.Label();
			this.lblTransmitterConfigProtocol = new System.Windows.Forms.Label();
			this.lblTransmitterProtocol = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.groupBoxTransmitterStates.SuspendLayout();
			this.groupBoxTransmitterInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxTransmitterStates
			// 
			this.groupBoxTransmitterStates.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxTransmitterStates.Controls.Add(this.ckPortOutputCarrierDetectInvert);
			this.groupBoxTransmitterStates.Controls.Add(this.ckPortOutputCarrierDetect);
			this.groupBoxTransmitterStates.Controls.Add(this.ckPortOutputDataInvert);
			this.groupBoxTransmitterStates.Controls.Add(this.ckPortOutputPttInvert);
			this.groupBoxTransmitterStates.Controls.Add(this.lblTransmitterConfigCarrierDetectInvert);
			this.groupBoxTransmitterStates.Controls.Add(this.lblTransmitterConfigCarrierDetect);
			this.groupBoxTransmitterStates.Controls.Add(this.lblTransmitterConfigDataInvert);
			this.groupBoxTransmitterStates.Controls.Add(this.lblTransmitterConfigPttInvert);
			this.groupBoxTransmitterStates.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.groupBoxTransmitterStates.Location = new System.Drawing.Point(8, 174);
			this.groupBoxTransmitterStates.Name = "groupBoxTransmitterStates";
			this.groupBoxTransmitterStates.Size = new System.Drawing.Size(567, 96);
			this.groupBoxTransmitterStates.TabIndex = 4;
			this.groupBoxTransmitterStates.TabStop = false;
			// 
			// ckPortOutputCarrierDetectInvert
			// 
			this.ckPortOutputCarrierDetectInvert.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ckPortOutputCarrierDetectInvert.Location = new System.Drawing.Point(315, 72);
			this.ckPortOutputCarrierDetectInvert.Name = "ckPortOutputCarrierDetectInvert";
			this.ckPortOutputCarrierDetectInvert.Size = new System.Drawing.Size(10, 15);
			this.ckPortOutputCarrierDetectInvert.TabIndex = 7;
			this.ckPortOutputCarrierDetectInvert.Click += new System.EventHandler(this.ckPortOutputCarrierDetectInvert_Click);
			// 
			// ckPortOutputCarrierDetect
			// 
			this.ckPortOutputCarrierDetect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ckPortOutputCarrierDetect.Location = new System.Drawing.Point(315, 54);
			this.ckPortOutputCarrierDetect.Name = "ckPortOutputCarrierDetect";
			this.ckPortOutputCarrierDetect.Size = new System.Drawing.Size(10, 15);
			this.ckPortOutputCarrierDetect.TabIndex = 6;
			this.ckPortOutputCarrierDetect.Click += new System.EventHandler(this.ckPortOutputCarrierDetect_Click);
			// 
			// ckPortOutputDataInvert
			// 
			this.ckPortOutputDataInvert.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ckPortOutputDataInvert.Location = new System.Drawing.Point(315, 36);
			this.ckPortOutputDataInvert.Name = "ckPortOutputDataInvert";
			this.ckPortOutputDataInvert.Size = new System.Drawing.Size(10, 15);
			this.ckPortOutputDataInvert.TabIndex = 5;
			this.ckPortOutputDataInvert.Click += new System.EventHandler(this.ckPortOutputDataInvert_Click);
			// 
			// ckPortOutputPttInvert
			// 
			this.ckPortOutputPttInvert.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ckPortOutputPttInvert.Location = new System.Drawing.Point(315, 18);
			this.ckPortOutputPttInvert.Name = "ckPortOutputPttInvert";
			this.ckPortOutputPttInvert.Size = new System.Drawing.Size(10, 15);
			this.ckPortOutputPttInvert.TabIndex = 4;
			this.ckPortOutputPttInvert.Click += new System.EventHandler(this.ckPortOutputPttInvert_Click);
			// 
			// lblTransmitterConfigCarrierDetectInvert
			// 
			this.lblTransmitterConfigCarrierDetectInvert.AutoSize = true;
			this.lblTransmitterConfigCarrierDetectInvert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lblTransmitterConfigCarrierDetectInvert.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblTransmitterConfigCarrierDetectInvert.Location = new System.Drawing.Point(8, 70);
			this.lblTransmitterConfigCarrierDetectInvert.Name = "lblTransmitterConfigCarrierDetectInvert";
			this.lblTransmitterConfigCarrierDetectInvert.Size = new System.Drawing.Size(106, 18);
			this.lblTransmitterConfigCarrierDetectInvert.TabIndex = 3;
			this.lblTransmitterConfigCarrierDetectInvert.Tag = "6010";
			this.lblTransmitterConfigCarrierDetectInvert.Text = "Carrier Detect Invert";
			// 
			// lblTransmitterConfigCarrierDetect
			// 
			this.lblTransmitterConfigCarrierDetect.AutoSize = true;
			this.lblTransmitterConfigCarrierDetect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lblTransmitterConfigCarrierDetect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblTransmitterConfigCarrierDetect.Location = new System.Drawing.Point(8, 52);
			this.lblTransmitterConfigCarrierDetect.Name = "lblTransmitterConfigCarrierDetect";
			this.lblTransmitterConfigCarrierDetect.Size = new System.Drawing.Size(75, 18);
			this.lblTransmitterConfigCarrierDetect.TabIndex = 2;
			this.lblTransmitterConfigCarrierDetect.Tag = "6009";
			this.lblTransmitterConfigCarrierDetect.Text = "Carrier Detect";
			// 
			// lblTransmitterConfigDataInvert
			// 
			this.lblTransmitterConfigDataInvert.AutoSize = true;
			this.lblTransmitterConfigDataInvert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lblTransmitterConfigDataInvert.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblTransmitterConfigDataInvert.Location = new System.Drawing.Point(8, 34);
			this.lblTransmitterConfigDataInvert.Name = "lblTransmitterConfigDataInvert";
			this.lblTransmitterConfigDataInvert.Size = new System.Drawing.Size(60, 18);
			this.lblTransmitterConfigDataInvert.TabIndex = 1;
			this.lblTransmitterConfigDataInvert.Tag = "6008";
			this.lblTransmitterConfigDataInvert.Text = "Data Invert";
			// 
			// lblTransmitterConfigPttInvert
			// 
			this.lblTransmitterConfigPttInvert.AutoSize = true;
			this.lblTransmitterConfigPttInvert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lblTransmitterConfigPttInvert.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblTransmitterConfigPttInvert.Location = new System.Drawing.Point(8, 16);
			this.lblTransmitterConfigPttInvert.Name = "lblTransmitterConfigPttInvert";
			this.lblTransmitterConfigPttInvert.Size = new System.Drawing.Size(57, 18);
			this.lblTransmitterConfigPttInvert.TabIndex = 0;
			this.lblTransmitterConfigPttInvert.Tag = "6007";
			this.lblTransmitterConfigPttInvert.Text = "PTT Invert";
			// 
			// groupBoxTransmitterInfo
			// 
			this.groupBoxTransmitterInfo.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxTransmitterInfo.Controls.Add(this.btnCharSet);
			this.groupBoxTransmitterInfo.Controls.Add(this.cbPocsagCharSet);
			this.groupBoxTransmitterInfo.Controls.Add(this.lblFillPocsagCodePage);
			this.groupBoxTransmitterInfo.Controls.Add(this.cbPocsagSpeed);
			this.groupBoxTransmitterInfo.Controls.Add(this.cbTransmitterConfigTransmitter);
			this.groupBoxTransmitterInfo.Controls.Add(this.lblPocsagSpeed);
			this.groupBoxTransmitterInfo.Controls.Add(this.lblTransmitterConfigTransmitter);
			this.groupBoxTransmitterInfo.Controls.Add(this.lblTransmitterConfigProtocol);
			this.groupBoxTransmitterInfo.Controls.Add(this.lblTransmitterProtocol);
			this.groupBoxTransmitterInfo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.groupBoxTransmitterInfo.Location = new System.Drawing.Point(8, 8);
			this.groupBoxTransmitterInfo.Name = "groupBoxTransmitterInfo";
			this.groupBoxTransmitterInfo.Size = new System.Drawing.Size(567, 150);
			this.groupBoxTransmitterInfo.TabIndex = 3;
			this.groupBoxTransmitterInfo.TabStop = false;
			// 
			// btnCharSet
			// 
			this.btnCharSet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCharSet.BackgroundImage")));
			this.btnCharSet.Location = new System.Drawing.Point(440, 109);
			this.btnCharSet.Name = "btnCharSet";
			this.btnCharSet.Size = new System.Drawing.Size(112, 24);
			this.btnCharSet.TabIndex = 41;
			this.btnCharSet.Text = "Fill Selection";
			this.btnCharSet.Click += new System.EventHandler(this.btnCharSet_Click);
			// 
			// cbPocsagCharSet
			// 
			this.cbPocsagCharSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPocsagCharSet.ItemHeight = 15;
			this.cbPocsagCharSet.Location = new System.Drawing.Point(160, 110);
			this.cbPocsagCharSet.Name = "cbPocsagCharSet";
			this.cbPocsagCharSet.Size = new System.Drawing.Size(264, 23);
			this.cbPocsagCharSet.TabIndex = 40;
			this.cbPocsagCharSet.SelectedIndexChanged += new System.EventHandler(this.cbPocsagCharSet_SelectedIndexChanged);
			// 
			// lblFillPocsagCodePage
			// 
			this.lblFillPocsagCodePage.AutoSize = true;
			this.lblFillPocsagCodePage.Location = new System.Drawing.Point(8, 112);
			this.lblFillPocsagCodePage.Name = "lblFillPocsagCodePage";
			this.lblFillPocsagCodePage.Size = new System.Drawing.Size(121, 18);
			this.lblFillPocsagCodePage.TabIndex = 39;
			this.lblFillPocsagCodePage.Text = "lblFillPocsagCodePage";
			// 
			// cbPocsagSpeed
			// 
			this.cbPocsagSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPocsagSpeed.ItemHeight = 15;
			this.cbPocsagSpeed.Location = new System.Drawing.Point(160, 83);
			this.cbPocsagSpeed.Name = "cbPocsagSpeed";
			this.cbPocsagSpeed.Size = new System.Drawing.Size(165, 23);
			this.cbPocsagSpeed.TabIndex = 5;
			this.cbPocsagSpeed.Tag = "6006";
			this.cbPocsagSpeed.SelectedIndexChanged += new System.EventHandler(this.cbPocsagSpeed_SelectedIndexChanged);
			// 
			// cbTransmitterConfigTransmitter
			// 
			this.cbTransmitterConfigTransmitter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbTransmitterConfigTransmitter.ItemHeight = 15;
			this.cbTransmitterConfigTransmitter.Location = new System.Drawing.Point(160, 53);
			this.cbTransmitterConfigTransmitter.Name = "cbTransmitterConfigTransmitter";
			this.cbTransmitterConfigTransmitter.Size = new System.Drawing.Size(165, 23);
			this.cbTransmitterConfigTransmitter.TabIndex = 4;
			this.cbTransmitterConfigTransmitter.Tag = "6004";
			this.cbTransmitterConfigTransmitter.SelectedIndexChanged += new System.EventHandler(this.cbTransmitterConfigTransmitter_SelectedIndexChanged);
			// 
			// lblPocsagSpeed
			// 
			this.lblPocsagSpeed.AutoSize = true;
			this.lblPocsagSpeed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lblPocsagSpeed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblPocsagSpeed.Location = new System.Drawing.Point(10, 85);
			this.lblPocsagSpeed.Name = "lblPocsagSpeed";
			this.lblPocsagSpeed.Size = new System.Drawing.Size(97, 18);
			this.lblPocsagSpeed.TabIndex = 2;
			this.lblPocsagSpeed.Tag = "6005";
			this.lblPocsagSpeed.Text = "Transmitter Speed";
			// 
			// lblTransmitterConfigTransmitter
			// 
			this.lblTransmitterConfigTransmitter.AutoSize = true;
			this.lblTransmitterConfigTransmitter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lblTransmitterConfigTransmitter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblTransmitterConfigTransmitter.Location = new System.Drawing.Point(10, 55);
			this.lblTransmitterConfigTransmitter.Name = "lblTransmitterConfigTransmitter";
			this.lblTransmitterConfigTransmitter.Size = new System.Drawing.Size(61, 18);
			this.lblTransmitterConfigTransmitter.TabIndex = 1;
			this.lblTransmitterConfigTransmitter.Tag = "6003";
			this.lblTransmitterConfigTransmitter.Text = "Transmitter";
			// 
			// lblTransmitterConfigProtocol
			// 
			this.lblTransmitterConfigProtocol.AutoSize = true;
			this.lblTransmitterConfigProtocol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lblTransmitterConfigProtocol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblTransmitterConfigProtocol.Location = new System.Drawing.Point(10, 25);
			this.lblTransmitterConfigProtocol.Name = "lblTransmitterConfigProtocol";
			this.lblTransmitterConfigProtocol.Size = new System.Drawing.Size(46, 18);
			this.lblTransmitterConfigProtocol.TabIndex = 0;
			this.lblTransmitterConfigProtocol.Tag = "6001";
			this.lblTransmitterConfigProtocol.Text = "Protocol";
			// 
			// lblTransmitterProtocol
			// 
			this.lblTransmitterProtocol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTransmitterProtocol.Location = new System.Drawing.Point(160, 23);
			this.lblTransmitterProtocol.Name = "lblTransmitterProtocol";
			this.lblTransmitterProtocol.Size = new System.Drawing.Size(165, 23);
			this.lblTransmitterProtocol.TabIndex = 6;
			this.lblTransmitterProtocol.Text = "POCSAG";
			this.lblTransmitterProtocol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TransmitterOptionPanel
			// 
			this.Controls.Add(this.groupBoxTransmitterStates);
			this.Controls.Add(this.groupBoxTransmitterInfo);
			this.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "TransmitterOptionPanel";
			this.Size = new System.Drawing.Size(588, 424);
			this.groupBoxTransmitterStates.ResumeLayout(false);
			this.groupBoxTransmitterInfo.ResumeLayout(false);
			this.ResumeLayout(false);

		} 
		#endregion

		[Description("Notifies listeners whenever the control state changes.")]
		public event EventHandler Notify;

		protected virtual void OnNotify(EventArgs e)
		{
			// Raises the event only when at least one listener is attached.
			if (this.Notify != null) this.Notify(this, e);
		}

		private void notify()
		{
			// Notify any listeners
			EventArgs e = new EventArgs();
			this.OnNotify(e);
		}

		private void initialiseStrings()
		{
			protocolLabel = defaultTransmitterProtocol;
			transmitterLabel = defaultTransmitterConfig;
			speedLabel = defaultPocsagSpeed;
			pttInvertLabel = defaultPttInvert;
			dataInvertLabel = defaultDataInvert;
			carrierDetectLabel = defaultCarrierDetect;
			carrierDetectInvertLabel = defaultCarrierInvert;
			txtFillCharSet = defaultFillCharSet;
			txtFillPocsagCodePage = defaultFillPocsagCodePage;
			txtFillCharSetCancel = defaultFillCharSetCancel;

			protocolLabelTip = defaultProtocolLabelTip;
			transmitterLabelTip = defaultTransmitterLabelTip;
			speedLabelTip = defaultSpeedLabelTip;
			pttInvertLabelTip = defaultPttInvertLabelTip;
			dataInvertLabelTip = defaultDataInvertLabelTip;
			carrierDetectLabelTip = defaultCarrierDetectLabelTip;
			carrierDetectInvertLabelTip = defaultCarrierDetectInvertLabelTip;
			fillCharSetTip = defaultFillCharSetTip;
			fillPocsagCodePageTip = defaultFillPocsagCodePageTip;
		}

		/// <summary>
		/// Returns the table entry for key, or defaultValue when the key is absent; an entry that
		/// is not a String makes the cast throw.
		/// </summary>
		private string stringsGetEntry(Hashtable ht, String key, String defaultValue)
		{
			String value = defaultValue;
			if (ht.ContainsKey(key))
			{
				value = (String)ht[key];
			}
			return(value);
		}


		private delegate void comboLoadDefaultDelegate(ComboBox cb);
		/// <summary>
		/// Fills cb either from the built-in loader or from numbered table entries. The count under
		/// key must parse as an integer, or Int32.Parse throws. For a count of 3 and prefix
		/// cbPocsagSpeed, entries cbPocsagSpeed0 to cbPocsagSpeed2 are read; a missing or empty
		/// entry is skipped, so later items move down one index and stored selections then point at
		/// different entries.
		/// </summary>
		private void loadComboBox(ComboBox cb, Hashtable ht, String key, String dflt, String loadPrefix, comboLoadDefaultDelegate load)
		{
			cb.BeginUpdate();
			cb.Items.Clear();

			String sCount = stringsGetEntry(ht,key,dflt);

			int count = Int32.Parse(sCount);
			if (count == 0)
			{
				load(cb);
			}
			else
			{
				for (int i=0;i<count;i++)
				{
					key = String.Format(loadPrefix+"{0}",i);
					String str = stringsGetEntry(ht,key,"");
					if (str != "")
						cb.Items.Add(str);
				}
			}
			cb.EndUpdate();
		}

		/// <summary>
		/// Writes the built-in keys and default texts into ht, with both list counts set to "0".
		/// Hashtable.Add throws if a key is already present, so ht must not hold these keys yet.
		/// The fill-button and code page keys are not added, so localise uses its defaults for
		/// those.
		/// </summary>
		public void localiseDefault(Hashtable ht)
		{
			ht.Add(keyTransmitterProtocol,defaultTransmitterProtocol);
			ht.Add(keyNumTransmitterProtocols,defaultNumTransmitterProtocols);
			ht.Add(keyTransmitterConfig,defaultTransmitterConfig);
			ht.Add(keyNumTransmitterConfigs,defaultNumTransmitterConfigs);
			ht.Add(keyPocsagSpeed,defaultPocsagSpeed);
			ht.Add(keyNumPocsagSpeeds,defaultNumPocsagSpeeds);
			ht.Add(keyPttInvert,defaultPttInvert);
			ht.Add(keyDataInvert,defaultDataInvert);
			ht.Add(keyCarrierDetect,defaultCarrierDetect);
			ht.Add(keyCarrierInvert,defaultCarrierInvert);

			ht.Add(keyProtocolLabelTip,defaultProtocolLabelTip);
			ht.Add(keyTransmitterLabelTip,defaultTransmitterLabelTip);
			ht.Add(keySpeedLabelTip,defaultSpeedLabelTip);
			ht.Add(keyPttInvertLabelTip,defaultPttInvertLabelTip);
			ht.Add(keyDataInvertLabelTip,defaultDataInvertLabelTip);			
			ht.Add(keyCarrierDetectLabelTip,defaultCarrierDetectLabelTip);
			ht.Add(keyCarrierDetectInvertLabelTip,defaultCarrierDetectInvertLabelTip);
		}


		/// <summary>
		/// Order matters here: the texts and both lists are reloaded first, then refreshControls
		/// puts the texts and tooltips on the controls and updateControls reselects the stored
		/// transmitter, speed and flag values in the freshly filled lists.
		/// </summary>
		public void localise(Hashtable ht)
		{
			protocolLabel = stringsGetEntry(ht,keyTransmitterProtocol,defaultTransmitterProtocol);
			transmitterLabel = stringsGetEntry(ht,keyTransmitterConfig,defaultTransmitterConfig);
			loadComboBox(cbTransmitterConfigTransmitter,ht,keyNumTransmitterConfigs,defaultNumTransmitterConfigs,transmitterTransmitterLoadPrefix,loadDefaultTransmitterTypes);
			speedLabel = stringsGetEntry(ht,keyPocsagSpeed,defaultPocsagSpeed);
			loadComboBox(cbPocsagSpeed,ht,keyNumPocsagSpeeds,defaultNumPocsagSpeeds,transmitterPocsagSpeedLoadPrefix,loadDefaultPocsagSpeeds);

			pttInvertLabel = stringsGetEntry(ht,keyPttInvert,defaultPttInvert);
			dataInvertLabel = stringsGetEntry(ht,keyDataInvert,defaultDataInvert);
			carrierDetectLabel = stringsGetEntry(ht,keyCarrierDetect,defaultCarrierDetect);
			carrierDetectInvertLabel = stringsGetEntry(ht,keyCarrierInvert,defaultCarrierInvert);

			txtFillCharSet = stringsGetEntry(ht, keyFillCharSet,defaultFillCharSet);
			txtFillCharSetCancel = stringsGetEntry(ht, keyFillCharSetCancel,defaultFillCharSetCancel);
			txtFillPocsagCodePage = stringsGetEntry(ht, keyFillPocsagCodePage,defaultFillPocsagCodePage);

			protocolLabelTip = stringsGetEntry(ht,keyProtocolLabelTip,defaultProtocolLabelTip);
			transmitterLabelTip = stringsGetEntry(ht,keyTransmitterLabelTip,defaultTransmitterLabelTip);
			speedLabelTip = stringsGetEntry(ht,keySpeedLabelTip,defaultSpeedLabelTip);
			pttInvertLabelTip =  stringsGetEntry(ht,keyPttInvertLabelTip,defaultPttInvertLabelTip);
			dataInvertLabelTip =  stringsGetEntry(ht,keyDataInvertLabelTip,defaultDataInvertLabelTip);
			carrierDetectLabelTip = stringsGetEntry(ht,keyCarrierDetectLabelTip,defaultCarrierDetectLabelTip);
			carrierDetectInvertLabelTip = stringsGetEntry(ht,keyCarrierDetectInvertLabelTip,defaultCarrierDetectInvertLabelTip);
			fillCharSetTip = stringsGetEntry(ht,keyFillCharSetTip,defaultFillCharSetTip);
			fillPocsagCodePageTip = stringsGetEntry(ht,keyFillPocsagCodePageTip,defaultFillPocsagCodePageTip);

			refreshControls();
			updateControls();
		}

		/// <summary>
		/// Nothing in this class calls this loader; the protocol is shown as a fixed label instead.
		/// </summary>
		private void loadDefaultTransmitterProtocols(ComboBox cb)
		{
			cb.Items.Add("POCSAG");
		}

		/// <summary>
		/// Item order must match the transmitterCommtech and transmitterCustom indexes used by
		/// transmitterChange.
		/// </summary>
		private void loadDefaultTransmitterTypes(ComboBox cb)
		{
			cb.Items.Add("Commtech Transmitter");
			cb.Items.Add("<Custom>");
		}

		private void loadDefaultPocsagSpeeds(ComboBox cb)
		{
			cb.Items.Add("512");
			cb.Items.Add("1200");
			cb.Items.Add("2400");
		}

		

		// --------- utility classes

		private class EncodingComboWrapper
		{

			private Encoding encoding;

			/// <summary>
			/// Wraps an Encoding so the code page combo can show a readable name while keeping the
			/// code page number.
			/// </summary>
			public EncodingComboWrapper( Encoding enc )
			{
				encoding = enc;
			}

			/// <summary>
			/// Returns 0 when the wrapped encoding is null.
			/// </summary>
			public int getCodePage()
			{
				int codePage=0;

				if(encoding != null)
				{
					codePage = encoding.CodePage;
				}
				return codePage;
			}

			/// <summary>
			/// The combo displays this text, in the form "(N) - name", or "Undefined" for a null
			/// encoding.
			/// </summary>
			public override string ToString()
			{
				String disp="Undefined";

				if(encoding != null)
				{
					disp = "(" + encoding.CodePage + ") - " + encoding.EncodingName;
				}
				return disp;
			}

		}


		// --------- utility functions

		private int getSelectedPocsagCodePage()
		{
			// With nothing selected, the code page comes from Encoding.GetEncoding(0), the
			// platform default encoding.
			int codePage = cbPocsagCharSet.SelectedIndex;

			if(codePage < 0)
			{
				Encoding enc = Encoding.GetEncoding(0);
				codePage = enc.CodePage;
			}
			else
			{
				EncodingComboWrapper ecw = (EncodingComboWrapper) cbPocsagCharSet.SelectedItem;

				if(ecw != null)
				{
					codePage = ecw.getCodePage();
				}
			}
			return codePage;
		}
		

		/// <summary>
		/// Selects the first entry whose code page matches; if none does, a new entry for that code
		/// page is appended and selected. Either way the selection change runs
		/// cbPocsagCharSet_SelectedIndexChanged, which reads the code page back from the chosen
		/// item.
		/// </summary>
		private void setSelectedPocsagCodePage(int codePage)
		{
		
			for(int i=0;i<cbPocsagCharSet.Items.Count;i++)
			{
				EncodingComboWrapper ecw = (EncodingComboWrapper) cbPocsagCharSet.Items[i];
	
				if(ecw != null && codePage == ecw.getCodePage())
				{
					cbPocsagCharSet.SelectedIndex = i;
					return;
				}
			}
			Encoding enc = Encoding.GetEncoding(codePage);
			cbPocsagCharSet.SelectedIndex = cbPocsagCharSet.Items.Add( new EncodingComboWrapper(enc) );
		}


		private void fillDefaultCodePageSelections()
		{
			for(int i=0;i<NUM_DEFAULT_CODE_PAGES;i++)
			{
				int codePage = defaultCodePageList[i];

				try
				{
					// Code pages the platform cannot provide throw here and are left out of the
					// list.
					Encoding enc = Encoding.GetEncoding(codePage);
					EncodingComboWrapper ecw = new EncodingComboWrapper(enc);
					cbPocsagCharSet.Items.Add(ecw);
				}
				catch
				{
					// anything goes wrong - ignore it
				}
			}

			// default set as index 5
			cbPocsagCharSet.SelectedIndex = 5;
		}

		/// <summary>
		/// Forwards to Utils.setToolTipText for every tooltip this control sets.
		/// </summary>
		private void setToolTipText(ToolTip tip, Control ctrl, String tipText)
		{
			Utils.setToolTipText(tip,ctrl,tipText);
		}

		/// <summary>
		/// Only the label texts and tooltips are set here; lblTransmitterProtocol keeps its
		/// designer text and gets only a tooltip.
		/// </summary>
		private void refreshControls()
		{
			lblTransmitterConfigProtocol.Text = protocolLabel;
			lblTransmitterConfigTransmitter.Text = transmitterLabel;
			lblPocsagSpeed.Text = speedLabel;
			lblTransmitterConfigPttInvert.Text = pttInvertLabel;
			lblTransmitterConfigDataInvert.Text = dataInvertLabel;
			lblTransmitterConfigCarrierDetect.Text = carrierDetectLabel;
			lblTransmitterConfigCarrierDetectInvert.Text = carrierDetectInvertLabel;
			btnCharSet.Text = txtFillCharSet;
			lblFillPocsagCodePage.Text = txtFillPocsagCodePage;

			setToolTipText(toolTip1,lblTransmitterProtocol,protocolLabelTip);
			setToolTipText(toolTip1,lblTransmitterConfigProtocol,protocolLabelTip);

			setToolTipText(toolTip1,cbTransmitterConfigTransmitter,transmitterLabelTip);
			setToolTipText(toolTip1,lblTransmitterConfigTransmitter,transmitterLabelTip);

			setToolTipText(toolTip1,cbPocsagSpeed,speedLabelTip);
			setToolTipText(toolTip1,lblPocsagSpeed,speedLabelTip);

			setToolTipText(toolTip1,ckPortOutputPttInvert,pttInvertLabelTip);
			setToolTipText(toolTip1,lblTransmitterConfigPttInvert,pttInvertLabelTip);

			setToolTipText(toolTip1,ckPortOutputDataInvert,dataInvertLabelTip);
			setToolTipText(toolTip1,lblTransmitterConfigDataInvert,dataInvertLabelTip);

			setToolTipText(toolTip1,ckPortOutputCarrierDetect,carrierDetectLabelTip);
			setToolTipText(toolTip1,lblTransmitterConfigCarrierDetect,carrierDetectLabelTip);

			setToolTipText(toolTip1,ckPortOutputCarrierDetectInvert,carrierDetectInvertLabelTip);
			setToolTipText(toolTip1,lblTransmitterConfigCarrierDetectInvert,carrierDetectInvertLabelTip);

			setToolTipText(toolTip1,btnCharSet,fillCharSetTip);
			setToolTipText(toolTip1,cbPocsagCharSet,fillPocsagCodePageTip);
		}

		/// <summary>
		/// When newTransmitter is true, both built-in transmitters reset all four flags to false;
		/// any other index leaves them unchanged. The flag group is shown and enabled only for
		/// index 1, the custom transmitter.
		/// </summary>
		private void transmitterChange(bool newTransmitter)
		{
			// set default values when a new transmitter is selected
			if (newTransmitter)
			{
				switch (transmitter)
				{
					case transmitterCommtech:	// Commtech - default value for PTT etc. fields
												pttInvert=false;
												dataInvert=false;
												carrierDetect=false;
												carrierDetectInvert=false;
					break;

					case transmitterCustom:		// Custom - default value for PTT etc. fields
												pttInvert=false;
												dataInvert=false;
												carrierDetect=false;
												carrierDetectInvert=false;
					break;
				}
			}

			// enable PTT, CarrierDetect and DataInvert fields if custom transmitter selected
			if (transmitter == transmitterCustom)
			{
				groupBoxTransmitterStates.Enabled = true;
				groupBoxTransmitterStates.Visible = true;
			}
			else
			{
				groupBoxTransmitterStates.Enabled = false;
				groupBoxTransmitterStates.Visible = false;
			}
			// The checkboxes are redrawn from the flags. This also re-applies the
			// transmitter and speed selections.
			updateControls();
		}

		private void fillCodePageCombo()
		{
		
			// A press while a scan is running finds the button showing the cancel text, so it only
			// sets the quit flag and returns; the running scan sees the flag at its next step.
			if( btnCharSet.Text == txtFillCharSetCancel )
			{
				fillCharSet_quit = true;
				return;
			}

			this.Cursor = Cursors.WaitCursor;

			cbPocsagCharSet.Items.Clear();
			btnCharSet.Text = txtFillCharSetCancel;

			// Tries every code page number from 0 to 65535 and keeps the ones the platform
			// supports. Application.DoEvents every 256 numbers keeps the window painting and lets
			// a second button click reach this method during the loop.
			for(int i=0;i<65536;i++)
			{
				if(fillCharSet_quit)
				{
					fillCharSet_quit = false;
					break;
				}

				try
				{
					Encoding enc = Encoding.GetEncoding(i);
					EncodingComboWrapper ecw = new EncodingComboWrapper(enc);
					cbPocsagCharSet.Items.Add(ecw);
				}
				catch
				{
					// does it even matter if this fails
				}

				if(i%256 == 0)
				{
					// update screen every 256
					Application.DoEvents();
				}
			}

			// After a full or cancelled scan the first entry is selected, which also updates
			// codePagePocsag through the selection handler.
			cbPocsagCharSet.SelectedIndex = 0;

			this.Cursor = Cursors.Default;

			btnCharSet.Text = txtFillCharSet;
		}



		// --------- control updates

		private void updateOneCombo( ComboBox cb, int sel )
		{
			// An out-of-range sel falls back to index 0: with three speeds loaded, sel 3 selects
			// index 0. A negative sel passes the count test and clears the selection. With no
			// items, nothing is selected.
			cb.BeginUpdate();
			if (cb.Items.Count > 0)
			{
				if (cb.Items.Count > sel)
					cb.SelectedIndex = sel;
				else
					cb.SelectedIndex = 0;
			}
			cb.EndUpdate();
		}

		private void updateTransmitterControl()
		{
			updateOneCombo(cbTransmitterConfigTransmitter,transmitter);
		}

		private void updateSpeedControl()
		{
			updateOneCombo(cbPocsagSpeed,transmitterSpeed);
		}

		private void updatePttInvertControl()
		{
			// The check box shows the opposite of pttInvert: it is ticked when pttInvert is false.
			// ckPortOutputPttInvert_Click inverts it back, so the field and box stay consistent.
			ckPortOutputPttInvert.Checked=!pttInvert;
		}

		private void updateDataInvertControl()
		{
			ckPortOutputDataInvert.Checked=dataInvert;
		}

		private void updateCarrierDetectControl()
		{
			ckPortOutputCarrierDetect.Checked=carrierDetect;
		}

		private void updateCarrierDetectInvertControl()
		{
			ckPortOutputCarrierDetectInvert.Checked=carrierDetectInvert;
		}

		private void updateControls()
		{
			updateTransmitterControl();
			updateSpeedControl();
			updatePttInvertControl();
			updateDataInvertControl();
			updateCarrierDetectControl();
			updateCarrierDetectInvertControl();
		}

		private void updateCodePagePocsagControl()
		{
			setSelectedPocsagCodePage( codePagePocsag );
		}

		/// <summary>
		/// Nothing in this class changes protocol after the constructor sets it to 0.
		/// </summary>
		[Browsable(false)]
		public int Protocol
		{
			get
			{
				return(protocol);
			}
		}

		[Browsable(false)]
		public int Transmitter
		{
			get
			{
				return(transmitter);
			}

			// Setting the field before moving the combo means the selection handler sees no change
			// of transmitter, so the flags keep their values; the handler still runs
			// transmitterChange and raises Notify if the index moved.
			set
			{
				transmitter = value;
				updateTransmitterControl();
			}
		}

		[Browsable(false)]
		public int Speed
		{
			get
			{
				return(transmitterSpeed);
			}

			// If value is beyond the loaded list, the combo falls back to index 0 and the
			// selection handler overwrites transmitterSpeed with 0; setting 5 with three speeds
			// loaded leaves Speed at 0.
			set
			{
				transmitterSpeed = value;
				updateSpeedControl();
			}
		}

		[Browsable(false)]
		public bool PttInvert
		{
			get
			{
				return(pttInvert);
			}

			// Setting Checked from code does not raise Click, so the setters for the four flags
			// raise no Notify.
			set
			{
				pttInvert = value;
				updatePttInvertControl();
			}
		}

		[Browsable(false)]
		public bool DataInvert
		{
			get
			{
				return(dataInvert);
			}

			set
			{
				dataInvert = value;
				updateDataInvertControl();
			}
		}

		[Browsable(false)]
		public bool CarrierDetect
		{
			get
			{
				return(carrierDetect);
			}

			set
			{
				carrierDetect = value;
				updateCarrierDetectControl();
			}
		}

		[Browsable(false)]
		public bool CarrierDetectInvert
		{
			get
			{
				return(carrierDetectInvert);
			}

			set
			{
				carrierDetectInvert = value;
				updateCarrierDetectInvertControl();
			}
		}

		[Browsable(false)]
		public int CodePagePocsag
		{
			get
			{
				return(codePagePocsag);
			}

			// The stored value is reselected, or added, in the combo; the selection handler then
			// reassigns codePagePocsag from that item and raises no Notify.
			set
			{
				codePagePocsag = value;
				updateCodePagePocsagControl();
			}
		}

		private void cbTransmitterConfigTransmitter_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// This handler also runs when the Transmitter setter or updateControls changes the
			// index, not only on user input. Only a different transmitter resets the invert and
			// carrier flags to false; re-selecting the stored one keeps them.
			bool newTransmitter = (transmitter != cbTransmitterConfigTransmitter.SelectedIndex);
			transmitter = cbTransmitterConfigTransmitter.SelectedIndex;
			this.transmitterChange(newTransmitter);
			notify();
		}

		private void cbPocsagSpeed_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A cleared selection stores -1 here.
			transmitterSpeed = cbPocsagSpeed.SelectedIndex;
			notify();
		}

		private void ckPortOutputPttInvert_Click(object sender, System.EventArgs e)
		{
			// Inverted to match updatePttInvertControl, which ticks the box when pttInvert is
			// false.
			pttInvert = !ckPortOutputPttInvert.Checked;
			notify();
		}

		private void ckPortOutputDataInvert_Click(object sender, System.EventArgs e)
		{
			dataInvert = ckPortOutputDataInvert.Checked;
			notify();
		}

		private void ckPortOutputCarrierDetect_Click(object sender, System.EventArgs e)
		{
			carrierDetect = ckPortOutputCarrierDetect.Checked;
			notify();
		}

		private void ckPortOutputCarrierDetectInvert_Click(object sender, System.EventArgs e)
		{
			carrierDetectInvert = ckPortOutputCarrierDetectInvert.Checked;
			notify();
		}

		private void cbPocsagCharSet_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Unlike the other handlers, this one raises no Notify.
			codePagePocsag = getSelectedPocsagCodePage();
		}


		private void btnCharSet_Click(object sender, System.EventArgs e)
		{
			// The same click starts a scan or, during a scan, cancels it; fillCodePageCombo tells
			// the two apart by the button text.
			fillCodePageCombo();
		}
	}
}
