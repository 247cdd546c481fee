namespace TalnoVan
{
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The heading text is kept in a field and copied to the group box on every refresh.
    /// </summary>
    public class SpectraLinkOptionPanel : System.Windows.Forms.UserControl
    {
        private const string keySpectralinkOptions = "groupBoxSpectralinkOptions";
        private const string defaultSpectralinkOptions = "Spectralink Options";

        private string headingText;

        private System.Windows.Forms.GroupBox groupBoxSpectraLinkOption;
        private System.Windows.Forms.ToolTip toolTip1;

        private System.ComponentModel.IContainer components;

        public SpectraLinkOptionPanel()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // Initialize variables.
            headingText = defaultSpectralinkOptions;

            // Overwrites the designer text of the group box. Before any table is applied, the
            // heading therefore shows the unpadded default rather than the padded designer string.
            refreshControls();
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) 
				{
                    components.Dispose();
                }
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
            this.groupBoxSpectraLinkOption = new System.Windows.Forms.GroupBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);

            this.SuspendLayout();
            
            // groupBoxSpectraLinkOption
            this.groupBoxSpectraLinkOption.Location = new System.Drawing.Point(5, 5);
            this.groupBoxSpectraLinkOption.Name = "groupBoxSpectraLinkOption";
            this.groupBoxSpectraLinkOption.Size = new System.Drawing.Size(567, 88);
            this.groupBoxSpectraLinkOption.TabIndex = 0;
            this.groupBoxSpectraLinkOption.TabStop = false;
            this.groupBoxSpectraLinkOption.Text = " SpectraLink Options ";
            this.Controls.Add(this.groupBoxSpectraLinkOption);
            
            // SpectraLinkOptionPanel
            this.Name = "SpectraLinkOptionPanel";
            this.Size = new System.Drawing.Size(578, 98);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Returns translated string.
        /// </summary>
        private string stringsGetEntry(Hashtable ht, string key, string defaultValue)
        {
            string val = defaultValue;
            // A key present with a null value returns null instead of the default, because only
            // the key is checked.
            if(ht.ContainsKey(key)) val = (string)ht[key];
            return val;
        }


        /// <summary>
        /// Insert into hash table the default strings.
        /// </summary>
        public void localiseDefault(Hashtable ht) 
        {
            // Hashtable.Add throws ArgumentException if the key is already present, so each table
            // should receive these defaults only once.
            ht.Add(keySpectralinkOptions, defaultSpectralinkOptions);
        }


        /// <summary>
        /// Update all controls with localised strings in hash table.
        /// </summary>
        public void localise(Hashtable ht)
        {
            // Pads the heading with one space on each side so the text sits clear of the group box
            // border line. A missing key yields the untranslated default, which is padded here
            // too.
            headingText = " " + stringsGetEntry(ht, keySpectralinkOptions, 
                defaultSpectralinkOptions) + " ";

            refreshControls();
        }


        private void setToolTipText(ToolTip tip, Control ctrl, string tipText)
        {
            Utils.setToolTipText(tip, ctrl, tipText);
        }


        /// <summary>
        /// Refresh all controls in user control.
        /// </summary>
        private void refreshControls()
        {
            // Update all controls with current text values.
            groupBoxSpectraLinkOption.Text = headingText;
        }
    }
}
