/*
 * A user control showing one group box that holds a single check box, whose checked state mirrors
 * a boolean option. The heading, check box label and tool tip start as built-in defaults, and
 * localise can replace them from a string table before refreshControls applies them. The option
 * goes in through the MSFSetupII setter, which updates the check box, and comes back out when the
 * user clicks the box.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace TalnoVan
{
	/// <summary>
	/// Group Box Control for Options for Kirk. 
	/// </summary>
	public class KirkOptionPanel : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Each key pairs with the default below it. localiseDefault writes these pairs into a
		/// table and localise reads them back.
		/// </summary>
		const string keyKirkOptions = "groupBoxKirkOptions";
		const string defaultKirkOptions = "Kirk Options";
		const string keyKirkMSFSetupII = "KirkMSFSetupII";
		const string defaultKirkMSFSetupII = "MSF II";
		const string keyKirkMSFSetupIITip = "KirkMSFSetupIITip";
		const string defaultKirkMSFSetupIITip = "MSF II";

		private bool optionMSFSetupII;
		private string headingText;
		private string msfSetupIIText;
		private string msfSetupIITip;

		private System.Windows.Forms.GroupBox groupBoxKirkOptions;
		private System.Windows.Forms.CheckBox ckKirkMSFSetupII;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.ComponentModel.IContainer components;

		public KirkOptionPanel()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			headingText   = defaultKirkOptions;
			msfSetupIIText  = defaultKirkMSFSetupII;
			msfSetupIITip   = defaultKirkMSFSetupIITip;

			// Shows the default strings until localise is called.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(KirkOptionPanel));
			this.groupBoxKirkOptions = new System.Windows.Forms.GroupBox();
			this.ckKirkMSFSetupII = new System.Windows.Forms.CheckBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.groupBoxKirkOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxKirkOptions
			// 
			this.groupBoxKirkOptions.AccessibleDescription = resources.GetString("groupBoxKirkOptions.AccessibleDescription");
			this.groupBoxKirkOptions.AccessibleName = resources.GetString("groupBoxKirkOptions.AccessibleName");
			this.groupBoxKirkOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxKirkOptions.Anchor")));
			this.groupBoxKirkOptions.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxKirkOptions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxKirkOptions.BackgroundImage")));
			this.groupBoxKirkOptions.Controls.Add(this.ckKirkMSFSetupII);
			this.groupBoxKirkOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxKirkOptions.Dock")));
			this.groupBoxKirkOptions.Enabled = ((bool)(resources.GetObject("groupBoxKirkOptions.Enabled")));
			this.groupBoxKirkOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBoxKirkOptions.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxKirkOptions.Font")));
			this.groupBoxKirkOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxKirkOptions.ImeMode")));
			this.groupBoxKirkOptions.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxKirkOptions.Location")));
			this.groupBoxKirkOptions.Name = "groupBoxKirkOptions";
			this.groupBoxKirkOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxKirkOptions.RightToLeft")));
			this.groupBoxKirkOptions.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxKirkOptions.Size")));
			this.groupBoxKirkOptions.TabIndex = ((int)(resources.GetObject("groupBoxKirkOptions.TabIndex")));
			this.groupBoxKirkOptions.TabStop = false;
			this.groupBoxKirkOptions.Text = resources.GetString("groupBoxKirkOptions.Text");
			this.toolTip1.SetToolTip(this.groupBoxKirkOptions, resources.GetString("groupBoxKirkOptions.ToolTip"));
			this.groupBoxKirkOptions.Visible = ((bool)(resources.GetObject("groupBoxKirkOptions.Visible")));
			// 
			// ckKirkMSFSetupII
			// 
			this.ckKirkMSFSetupII.AccessibleDescription = resources.GetString("ckKirkMSFSetupII.AccessibleDescription");
			this.ckKirkMSFSetupII.AccessibleName = resources.GetString("ckKirkMSFSetupII.AccessibleName");
			this.ckKirkMSFSetupII.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ckKirkMSFSetupII.Anchor")));
			this.ckKirkMSFSetupII.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ckKirkMSFSetupII.Appearance")));
			this.ckKirkMSFSetupII.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ckKirkMSFSetupII.BackgroundImage")));
			this.ckKirkMSFSetupII.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckKirkMSFSetupII.CheckAlign")));
			this.ckKirkMSFSetupII.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ckKirkMSFSetupII.Dock")));
			this.ckKirkMSFSetupII.Enabled = ((bool)(resources.GetObject("ckKirkMSFSetupII.Enabled")));
			this.ckKirkMSFSetupII.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ckKirkMSFSetupII.FlatStyle")));
			this.ckKirkMSFSetupII.Font = ((System.Drawing.Font)(resources.GetObject("ckKirkMSFSetupII.Font")));
			this.ckKirkMSFSetupII.Image = ((System.Drawing.Image)(resources.GetObject("ckKirkMSFSetupII.Image")));
			this.ckKirkMSFSetupII.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckKirkMSFSetupII.ImageAlign")));
			this.ckKirkMSFSetupII.ImageIndex = ((int)(resources.GetObject("ckKirkMSFSetupII.ImageIndex")));
			this.ckKirkMSFSetupII.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ckKirkMSFSetupII.ImeMode")));
			this.ckKirkMSFSetupII.Location = ((System.Drawing.Point)(resources.GetObject("ckKirkMSFSetupII.Location")));
			this.ckKirkMSFSetupII.Name = "ckKirkMSFSetupII";
			this.ckKirkMSFSetupII.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ckKirkMSFSetupII.RightToLeft")));
			this.ckKirkMSFSetupII.Size = ((System.Drawing.Size)(resources.GetObject("ckKirkMSFSetupII.Size")));
			this.ckKirkMSFSetupII.TabIndex = ((int)(resources.GetObject("ckKirkMSFSetupII.TabIndex")));
			this.ckKirkMSFSetupII.Text = resources.GetString("ckKirkMSFSetupII.Text");
			this.ckKirkMSFSetupII.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckKirkMSFSetupII.TextAlign")));
			this.toolTip1.SetToolTip(this.ckKirkMSFSetupII, resources.GetString("ckKirkMSFSetupII.ToolTip"));
			this.ckKirkMSFSetupII.Visible = ((bool)(resources.GetObject("ckKirkMSFSetupII.Visible")));
			this.ckKirkMSFSetupII.Click += new System.EventHandler(this.ckKirkMSFSetupII_Click);
			// 
			// KirkOptionPanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.groupBoxKirkOptions);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "KirkOptionPanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.groupBoxKirkOptions.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		/// <summary>
		/// Falls back to the default only when the key is absent. A key that is present but holds
		/// null gives null, and a value that is not a string makes the cast throw.
		/// </summary>
		private string stringsGetEntry(Hashtable ht, string key, string defaultValue)
		{
			string result = defaultValue;

			if (ht.ContainsKey(key))
			{
				result = (string)ht[key];
			}
			return result;
		}
		

		/// <summary>
		/// Hashtable.Add throws if a key already exists, so calling this twice on the same table
		/// fails.
		/// </summary>
		public void localiseDefault (Hashtable ht)
		{
			ht.Add(keyKirkOptions,  		defaultKirkOptions );
			ht.Add(keyKirkMSFSetupII, 	    defaultKirkMSFSetupII );
			ht.Add(keyKirkMSFSetupIITip,	defaultKirkMSFSetupIITip );
		}
		
		/// <summary>
		/// The heading gets one space on each side, so "Kirk Options" becomes " Kirk Options ". The
		/// other two strings are used unchanged.
		/// </summary>
		public void localise (Hashtable ht)
		{
			// Load text for controls with localised data.
			headingText   = " " + stringsGetEntry(ht, keyKirkOptions,   defaultKirkOptions)   + " ";
			msfSetupIIText  = stringsGetEntry(ht, keyKirkMSFSetupII,  defaultKirkMSFSetupII);
			msfSetupIITip   = stringsGetEntry(ht, keyKirkMSFSetupIITip, defaultKirkMSFSetupIITip);
			
			// Refresh form with new data
			refreshControls();
		}
		
		[Browsable(false)]
		public bool MSFSetupII
		{
			get
			{
				return optionMSFSetupII;
			}
			// Pushes the value to the check box so the displayed state matches the stored option.
			set
			{
				optionMSFSetupII = value;
				loadMSFSetupII();
			}
		}

		private void setToolTipText(ToolTip tip,   Control ctrl, string tipText)
		{
			TalnoVan.Utils.setToolTipText(tip, ctrl, tipText);
		}

		private void refreshControls()
		{
			groupBoxKirkOptions.Text	    = headingText;
			ckKirkMSFSetupII.Text	        = msfSetupIIText;
			
			setToolTipText( toolTip1, ckKirkMSFSetupII,		msfSetupIITip );

		}

		private void loadMSFSetupII()
		{
			ckKirkMSFSetupII.Checked = optionMSFSetupII;
		}



		/// <summary>
		/// Copies the user's choice back into the field. Setting Checked from code in
		/// loadMSFSetupII does not raise Click, so the two never call each other.
		/// </summary>
		private void ckKirkMSFSetupII_Click(object sender, System.EventArgs e)
		{
			optionMSFSetupII = ckKirkMSFSetupII.Checked;
		}
	}
}
