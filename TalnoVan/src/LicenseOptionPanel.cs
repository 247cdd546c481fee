/*
 * Decodes a licence key through MLicense, shows its status, POCSAG and serial flags and input
 * count in four labels, and holds three 0-255 background colour values. Each key change runs
 * readLicense, which stores the decode result in wellFormed; the capability properties read that
 * flag together with the values license kept from the same decode. Edits made in the boxes raise
 * Notify. Setting License raises it once, and setting a colour does not. Localise fills the texts
 * from a Hashtable and falls back to the English defaults.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TalnoVan
{
	/// <summary>
	/// The licensing page: the unit's licence key, what it licenses, and the program's background
	/// colour. Keys are read back through MLicense.
	/// </summary>
	public class LicenseOptionPanel : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.GroupBox groupBoxLicense;
		private System.Windows.Forms.Label lblLicenseKey;
		private System.Windows.Forms.TextBox txtLicenseKey;
		private System.Windows.Forms.Label lblLicenseStatus;
		private System.Windows.Forms.Label lblLicensePocsag;
		private System.Windows.Forms.Label lblLicenseSerial;
		private System.Windows.Forms.Label lblLicenseInputs;
		private System.Windows.Forms.GroupBox groupBoxColour;
		private System.Windows.Forms.Label lblRed;
		private System.Windows.Forms.Label lblGreen;
		private System.Windows.Forms.Label lblBlue;
		private System.Windows.Forms.NumericUpDown numRed;
		private System.Windows.Forms.NumericUpDown numGreen;
		private System.Windows.Forms.NumericUpDown numBlue;

		/// <summary>
		/// Each key pairs with the default after it. localiseDefault writes these pairs into a
		/// table, and localise reads them back, using the default where a key is missing.
		/// </summary>
		private const string keyLicenseGroup = "lblLicenseGroup";
		private const string defaultLicenseGroup = "Licence";
		private const string keyLicenseKey = "lblLicenseKey";
		private const string defaultLicenseKey = "Licence Key";
		private const string keyLicenseValid = "LicenseValid";
		private const string defaultLicenseValid = "Valid licence for unit {0}";
		private const string keyLicenseNoOutput = "LicenseNoOutput";
		private const string defaultLicenseNoOutput = "The licence for unit {0} licenses no output";
		private const string keyLicenseInvalid = "LicenseInvalid";
		private const string defaultLicenseInvalid = "The licence key is not valid";
		private const string keyLicensePocsag = "LicensePocsag";
		private const string defaultLicensePocsag = "POCSAG transmitter: {0}";
		private const string keyLicenseSerial = "LicenseSerial";
		private const string defaultLicenseSerial = "Serial output: {0}";
		private const string keyLicenseInputs = "LicenseInputs";
		private const string defaultLicenseInputs = "Licensed inputs: {0}";
		private const string keyLicenseYes = "LicenseYes";
		private const string defaultLicenseYes = "Yes";
		private const string keyLicenseNo = "LicenseNo";
		private const string defaultLicenseNo = "No";
		private const string keyColourGroup = "lblBackgroundColour";
		private const string defaultColourGroup = "Background Colour";
		private const string keyRed = "lblBackgroundRed";
		private const string defaultRed = "Red";
		private const string keyGreen = "lblBackgroundGreen";
		private const string defaultGreen = "Green";
		private const string keyBlue = "lblBackgroundBlue";
		private const string defaultBlue = "Blue";

		/// <summary>
		/// These format strings are filled into the status labels on each decode. They start at the
		/// defaults, so the constructor's readLicense works before localise is ever called.
		/// </summary>
		private string txtValid = defaultLicenseValid;
		private string txtNoOutput = defaultLicenseNoOutput;
		private string txtInvalid = defaultLicenseInvalid;
		private string txtPocsag = defaultLicensePocsag;
		private string txtSerial = defaultLicenseSerial;
		private string txtInputs = defaultLicenseInputs;
		private string txtYes = defaultLicenseYes;
		private string txtNo = defaultLicenseNo;

		/// <summary>
		/// Holds the serial number and capabilities from the last decode; decodeLicense resets both
		/// to 0 when it rejects a key.
		/// </summary>
		private MLicense license = new MLicense();
		/// <summary>
		/// Result of the last decodeLicense. While it is false, every capability property gives
		/// false or 0, whatever license holds.
		/// </summary>
		private bool wellFormed = false;
		// set while the program itself fills a box, so only the user's edits raise Notify
		private bool updating = false;

		private System.ComponentModel.Container components = null;

		public LicenseOptionPanel()
		{
			// Lets this control accept Color.Transparent as a BackColor, which Windows Forms
			// otherwise refuses with an exception.
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			InitializeComponent();
			// The box is still empty here, so the decode fails on length and the labels start as
			// the invalid text with No, No and 0.
			readLicense();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.groupBoxLicense = new System.Windows.Forms.GroupBox();
			this.lblLicenseKey = new System.Windows.Forms.Label();
			this.txtLicenseKey = new System.Windows.Forms.TextBox();
			this.lblLicenseStatus = new System.Windows.Forms.Label();
			this.lblLicensePocsag = new System.Windows.Forms.Label();
			this.lblLicenseSerial = new System.Windows.Forms.Label();
			this.lblLicenseInputs = new System.Windows.Forms.Label();
			this.groupBoxColour = new System.Windows.Forms.GroupBox();
			this.lblRed = new System.Windows.Forms.Label();
			this.lblGreen = new System.Windows.Forms.Label();
			this.lblBlue = new System.Windows.Forms.Label();
			this.numRed = new System.Windows.Forms.NumericUpDown();
			this.numGreen = new System.Windows.Forms.NumericUpDown();
			this.numBlue = new System.Windows.Forms.NumericUpDown();
			this.groupBoxLicense.SuspendLayout();
			this.groupBoxColour.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxLicense
			// 
			this.groupBoxLicense.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxLicense.Controls.Add(this.lblLicenseKey);
			this.groupBoxLicense.Controls.Add(this.txtLicenseKey);
			this.groupBoxLicense.Controls.Add(this.lblLicenseStatus);
			this.groupBoxLicense.Controls.Add(this.lblLicensePocsag);
			this.groupBoxLicense.Controls.Add(this.lblLicenseSerial);
			this.groupBoxLicense.Controls.Add(this.lblLicenseInputs);
			this.groupBoxLicense.Location = new System.Drawing.Point(8, 8);
			this.groupBoxLicense.Name = "groupBoxLicense";
			this.groupBoxLicense.Size = new System.Drawing.Size(440, 168);
			this.groupBoxLicense.TabIndex = 0;
			this.groupBoxLicense.TabStop = false;
			this.groupBoxLicense.Text = defaultLicenseGroup;
			// 
			// lblLicenseKey
			// 
			this.lblLicenseKey.Location = new System.Drawing.Point(12, 26);
			this.lblLicenseKey.Name = "lblLicenseKey";
			this.lblLicenseKey.Size = new System.Drawing.Size(100, 20);
			this.lblLicenseKey.TabIndex = 0;
			this.lblLicenseKey.Text = defaultLicenseKey;
			// 
			// txtLicenseKey
			// 
			this.txtLicenseKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtLicenseKey.Location = new System.Drawing.Point(116, 24);
			this.txtLicenseKey.MaxLength = MLicense.LICENSE_KEY_SIZE;
			this.txtLicenseKey.Name = "txtLicenseKey";
			this.txtLicenseKey.Size = new System.Drawing.Size(160, 20);
			this.txtLicenseKey.TabIndex = 1;
			this.txtLicenseKey.TextChanged += new System.EventHandler(this.txtLicenseKey_TextChanged);
			// 
			// lblLicenseStatus, lblLicensePocsag, lblLicenseSerial, lblLicenseInputs
			// 
			this.lblLicenseStatus.Location = new System.Drawing.Point(12, 56);
			this.lblLicenseStatus.Name = "lblLicenseStatus";
			this.lblLicenseStatus.Size = new System.Drawing.Size(416, 20);
			this.lblLicenseStatus.TabIndex = 2;
			this.lblLicensePocsag.Location = new System.Drawing.Point(12, 82);
			this.lblLicensePocsag.Name = "lblLicensePocsag";
			this.lblLicensePocsag.Size = new System.Drawing.Size(416, 20);
			this.lblLicensePocsag.TabIndex = 3;
			this.lblLicenseSerial.Location = new System.Drawing.Point(12, 106);
			this.lblLicenseSerial.Name = "lblLicenseSerial";
			this.lblLicenseSerial.Size = new System.Drawing.Size(416, 20);
			this.lblLicenseSerial.TabIndex = 4;
			this.lblLicenseInputs.Location = new System.Drawing.Point(12, 130);
			this.lblLicenseInputs.Name = "lblLicenseInputs";
			this.lblLicenseInputs.Size = new System.Drawing.Size(416, 20);
			this.lblLicenseInputs.TabIndex = 5;
			// 
			// groupBoxColour
			// 
			this.groupBoxColour.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxColour.Controls.Add(this.lblRed);
			this.groupBoxColour.Controls.Add(this.numRed);
			this.groupBoxColour.Controls.Add(this.lblGreen);
			this.groupBoxColour.Controls.Add(this.numGreen);
			this.groupBoxColour.Controls.Add(this.lblBlue);
			this.groupBoxColour.Controls.Add(this.numBlue);
			this.groupBoxColour.Location = new System.Drawing.Point(8, 184);
			this.groupBoxColour.Name = "groupBoxColour";
			this.groupBoxColour.Size = new System.Drawing.Size(440, 60);
			this.groupBoxColour.TabIndex = 1;
			this.groupBoxColour.TabStop = false;
			this.groupBoxColour.Text = defaultColourGroup;
			setupColourBox(this.lblRed, this.numRed, 12, defaultRed);
			setupColourBox(this.lblGreen, this.numGreen, 152, defaultGreen);
			setupColourBox(this.lblBlue, this.numBlue, 292, defaultBlue);
			// 
			// LicenseOptionPanel
			// 
			this.Controls.Add(this.groupBoxLicense);
			this.Controls.Add(this.groupBoxColour);
			this.Name = "LicenseOptionPanel";
			this.Size = new System.Drawing.Size(456, 252);
			this.groupBoxLicense.ResumeLayout(false);
			this.groupBoxColour.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Lays out one colour row, with the label at x and its box 54 pixels to the right: red 12
		/// and 66, green 152 and 206, blue 292 and 346. Every box is limited to 0-255 and shares
		/// colour_ValueChanged.
		/// </summary>
		private void setupColourBox(Label label, NumericUpDown box, int x, string text)
		{
			label.Location = new System.Drawing.Point(x, 26);
			label.Size = new System.Drawing.Size(50, 20);
			label.Text = text;
			box.Location = new System.Drawing.Point(x + 54, 24);
			box.Size = new System.Drawing.Size(60, 20);
			box.Minimum = 0;
			box.Maximum = 255;
			box.ValueChanged += new System.EventHandler(this.colour_ValueChanged);
		}

		#region Notify Event
		[Description("Notifies listeners whenever the licence or the colour changes.")]
		public event EventHandler Notify;

		protected virtual void OnNotify(EventArgs e)
		{
			if (Notify != null) Notify(this, e);
		}

		private void notify()
		{
			OnNotify(new EventArgs());
		}
		#endregion

		#region localisation
		/// <summary>
		/// Returns the table's entry for key, or defaultValue when the key is absent. A present
		/// entry is cast to string, so a value that is not a string throws InvalidCastException.
		/// </summary>
		string stringsGetEntry(Hashtable ht, string key, string defaultValue)
		{
			string ret = defaultValue;
			if (ht.ContainsKey(key))
			{
				ret = (string)ht[key];
			}
			return ret;
		}

		/// <summary>
		/// Hashtable.Add throws ArgumentException for a key already present, so the table passed in
		/// must hold none of these keys.
		/// </summary>
		public void localiseDefault(Hashtable ht)
		{
			ht.Add(keyLicenseGroup, defaultLicenseGroup);
			ht.Add(keyLicenseKey, defaultLicenseKey);
			ht.Add(keyLicenseValid, defaultLicenseValid);
			ht.Add(keyLicenseNoOutput, defaultLicenseNoOutput);
			ht.Add(keyLicenseInvalid, defaultLicenseInvalid);
			ht.Add(keyLicensePocsag, defaultLicensePocsag);
			ht.Add(keyLicenseSerial, defaultLicenseSerial);
			ht.Add(keyLicenseInputs, defaultLicenseInputs);
			ht.Add(keyLicenseYes, defaultLicenseYes);
			ht.Add(keyLicenseNo, defaultLicenseNo);
			ht.Add(keyColourGroup, defaultColourGroup);
			ht.Add(keyRed, defaultRed);
			ht.Add(keyGreen, defaultGreen);
			ht.Add(keyBlue, defaultBlue);
		}

		public void localise(Hashtable ht)
		{
			groupBoxLicense.Text = stringsGetEntry(ht, keyLicenseGroup, defaultLicenseGroup);
			lblLicenseKey.Text = stringsGetEntry(ht, keyLicenseKey, defaultLicenseKey);
			txtValid = stringsGetEntry(ht, keyLicenseValid, defaultLicenseValid);
			txtNoOutput = stringsGetEntry(ht, keyLicenseNoOutput, defaultLicenseNoOutput);
			txtInvalid = stringsGetEntry(ht, keyLicenseInvalid, defaultLicenseInvalid);
			txtPocsag = stringsGetEntry(ht, keyLicensePocsag, defaultLicensePocsag);
			txtSerial = stringsGetEntry(ht, keyLicenseSerial, defaultLicenseSerial);
			txtInputs = stringsGetEntry(ht, keyLicenseInputs, defaultLicenseInputs);
			txtYes = stringsGetEntry(ht, keyLicenseYes, defaultLicenseYes);
			txtNo = stringsGetEntry(ht, keyLicenseNo, defaultLicenseNo);
			groupBoxColour.Text = stringsGetEntry(ht, keyColourGroup, defaultColourGroup);
			lblRed.Text = stringsGetEntry(ht, keyRed, defaultRed);
			lblGreen.Text = stringsGetEntry(ht, keyGreen, defaultGreen);
			lblBlue.Text = stringsGetEntry(ht, keyBlue, defaultBlue);
			// Decodes again so the status labels are rebuilt at once with the new format strings.
			readLicense();
		}
		#endregion

		#region licence
		/// <summary>
		/// Reads the key in the box back through MLicense and shows what it licenses.
		/// </summary>
		private void readLicense()
		{
			wellFormed = license.decodeLicense(txtLicenseKey.Text);
			// A key that is not well formed shows the invalid text. A well formed key with the
			// POCSAG or serial bit shows the valid text, and one with neither bit shows the
			// no-output text. The cast to uint prints a serial number above 0x7FFFFFFF as
			// positive; serial 4660 with capabilities 0 gives "The licence for unit 4660 licenses
			// no output".
			if (!wellFormed)
				lblLicenseStatus.Text = txtInvalid;
			else if (ValidLicense)
				lblLicenseStatus.Text = String.Format(txtValid, (uint)license.SerialNumber);
			else
				lblLicenseStatus.Text = String.Format(txtNoOutput, (uint)license.SerialNumber);
			// These three lines run in every case; a rejected key shows No, No and 0.
			lblLicensePocsag.Text = String.Format(txtPocsag, PocsagLicensed ? txtYes : txtNo);
			lblLicenseSerial.Text = String.Format(txtSerial, SerialLicensed ? txtYes : txtNo);
			lblLicenseInputs.Text = String.Format(txtInputs, NumInputsLicensed);
		}

		private void txtLicenseKey_TextChanged(object sender, System.EventArgs e)
		{
			// Skipped while the License setter fills the box, because the setter then decodes and
			// notifies once itself.
			if (!updating)
			{
				readLicense();
				notify();
			}
		}

		[Browsable(false)]
		public string License
		{
			get { return txtLicenseKey.Text; }
			set
			{
				// Silences the box's TextChanged, so the decode and the Notify below each run once
				// rather than twice.
				updating = true;
				txtLicenseKey.Text = value;
				updating = false;
				readLicense();
				notify();
			}
		}

		/// <summary>
		/// A well formed key with its check value agreeing, for at least one output.
		/// </summary>
		[Browsable(false)]
		public bool ValidLicense
		{
			get { return wellFormed && (PocsagLicensed || SerialLicensed); }
		}

		[Browsable(false)]
		public bool PocsagLicensed
		{
			get { return wellFormed && (license.Capabilities & MLicense.CAPABILITY_POCSAG) != 0; }
		}

		[Browsable(false)]
		public bool SerialLicensed
		{
			get { return wellFormed && (license.Capabilities & MLicense.CAPABILITY_SERIAL) != 0; }
		}

		[Browsable(false)]
		public int NumInputsLicensed
		{
			get
			{
				if (!wellFormed) return 0;
				// Bits 2-6 hold the input count. For capabilities 0x13, (19 >> 2) & 0x1F = 4, and
				// bits 0 and 1 also set POCSAG and serial; the mask allows values from 0 to 31.
				return (license.Capabilities >> MLicense.CAPABILITY_INPUTS_SHIFT) & MLicense.CAPABILITY_INPUTS_MASK;
			}
		}
		#endregion

		#region background colour
		private void colour_ValueChanged(object sender, System.EventArgs e)
		{
			// The colour setters set updating, so only edits made in the boxes raise Notify.
			if (!updating)
			{
				notify();
			}
		}

		private void setColour(NumericUpDown box, int value)
		{
			updating = true;
			// NumericUpDown throws ArgumentOutOfRangeException for a value outside 0-255.
			box.Value = value;
			updating = false;
		}

		[Browsable(false)]
		public int RedValue
		{
			get { return (int)numRed.Value; }
			set { setColour(numRed, value); }
		}

		[Browsable(false)]
		public int GreenValue
		{
			get { return (int)numGreen.Value; }
			set { setColour(numGreen, value); }
		}

		[Browsable(false)]
		public int BlueValue
		{
			get { return (int)numBlue.Value; }
			set { setColour(numBlue, value); }
		}
		#endregion
	}
}
