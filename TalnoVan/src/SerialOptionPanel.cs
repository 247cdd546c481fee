/*
 * A container control that holds a port settings panel and four protocol option panels, and shows
 * at most one of the four at a time. The port panel's Notify event drives it. The handler first
 * re-raises the event to this control's listeners, then picks the visible protocol panel from the
 * port panel's current Protocol value. Nearly every public property passes straight through to a
 * child panel, so the settings live in the children and not here. localiseDefault and localise fan
 * out to all five children, using one shared string table.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace TalnoVan
{
	/// <summary>
	/// Summary description for SerialOptionPanel.
	/// </summary>
	public class SerialOptionPanel : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Child panels are created in InitializeComponent, called from the constructor. Each
		/// property below reads or writes one of them directly.
		/// </summary>
		private KirkOptionPanel kirkOptionPanel;
		private TAPOptionPanel tapOptionPanel;
		private PortOptionPanel portOptionPanel;
		private SMSOptionPanel smsOptionPanel;
		private SpectraLinkOptionPanel spectraLinkOptionPanel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SerialOptionPanel()
		{
			// This call is required by the Windows.Forms Designer.
			SetStyle(ControlStyles.SupportsTransparentBackColor,true);
			InitializeComponent();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SerialOptionPanel));
			this.kirkOptionPanel = new KirkOptionPanel();
			this.tapOptionPanel = new TAPOptionPanel();
			this.portOptionPanel = new PortOptionPanel();
			this.smsOptionPanel = new SMSOptionPanel();
			this.spectraLinkOptionPanel = new SpectraLinkOptionPanel();
			this.SuspendLayout();
			// 
			// kirkOptionPanel
			// 
			this.kirkOptionPanel.AccessibleDescription = resources.GetString("kirkOptionPanel.AccessibleDescription");
			this.kirkOptionPanel.AccessibleName = resources.GetString("kirkOptionPanel.AccessibleName");
			this.kirkOptionPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("kirkOptionPanel.Anchor")));
			this.kirkOptionPanel.AutoScroll = ((bool)(resources.GetObject("kirkOptionPanel.AutoScroll")));
			this.kirkOptionPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("kirkOptionPanel.AutoScrollMargin")));
			this.kirkOptionPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("kirkOptionPanel.AutoScrollMinSize")));
			this.kirkOptionPanel.BackColor = System.Drawing.Color.Transparent;
			this.kirkOptionPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("kirkOptionPanel.BackgroundImage")));
			this.kirkOptionPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("kirkOptionPanel.Dock")));
			this.kirkOptionPanel.Enabled = ((bool)(resources.GetObject("kirkOptionPanel.Enabled")));
			this.kirkOptionPanel.Font = ((System.Drawing.Font)(resources.GetObject("kirkOptionPanel.Font")));
			this.kirkOptionPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("kirkOptionPanel.ImeMode")));
			this.kirkOptionPanel.Location = ((System.Drawing.Point)(resources.GetObject("kirkOptionPanel.Location")));
			this.kirkOptionPanel.MSFSetupII = false;
			this.kirkOptionPanel.Name = "kirkOptionPanel";
			this.kirkOptionPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("kirkOptionPanel.RightToLeft")));
			this.kirkOptionPanel.Size = ((System.Drawing.Size)(resources.GetObject("kirkOptionPanel.Size")));
			this.kirkOptionPanel.TabIndex = ((int)(resources.GetObject("kirkOptionPanel.TabIndex")));
			this.kirkOptionPanel.Visible = ((bool)(resources.GetObject("kirkOptionPanel.Visible")));
			// 
			// tapOptionPanel
			// 
			this.tapOptionPanel.AccessibleDescription = resources.GetString("tapOptionPanel.AccessibleDescription");
			this.tapOptionPanel.AccessibleName = resources.GetString("tapOptionPanel.AccessibleName");
			this.tapOptionPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tapOptionPanel.Anchor")));
			this.tapOptionPanel.AutoScroll = ((bool)(resources.GetObject("tapOptionPanel.AutoScroll")));
			this.tapOptionPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tapOptionPanel.AutoScrollMargin")));
			this.tapOptionPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tapOptionPanel.AutoScrollMinSize")));
			this.tapOptionPanel.BackColor = System.Drawing.Color.Transparent;
			this.tapOptionPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tapOptionPanel.BackgroundImage")));
			this.tapOptionPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tapOptionPanel.Dock")));
			this.tapOptionPanel.Enabled = ((bool)(resources.GetObject("tapOptionPanel.Enabled")));
			this.tapOptionPanel.Font = ((System.Drawing.Font)(resources.GetObject("tapOptionPanel.Font")));
			this.tapOptionPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tapOptionPanel.ImeMode")));
			this.tapOptionPanel.Location = ((System.Drawing.Point)(resources.GetObject("tapOptionPanel.Location")));
			this.tapOptionPanel.MaxMessages = 1;
			this.tapOptionPanel.Name = "tapOptionPanel";
			this.tapOptionPanel.Password = null;
			this.tapOptionPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tapOptionPanel.RightToLeft")));
			this.tapOptionPanel.SessionTimeout = 1;
			this.tapOptionPanel.Size = ((System.Drawing.Size)(resources.GetObject("tapOptionPanel.Size")));
			this.tapOptionPanel.TabIndex = ((int)(resources.GetObject("tapOptionPanel.TabIndex")));
			this.tapOptionPanel.Visible = ((bool)(resources.GetObject("tapOptionPanel.Visible")));
			// 
			// portOptionPanel
			// 
			this.portOptionPanel.AccessibleDescription = resources.GetString("portOptionPanel.AccessibleDescription");
			this.portOptionPanel.AccessibleName = resources.GetString("portOptionPanel.AccessibleName");
			this.portOptionPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("portOptionPanel.Anchor")));
			this.portOptionPanel.AutoScroll = ((bool)(resources.GetObject("portOptionPanel.AutoScroll")));
			this.portOptionPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("portOptionPanel.AutoScrollMargin")));
			this.portOptionPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("portOptionPanel.AutoScrollMinSize")));
			this.portOptionPanel.BackColor = System.Drawing.Color.Transparent;
			this.portOptionPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("portOptionPanel.BackgroundImage")));
			this.portOptionPanel.BaudRate = 2;
			this.portOptionPanel.CodePageSerial = 1252;
			this.portOptionPanel.DataBits = 0;
			this.portOptionPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("portOptionPanel.Dock")));
			this.portOptionPanel.Enabled = ((bool)(resources.GetObject("portOptionPanel.Enabled")));
			this.portOptionPanel.ExternalModem = false;
			this.portOptionPanel.FlowControl = 0;
			this.portOptionPanel.Font = ((System.Drawing.Font)(resources.GetObject("portOptionPanel.Font")));
			this.portOptionPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("portOptionPanel.ImeMode")));
			this.portOptionPanel.Location = ((System.Drawing.Point)(resources.GetObject("portOptionPanel.Location")));
			this.portOptionPanel.Name = "portOptionPanel";
			this.portOptionPanel.Parity = 0;
			this.portOptionPanel.PhoneNumber = "";
			this.portOptionPanel.Protocol = 0;
			this.portOptionPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("portOptionPanel.RightToLeft")));
			this.portOptionPanel.Size = ((System.Drawing.Size)(resources.GetObject("portOptionPanel.Size")));
			this.portOptionPanel.StopBits = 0;
			this.portOptionPanel.TabIndex = ((int)(resources.GetObject("portOptionPanel.TabIndex")));
			this.portOptionPanel.Visible = ((bool)(resources.GetObject("portOptionPanel.Visible")));
			this.portOptionPanel.Notify += new System.EventHandler(this.portOptionPanel_Notify);
			// 
			// smsOptionPanel
			// 
			this.smsOptionPanel.AccessibleDescription = resources.GetString("smsOptionPanel.AccessibleDescription");
			this.smsOptionPanel.AccessibleName = resources.GetString("smsOptionPanel.AccessibleName");
			this.smsOptionPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("smsOptionPanel.Anchor")));
			this.smsOptionPanel.AutoScroll = ((bool)(resources.GetObject("smsOptionPanel.AutoScroll")));
			this.smsOptionPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("smsOptionPanel.AutoScrollMargin")));
			this.smsOptionPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("smsOptionPanel.AutoScrollMinSize")));
			this.smsOptionPanel.BackColor = System.Drawing.Color.Transparent;
			this.smsOptionPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("smsOptionPanel.BackgroundImage")));
			this.smsOptionPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("smsOptionPanel.Dock")));
			this.smsOptionPanel.Enabled = ((bool)(resources.GetObject("smsOptionPanel.Enabled")));
			this.smsOptionPanel.Font = ((System.Drawing.Font)(resources.GetObject("smsOptionPanel.Font")));
			this.smsOptionPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("smsOptionPanel.ImeMode")));
			this.smsOptionPanel.Location = ((System.Drawing.Point)(resources.GetObject("smsOptionPanel.Location")));
			this.smsOptionPanel.Name = "smsOptionPanel";
			this.smsOptionPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("smsOptionPanel.RightToLeft")));
			this.smsOptionPanel.Size = ((System.Drawing.Size)(resources.GetObject("smsOptionPanel.Size")));
			this.smsOptionPanel.TabIndex = ((int)(resources.GetObject("smsOptionPanel.TabIndex")));
			this.smsOptionPanel.Visible = ((bool)(resources.GetObject("smsOptionPanel.Visible")));
			// 
			// spectraLinkOptionPanel
			// 
			this.spectraLinkOptionPanel.AccessibleDescription = resources.GetString("spectraLinkOptionPanel.AccessibleDescription");
			this.spectraLinkOptionPanel.AccessibleName = resources.GetString("spectraLinkOptionPanel.AccessibleName");
			this.spectraLinkOptionPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("spectraLinkOptionPanel.Anchor")));
			this.spectraLinkOptionPanel.AutoScroll = ((bool)(resources.GetObject("spectraLinkOptionPanel.AutoScroll")));
			this.spectraLinkOptionPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("spectraLinkOptionPanel.AutoScrollMargin")));
			this.spectraLinkOptionPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("spectraLinkOptionPanel.AutoScrollMinSize")));
			this.spectraLinkOptionPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("spectraLinkOptionPanel.BackgroundImage")));
			this.spectraLinkOptionPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("spectraLinkOptionPanel.Dock")));
			this.spectraLinkOptionPanel.Enabled = ((bool)(resources.GetObject("spectraLinkOptionPanel.Enabled")));
			this.spectraLinkOptionPanel.Font = ((System.Drawing.Font)(resources.GetObject("spectraLinkOptionPanel.Font")));
			this.spectraLinkOptionPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("spectraLinkOptionPanel.ImeMode")));
			this.spectraLinkOptionPanel.Location = ((System.Drawing.Point)(resources.GetObject("spectraLinkOptionPanel.Location")));
			this.spectraLinkOptionPanel.Name = "spectraLinkOptionPanel";
			this.spectraLinkOptionPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("spectraLinkOptionPanel.RightToLeft")));
			this.spectraLinkOptionPanel.Size = ((System.Drawing.Size)(resources.GetObject("spectraLinkOptionPanel.Size")));
			this.spectraLinkOptionPanel.TabIndex = ((int)(resources.GetObject("spectraLinkOptionPanel.TabIndex")));
			this.spectraLinkOptionPanel.Visible = ((bool)(resources.GetObject("spectraLinkOptionPanel.Visible")));
			// 
			// SerialOptionPanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.spectraLinkOptionPanel);
			this.Controls.Add(this.kirkOptionPanel);
			this.Controls.Add(this.smsOptionPanel);
			this.Controls.Add(this.tapOptionPanel);
			this.Controls.Add(this.portOptionPanel);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "SerialOptionPanel";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion

		#region Notify Event
		/// <summary>
		/// Raised each time the port panel raises its Notify, before this control changes which
		/// protocol panel is shown.
		/// </summary>
		[Description("Notifies listeners whenever the control state changes.")]
		public event EventHandler Notify;

		protected virtual void OnNotify(EventArgs e)
		{
			// Notify is null when no handler is attached, and the check avoids a
			// NullReferenceException.
			if(Notify != null) Notify(this,e);
		}

		private void notify()
		{
			EventArgs ea=new EventArgs();
			OnNotify(ea);
		}

		#endregion

		#region localisation

		/// <summary>
		/// Every child adds its defaults to the same table. The SMS panel uses Hashtable.Add, so
		/// calling this twice with one table throws.
		/// </summary>
		public void localiseDefault(Hashtable ht)
		{
			portOptionPanel.localiseDefault(ht);
			tapOptionPanel.localiseDefault(ht);
			kirkOptionPanel.localiseDefault(ht);
			smsOptionPanel.localiseDefault(ht);
			spectraLinkOptionPanel.localiseDefault(ht);
		}

		/// <summary>
		/// Localises every child, then hides all four protocol panels. They stay hidden until the
		/// port panel next raises Notify, so calling this after a protocol is chosen hides that
		/// protocol's panel again.
		/// </summary>
		public void localise(Hashtable ht)
		{
			portOptionPanel.localise(ht);
			tapOptionPanel.localise(ht);
			tapOptionPanel.Visible=false;
			kirkOptionPanel.localise(ht);
			kirkOptionPanel.Visible=false;
			smsOptionPanel.localise(ht);
			smsOptionPanel.Visible=false;
			spectraLinkOptionPanel.localise(ht);
			spectraLinkOptionPanel.Visible=false;
			
		}

		#endregion

		#region features

		/// <summary>
		/// Write-only. It enables or disables all five children together, but the port panel goes
		/// through its own method rather than Enabled.
		/// </summary>
		public bool licensed
		{
			set
			{
				portOptionPanel.setPortOptionEnableState(value);
				kirkOptionPanel.Enabled=value;
				smsOptionPanel.Enabled=value;
				tapOptionPanel.Enabled=value;
				spectraLinkOptionPanel.Enabled=value;
			}
		}

		#endregion

		#region externally accessed properties

		/// <summary>
		/// Browsable(false) keeps these pass-through properties out of the designer's property
		/// grid; their values are held by the child panels.
		/// </summary>
		[Browsable(false)]
		public string ProtocolName
		{
			get {return portOptionPanel.ProtocolName;}
		}

		[Browsable(false)]
		public bool isProtocolOutput
		{
			get {return portOptionPanel.isProtocolOutput;}
		}

		#region commport properties

		[Browsable(false)]
		public int Protocol
		{
			set
			{
				portOptionPanel.Protocol=value;
			}
			get {return portOptionPanel.Protocol;}
		}

		[Browsable(false)]
		public int BaudRate
		{
			set
			{
				portOptionPanel.BaudRate=value;
			}
			get {return portOptionPanel.BaudRate;}
		}

		[Browsable(false)]
		public int DataBits
		{
			set
			{
				portOptionPanel.DataBits=value;
			}
			get {return portOptionPanel.DataBits;}
		}

		[Browsable(false)]
		public int Parity
		{
			set
			{
				portOptionPanel.Parity=value;
			}
			get {return portOptionPanel.Parity;}
		}

		[Browsable(false)]
		public int StopBits
		{
			set
			{
				portOptionPanel.StopBits=value;
			}
			get {return portOptionPanel.StopBits;}
		}

		[Browsable(false)]
		public int FlowControl
		{
			set
			{
				portOptionPanel.FlowControl=value;
			}
			get {return portOptionPanel.FlowControl;}
		}

		[Browsable(false)]
		public bool ExternalModem
		{
			set
			{
				portOptionPanel.ExternalModem=value;
			}
			get {return portOptionPanel.ExternalModem;}
		}

		[Browsable(false)]
		public string PhoneNumber
		{
			set
			{
				portOptionPanel.PhoneNumber=value;
			}
			get {return portOptionPanel.PhoneNumber;}
		}

		#endregion

		#region TAP properties

		[Browsable(false)]
		public string TAPPassword
		{
			set {tapOptionPanel.Password=value;}
			get {return tapOptionPanel.Password;}
		}

		[Browsable(false)]
		public int TAPMaxMessages
		{
			// Values of zero or below are raised to 1. For example, -5 or 0 stores 1, while 7
			// stores 7.
			set {tapOptionPanel.MaxMessages=value<=0?1:value;}
			get {return tapOptionPanel.MaxMessages;}
		}

		[Browsable(false)]
		public int TAPSessionTimeout
		{
			// Same floor of 1 as TAPMaxMessages, so a timeout of 0 becomes 1.
			set {tapOptionPanel.SessionTimeout=value<=0?1:value;}
			get {return tapOptionPanel.SessionTimeout;}
		}

		#endregion

		#region KIRK properties

		[Browsable(false)]
		public bool KirkMSFSetupII
		{
			set {kirkOptionPanel.MSFSetupII=value;}
			get {return kirkOptionPanel.MSFSetupII;}
		}

		#endregion

		[Browsable(false)]
		public int CodePageSerial
		{
			get {return portOptionPanel.CodePageSerial;}
			// Passed through with no bounds check, unlike the TAP setters.
			set {portOptionPanel.CodePageSerial=value;}
		}
		#endregion

		#region private event handlers

		private void portOptionPanel_Notify(object sender,EventArgs e)
		{
			// Listeners run before the visibility below is updated, so during their handler the
			// previously chosen panel is still the visible one.
			notify();

			// Every sub-panel is hidden first, so a protocol with no case below (Scope In) leaves
			// only the port options showing.
			kirkOptionPanel.Visible=false;
			smsOptionPanel.Visible=false;
			tapOptionPanel.Visible=false;
			spectraLinkOptionPanel.Visible=false;
			// Protocol is an int compared with EProtocols members cast to int. For example, when
			// it equals (int)EProtocols.protocolTAP, only tapOptionPanel ends up visible.
			switch(portOptionPanel.Protocol)
			{
				case (int)EProtocols.protocolKirk:
					kirkOptionPanel.Visible=true;
					break;
				case (int)EProtocols.protocolSMS:
					smsOptionPanel.Visible=true;
					break;
				case (int)EProtocols.protocolTAP:
					tapOptionPanel.Visible=true;
					break;
				case (int)EProtocols.protocolSpectralink:
					spectraLinkOptionPanel.Visible=true;
					break;
			}
		}

		#endregion

	}
}
