/*
 * A user control holding one group box, whose caption is the only text it manages. The caption is
 * kept in headingText and reaches the screen only through refreshControls, which the constructor
 * and localise both call after changing it. localiseDefault and localise use the same key into a
 * caller's string table, so one registers what the other later reads.
 */
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Resources;

namespace TalnoVan
{
	/// <summary>
	/// Summary description for SMSOptionPanel.
	/// </summary>
	public class SMSOptionPanel : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Key under which the heading is stored in and read from the string table; localiseDefault
		/// and localise must agree on it.
		/// </summary>
		private const string keySMSOptions="groupBoxSMSOptions";
		private const string defaultSMSOptions="SMS Options";

		private string headingText;
		private System.Windows.Forms.GroupBox groupBoxSMSOptions;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.ComponentModel.IContainer components;

		public SMSOptionPanel()
		{
			// This call is required by the Windows.Forms Designer.
			SetStyle(ControlStyles.SupportsTransparentBackColor,true);
			InitializeComponent();

			//initialise to defaults
			headingText= defaultSMSOptions;

			refreshControls();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SMSOptionPanel));
			this.groupBoxSMSOptions = new System.Windows.Forms.GroupBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// groupBoxSMSOptions
			// 
			this.groupBoxSMSOptions.AccessibleDescription = resources.GetString("groupBoxSMSOptions.AccessibleDescription");
			this.groupBoxSMSOptions.AccessibleName = resources.GetString("groupBoxSMSOptions.AccessibleName");
			this.groupBoxSMSOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBoxSMSOptions.Anchor")));
			this.groupBoxSMSOptions.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxSMSOptions.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxSMSOptions.BackgroundImage")));
			this.groupBoxSMSOptions.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBoxSMSOptions.Dock")));
			this.groupBoxSMSOptions.Enabled = ((bool)(resources.GetObject("groupBoxSMSOptions.Enabled")));
			this.groupBoxSMSOptions.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBoxSMSOptions.Font = ((System.Drawing.Font)(resources.GetObject("groupBoxSMSOptions.Font")));
			this.groupBoxSMSOptions.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBoxSMSOptions.ImeMode")));
			this.groupBoxSMSOptions.Location = ((System.Drawing.Point)(resources.GetObject("groupBoxSMSOptions.Location")));
			this.groupBoxSMSOptions.Name = "groupBoxSMSOptions";
			this.groupBoxSMSOptions.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBoxSMSOptions.RightToLeft")));
			this.groupBoxSMSOptions.Size = ((System.Drawing.Size)(resources.GetObject("groupBoxSMSOptions.Size")));
			this.groupBoxSMSOptions.TabIndex = ((int)(resources.GetObject("groupBoxSMSOptions.TabIndex")));
			this.groupBoxSMSOptions.TabStop = false;
			this.groupBoxSMSOptions.Text = resources.GetString("groupBoxSMSOptions.Text");
			this.toolTip1.SetToolTip(this.groupBoxSMSOptions, resources.GetString("groupBoxSMSOptions.ToolTip"));
			this.groupBoxSMSOptions.Visible = ((bool)(resources.GetObject("groupBoxSMSOptions.Visible")));
			// 
			// SMSOptionPanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.groupBoxSMSOptions);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "SMSOptionPanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Returns the table's entry for key, or defaultValue when the key is absent; a present
		/// entry is cast to string, so a non-string value there throws InvalidCastException.
		/// </summary>
		private string stringsGetEntry(Hashtable ht,string key, string defaultValue)
		{
			string s=defaultValue;
			if(ht.ContainsKey(key)) 
			{
				s=(string)ht[key];
			}
			return s;
		}

		public void localiseDefault(Hashtable ht)
		{
			// Hashtable.Add throws if the key is already present, so this must run at most once
			// per table.
			ht.Add(keySMSOptions,defaultSMSOptions);
		}

		public void localise(Hashtable ht)
		{
			// Pads one space on each side, so the default gives " SMS Options " as the caption.
			headingText=" "+stringsGetEntry(ht,keySMSOptions,defaultSMSOptions)+" ";
			refreshControls();
		}

		private void setToolTipText(ToolTip tip,Control ctrl,string tipText)
		{
			//this can be changed to allow for alternative string
			//management tha simple a hashstable
			Utils.setToolTipText(tip,ctrl,tipText);
		}

		private void refreshControls()
		{
			// Only the group box caption is refreshed.
			groupBoxSMSOptions.Text=headingText;
		}
	}
}
