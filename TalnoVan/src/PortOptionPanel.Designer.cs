namespace TalnoVan
{
    partial class PortOptionPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
          this.components = new System.ComponentModel.Container();
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PortOptionPanel));
          this.groupBoxPortConfig = new System.Windows.Forms.GroupBox();
          this.btnCharSet = new System.Windows.Forms.Button();
          this.cbSerialCharSet = new System.Windows.Forms.ComboBox();
          this.lblFillSerialCodePage = new System.Windows.Forms.Label();
          this.cbPortOutputConfigFlowControl = new System.Windows.Forms.ComboBox();
          this.cbPortOutputConfigStopBits = new System.Windows.Forms.ComboBox();
          this.cbPortOutputConfigParity = new System.Windows.Forms.ComboBox();
          this.cbPortOutputConfigDataBits = new System.Windows.Forms.ComboBox();
          this.cbPortOutputConfigBaudRate = new System.Windows.Forms.ComboBox();
          this.cbPortOutputConfigProtocol = new System.Windows.Forms.ComboBox();
          this.txtPhoneNumber = new System.Windows.Forms.TextBox();
          this.lblPhoneNumber = new System.Windows.Forms.Label();
          this.lblPortOutputConfigExternalModem = new System.Windows.Forms.Label();
          this.ckPortOutputConfigExternalModem = new System.Windows.Forms.CheckBox();
          this.lblPortOutputConfigFlowControl = new System.Windows.Forms.Label();
          this.lblPortOutputConfigStopBits = new System.Windows.Forms.Label();
          this.lblPortOutputConfigParity = new System.Windows.Forms.Label();
          this.lblPortOutputConfigDataBits = new System.Windows.Forms.Label();
          this.lblPortOutputConfigBaudRate = new System.Windows.Forms.Label();
          this.lblPortOutputConfigProtocol = new System.Windows.Forms.Label();
          this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
          this.groupBoxPortConfig.SuspendLayout();
          this.SuspendLayout();
          // 
          // groupBoxPortConfig
          // 
          resources.ApplyResources(this.groupBoxPortConfig, "groupBoxPortConfig");
          this.groupBoxPortConfig.BackColor = System.Drawing.Color.Transparent;
          this.groupBoxPortConfig.Controls.Add(this.btnCharSet);
          this.groupBoxPortConfig.Controls.Add(this.cbSerialCharSet);
          this.groupBoxPortConfig.Controls.Add(this.lblFillSerialCodePage);
          this.groupBoxPortConfig.Controls.Add(this.cbPortOutputConfigFlowControl);
          this.groupBoxPortConfig.Controls.Add(this.cbPortOutputConfigStopBits);
          this.groupBoxPortConfig.Controls.Add(this.cbPortOutputConfigParity);
          this.groupBoxPortConfig.Controls.Add(this.cbPortOutputConfigDataBits);
          this.groupBoxPortConfig.Controls.Add(this.cbPortOutputConfigBaudRate);
          this.groupBoxPortConfig.Controls.Add(this.cbPortOutputConfigProtocol);
          this.groupBoxPortConfig.Controls.Add(this.txtPhoneNumber);
          this.groupBoxPortConfig.Controls.Add(this.lblPhoneNumber);
          this.groupBoxPortConfig.Controls.Add(this.lblPortOutputConfigExternalModem);
          this.groupBoxPortConfig.Controls.Add(this.ckPortOutputConfigExternalModem);
          this.groupBoxPortConfig.Controls.Add(this.lblPortOutputConfigFlowControl);
          this.groupBoxPortConfig.Controls.Add(this.lblPortOutputConfigStopBits);
          this.groupBoxPortConfig.Controls.Add(this.lblPortOutputConfigParity);
          this.groupBoxPortConfig.Controls.Add(this.lblPortOutputConfigDataBits);
          this.groupBoxPortConfig.Controls.Add(this.lblPortOutputConfigBaudRate);
          this.groupBoxPortConfig.Controls.Add(this.lblPortOutputConfigProtocol);
          this.groupBoxPortConfig.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.groupBoxPortConfig.Name = "groupBoxPortConfig";
          this.groupBoxPortConfig.TabStop = false;
          this.toolTip1.SetToolTip(this.groupBoxPortConfig, resources.GetString("groupBoxPortConfig.ToolTip"));
          // 
          // btnCharSet
          // 
          resources.ApplyResources(this.btnCharSet, "btnCharSet");
          this.btnCharSet.Name = "btnCharSet";
          this.toolTip1.SetToolTip(this.btnCharSet, resources.GetString("btnCharSet.ToolTip"));
          this.btnCharSet.Click += new System.EventHandler(this.btnCharSet_Click);
          // 
          // cbSerialCharSet
          // 
          resources.ApplyResources(this.cbSerialCharSet, "cbSerialCharSet");
          this.cbSerialCharSet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
          this.cbSerialCharSet.Name = "cbSerialCharSet";
          this.toolTip1.SetToolTip(this.cbSerialCharSet, resources.GetString("cbSerialCharSet.ToolTip"));
          this.cbSerialCharSet.SelectedIndexChanged += new System.EventHandler(this.cbSerialCharSet_SelectedIndexChanged);
          // 
          // lblFillSerialCodePage
          // 
          resources.ApplyResources(this.lblFillSerialCodePage, "lblFillSerialCodePage");
          this.lblFillSerialCodePage.Name = "lblFillSerialCodePage";
          this.toolTip1.SetToolTip(this.lblFillSerialCodePage, resources.GetString("lblFillSerialCodePage.ToolTip"));
          // 
          // cbPortOutputConfigFlowControl
          // 
          resources.ApplyResources(this.cbPortOutputConfigFlowControl, "cbPortOutputConfigFlowControl");
          this.cbPortOutputConfigFlowControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
          this.cbPortOutputConfigFlowControl.Name = "cbPortOutputConfigFlowControl";
          this.cbPortOutputConfigFlowControl.Tag = "5015";
          this.toolTip1.SetToolTip(this.cbPortOutputConfigFlowControl, resources.GetString("cbPortOutputConfigFlowControl.ToolTip"));
          this.cbPortOutputConfigFlowControl.SelectedIndexChanged += new System.EventHandler(this.cbPortOutputConfigFlowControl_SelectedIndexChanged);
          // 
          // cbPortOutputConfigStopBits
          // 
          resources.ApplyResources(this.cbPortOutputConfigStopBits, "cbPortOutputConfigStopBits");
          this.cbPortOutputConfigStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
          this.cbPortOutputConfigStopBits.Name = "cbPortOutputConfigStopBits";
          this.cbPortOutputConfigStopBits.Tag = "5013";
          this.toolTip1.SetToolTip(this.cbPortOutputConfigStopBits, resources.GetString("cbPortOutputConfigStopBits.ToolTip"));
          this.cbPortOutputConfigStopBits.SelectedIndexChanged += new System.EventHandler(this.cbPortOutputConfigStopBits_SelectedIndexChanged);
          // 
          // cbPortOutputConfigParity
          // 
          resources.ApplyResources(this.cbPortOutputConfigParity, "cbPortOutputConfigParity");
          this.cbPortOutputConfigParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
          this.cbPortOutputConfigParity.Name = "cbPortOutputConfigParity";
          this.cbPortOutputConfigParity.Tag = "5011";
          this.toolTip1.SetToolTip(this.cbPortOutputConfigParity, resources.GetString("cbPortOutputConfigParity.ToolTip"));
          this.cbPortOutputConfigParity.SelectedIndexChanged += new System.EventHandler(this.cbPortOutputConfigParity_SelectedIndexChanged);
          // 
          // cbPortOutputConfigDataBits
          // 
          resources.ApplyResources(this.cbPortOutputConfigDataBits, "cbPortOutputConfigDataBits");
          this.cbPortOutputConfigDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
          this.cbPortOutputConfigDataBits.Name = "cbPortOutputConfigDataBits";
          this.cbPortOutputConfigDataBits.Tag = "5009";
          this.toolTip1.SetToolTip(this.cbPortOutputConfigDataBits, resources.GetString("cbPortOutputConfigDataBits.ToolTip"));
          this.cbPortOutputConfigDataBits.SelectedIndexChanged += new System.EventHandler(this.cbPortOutputConfigDataBits_SelectedIndexChanged);
          // 
          // cbPortOutputConfigBaudRate
          // 
          resources.ApplyResources(this.cbPortOutputConfigBaudRate, "cbPortOutputConfigBaudRate");
          this.cbPortOutputConfigBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
          this.cbPortOutputConfigBaudRate.Name = "cbPortOutputConfigBaudRate";
          this.cbPortOutputConfigBaudRate.Tag = "5007";
          this.toolTip1.SetToolTip(this.cbPortOutputConfigBaudRate, resources.GetString("cbPortOutputConfigBaudRate.ToolTip"));
          this.cbPortOutputConfigBaudRate.SelectedIndexChanged += new System.EventHandler(this.cbPortOutputConfigBaudRate_SelectedIndexChanged);
          // 
          // cbPortOutputConfigProtocol
          // 
          resources.ApplyResources(this.cbPortOutputConfigProtocol, "cbPortOutputConfigProtocol");
          this.cbPortOutputConfigProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
          this.cbPortOutputConfigProtocol.Name = "cbPortOutputConfigProtocol";
          this.cbPortOutputConfigProtocol.Tag = "5005";
          this.toolTip1.SetToolTip(this.cbPortOutputConfigProtocol, resources.GetString("cbPortOutputConfigProtocol.ToolTip"));
          this.cbPortOutputConfigProtocol.SelectedIndexChanged += new System.EventHandler(this.cbPortOutputConfigProtocol_SelectedIndexChanged);
          // 
          // txtPhoneNumber
          // 
          resources.ApplyResources(this.txtPhoneNumber, "txtPhoneNumber");
          this.txtPhoneNumber.Name = "txtPhoneNumber";
          this.toolTip1.SetToolTip(this.txtPhoneNumber, resources.GetString("txtPhoneNumber.ToolTip"));
          this.txtPhoneNumber.Validated += new System.EventHandler(this.txtPhoneNumber_Validated);
          this.txtPhoneNumber.TextChanged += new System.EventHandler(this.txtPhoneNumber_TextChanged);
          // 
          // lblPhoneNumber
          // 
          resources.ApplyResources(this.lblPhoneNumber, "lblPhoneNumber");
          this.lblPhoneNumber.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.lblPhoneNumber.Name = "lblPhoneNumber";
          this.lblPhoneNumber.Tag = "5017";
          this.toolTip1.SetToolTip(this.lblPhoneNumber, resources.GetString("lblPhoneNumber.ToolTip"));
          // 
          // lblPortOutputConfigExternalModem
          // 
          resources.ApplyResources(this.lblPortOutputConfigExternalModem, "lblPortOutputConfigExternalModem");
          this.lblPortOutputConfigExternalModem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.lblPortOutputConfigExternalModem.Name = "lblPortOutputConfigExternalModem";
          this.lblPortOutputConfigExternalModem.Tag = "5016";
          this.toolTip1.SetToolTip(this.lblPortOutputConfigExternalModem, resources.GetString("lblPortOutputConfigExternalModem.ToolTip"));
          // 
          // ckPortOutputConfigExternalModem
          // 
          resources.ApplyResources(this.ckPortOutputConfigExternalModem, "ckPortOutputConfigExternalModem");
          this.ckPortOutputConfigExternalModem.Name = "ckPortOutputConfigExternalModem";
          this.toolTip1.SetToolTip(this.ckPortOutputConfigExternalModem, resources.GetString("ckPortOutputConfigExternalModem.ToolTip"));
          this.ckPortOutputConfigExternalModem.Click += new System.EventHandler(this.ckPortOutputConfigExternalModem_Click);
          // 
          // lblPortOutputConfigFlowControl
          // 
          resources.ApplyResources(this.lblPortOutputConfigFlowControl, "lblPortOutputConfigFlowControl");
          this.lblPortOutputConfigFlowControl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.lblPortOutputConfigFlowControl.Name = "lblPortOutputConfigFlowControl";
          this.lblPortOutputConfigFlowControl.Tag = "5014";
          this.toolTip1.SetToolTip(this.lblPortOutputConfigFlowControl, resources.GetString("lblPortOutputConfigFlowControl.ToolTip"));
          // 
          // lblPortOutputConfigStopBits
          // 
          resources.ApplyResources(this.lblPortOutputConfigStopBits, "lblPortOutputConfigStopBits");
          this.lblPortOutputConfigStopBits.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.lblPortOutputConfigStopBits.Name = "lblPortOutputConfigStopBits";
          this.lblPortOutputConfigStopBits.Tag = "5012";
          this.toolTip1.SetToolTip(this.lblPortOutputConfigStopBits, resources.GetString("lblPortOutputConfigStopBits.ToolTip"));
          // 
          // lblPortOutputConfigParity
          // 
          resources.ApplyResources(this.lblPortOutputConfigParity, "lblPortOutputConfigParity");
          this.lblPortOutputConfigParity.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.lblPortOutputConfigParity.Name = "lblPortOutputConfigParity";
          this.lblPortOutputConfigParity.Tag = "5010";
          this.toolTip1.SetToolTip(this.lblPortOutputConfigParity, resources.GetString("lblPortOutputConfigParity.ToolTip"));
          // 
          // lblPortOutputConfigDataBits
          // 
          resources.ApplyResources(this.lblPortOutputConfigDataBits, "lblPortOutputConfigDataBits");
          this.lblPortOutputConfigDataBits.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.lblPortOutputConfigDataBits.Name = "lblPortOutputConfigDataBits";
          this.lblPortOutputConfigDataBits.Tag = "5008";
          this.toolTip1.SetToolTip(this.lblPortOutputConfigDataBits, resources.GetString("lblPortOutputConfigDataBits.ToolTip"));
          // 
          // lblPortOutputConfigBaudRate
          // 
          resources.ApplyResources(this.lblPortOutputConfigBaudRate, "lblPortOutputConfigBaudRate");
          this.lblPortOutputConfigBaudRate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.lblPortOutputConfigBaudRate.Name = "lblPortOutputConfigBaudRate";
          this.lblPortOutputConfigBaudRate.Tag = "5006";
          this.toolTip1.SetToolTip(this.lblPortOutputConfigBaudRate, resources.GetString("lblPortOutputConfigBaudRate.ToolTip"));
          // 
          // lblPortOutputConfigProtocol
          // 
          resources.ApplyResources(this.lblPortOutputConfigProtocol, "lblPortOutputConfigProtocol");
          this.lblPortOutputConfigProtocol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
          this.lblPortOutputConfigProtocol.Name = "lblPortOutputConfigProtocol";
          this.lblPortOutputConfigProtocol.Tag = "5004";
          this.toolTip1.SetToolTip(this.lblPortOutputConfigProtocol, resources.GetString("lblPortOutputConfigProtocol.ToolTip"));
          // 
          // PortOptionPanel
          // 
          resources.ApplyResources(this, "$this");
          this.BackColor = System.Drawing.SystemColors.Control;
          this.Controls.Add(this.groupBoxPortConfig);
          this.Name = "PortOptionPanel";
          this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
          this.Load += new System.EventHandler(this.PortOptionPanel_Load);
          this.groupBoxPortConfig.ResumeLayout(false);
          this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxPortConfig;
        private System.Windows.Forms.ComboBox cbPortOutputConfigFlowControl;
        private System.Windows.Forms.ComboBox cbPortOutputConfigStopBits;
        private System.Windows.Forms.ComboBox cbPortOutputConfigParity;
        private System.Windows.Forms.ComboBox cbPortOutputConfigDataBits;
        private System.Windows.Forms.ComboBox cbPortOutputConfigBaudRate;
        private System.Windows.Forms.ComboBox cbPortOutputConfigProtocol;
        private System.Windows.Forms.TextBox txtPhoneNumber;
        private System.Windows.Forms.Label lblPhoneNumber;
        private System.Windows.Forms.Label lblPortOutputConfigExternalModem;
        private System.Windows.Forms.CheckBox ckPortOutputConfigExternalModem;
        private System.Windows.Forms.Label lblPortOutputConfigFlowControl;
        private System.Windows.Forms.Label lblPortOutputConfigStopBits;
        private System.Windows.Forms.Label lblPortOutputConfigParity;
        private System.Windows.Forms.Label lblPortOutputConfigDataBits;
        private System.Windows.Forms.Label lblPortOutputConfigBaudRate;
        private System.Windows.Forms.Label lblPortOutputConfigProtocol;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lblFillSerialCodePage;
        private System.Windows.Forms.ComboBox cbSerialCharSet;
        private System.Windows.Forms.Button btnCharSet;
    }
}
