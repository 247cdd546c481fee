/*
 * Declares the fields, constants and construction of a Windows Forms window that edits a device
 * configuration through a set of option panels, one per configuration area. The constructor turns
 * on visual styles, builds the controls with InitializeComponent, resets the preferred serial
 * settings and takes the default encoding's code page for both output paths. It then loads
 * language options and fills the configs array so that each panel id constant selects one panel.
 * Translated text is named by key constants, each with a matching default constant beside it.
 * Dispose releases the components container before the base form is disposed.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;

namespace WelbeTix
{
    public partial class frmWelbeTix : System.Windows.Forms.Form
    {
        // Be sure to update after each modification
        private const string cVersionNumber = "1.8.1";
        // end update

        #region Private Constants & Variables
        // Variables
        private System.Windows.Forms.PictureBox pictureBoxHeading;
        /// <summary>
        /// The dialog and control fields from here down are set by InitializeComponent; the
        /// constructor copies seven of the panel references into configs afterwards, so those
        /// panels must exist before that step runs.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel panelStepConfigOptions;
        private System.Windows.Forms.Panel panelLanguageSelection;
        private System.Windows.Forms.ListBox listBoxSelectLanguage;
        private System.Windows.Forms.Button buttonLoadFromFile;
        private System.Windows.Forms.Button buttonLoadFromDevice;
        private System.Windows.Forms.Button buttonSaveToFile;
        private System.Windows.Forms.Button buttonSaveToDevice;
        private System.Windows.Forms.Button buttonNewConfiguration;
        private System.Windows.Forms.Panel panelToolBarBottom;
        private System.Windows.Forms.Panel panelToolbarTop;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnStoreDefaultStrings;
        private System.Windows.Forms.Panel panelInputAdvanced;
        private System.Windows.Forms.ComboBox cbResetLatchedAlarms;
        private System.Windows.Forms.ComboBox cbDisableMessagingInput;
        private System.Windows.Forms.Label lblResetLatchedAlarms;
        private System.Windows.Forms.Label lblDisableMessaging;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListBox listBoxInputs;
        private System.Windows.Forms.Button buttonSerialConfig;
        private System.Windows.Forms.Button buttonTransmitterConfig;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonAlarmInputs;
        private System.Windows.Forms.Button buttonLicensing;
        /// <summary>
        /// These four option panels, together with mitevexDeviceCommsPanel further down, are custom
        /// controls, and the constructor stores each of them in one configs slot.
        /// </summary>
        private TalnoVan.TransmitterOptionPanel transmitterOptionPanel;
        private TalnoVan.SerialOptionPanel serialOptionPanel;
        private TalnoVan.InputOptionPanel inputOptionPanel;
        private TalnoVan.LicenseOptionPanel licenseOptionPanel;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label labelVersion;
        private System.IO.FileSystemWatcher fileSystemWatcher1;
        private System.Windows.Forms.GroupBox groupBoxMessages;
        private System.Windows.Forms.TextBox txtThreePressPrefix;
        private System.Windows.Forms.TextBox txtEscalationMessage;
        private System.Windows.Forms.TextBox txtResetPrefix;
        private System.Windows.Forms.Label lblThreePressPrefix;
        private System.Windows.Forms.Label lblEscalationMessage;
        private System.Windows.Forms.Label lblResetPrefix;
        private System.Windows.Forms.Button buttonSelectLanguage;
        private string ConfigFileFilter;
        private string selectedLanguage;
        private string txtInputUnlicensed;
        private string txtAdvancedOptions;
        private string txtVersionLabel;
        private string txtVersionNumber;
        private string txtInputIDNone;
        private string exitAreYouSureMessage;
        private string exitDialogTitle;
        private string resetLatchedPrefixTip;
        private string escalatePrefixTip;
        private string pulsePrefixTip;
        private string disableMessagingTip;
        private string resetLatchedTip;
        /// <summary>
        /// Code page numbers for the two paths named by idViaPocsag and idViaSerial; the
        /// constructor sets both to the default encoding's code page.
        /// </summary>
        private int codePagePocsag;
        private int codePageSerial;
        private bool autoDetect;	//automatically detect the port
        private TalnoVan.MITEVEXDeviceComms mitevexDeviceCommsPanel;
        private string portOptions;
        /// <summary>
        /// Stays null unless components are added to this container; Dispose checks for null before
        /// disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Sets the size of the configs array: one slot for each idPanelConfig id.
        /// </summary>
        private int numConfigs = idPanelConfigNumOptions;
        /// <summary>
        /// Indexed by the idPanelConfig constants; the array stays null until the constructor fills
        /// all seven slots after InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Control[] configs = null;

        /// <summary>
        /// Starts at language selection, id 0, which is the first configs slot.
        /// </summary>
        private int currentConfig = idPanelConfigLanguageSelection;
        /// <summary>
        /// -1 lies outside the FIRST_INPUT to LAST_INPUT range of 0 to 15.
        /// </summary>
        private int currentInput = -1;

        /// <summary>
        /// Preferred serial values; the constructor sets the first six back to these same values,
        /// and preferedTargetAddress keeps its initializer of 1.
        /// </summary>
        private int preferedCommPort = 0;
        private int preferedBaudRate = 0;
        private int preferedDataBits = 8;
        private int preferedStopBits = 0;
        private int preferedParity = 0;
        private int preferedSerialMode = 0;
        private int preferedTargetAddress = 1;

        /// <summary>
        /// The configuration objects and the port wrapper are created with the form, so none of
        /// them is null by the time the constructor body runs.
        /// </summary>
        private ConfigData configData = new ConfigData();
        private TalnoVan.MITEVEXConfig mitevexConfig = new TalnoVan.MITEVEXConfig();
        private TalnoVan.CommPort commPort = new TalnoVan.CommPort();

        /// <summary>
        /// Red, green and blue components of a colour, written in hex, each within the 0 to 255
        /// range of a byte.
        /// </summary>
        private int bkRed = 0xEF;
        private int bkGreen = 0xF0;
        private int bkBlue = 0xEB;
        private bool showSplash = true;
        private WelbeTixOptions options = null;
        private bool loadingLanguageOptions = false;
        private LangSelectorCollection langSelectors = null;
        /// <summary>
        /// Created empty when the form is built rather than left null.
        /// </summary>
        private System.Collections.Hashtable stringTable = new System.Collections.Hashtable();
        private ValidationReport validationReport = null;
        #region Sidebar Button Image Indexes
        /// <summary>
        /// Indexes 0 to 23 run without gaps, so this set names 24 image positions, and the next
        /// free value is 24.
        /// </summary>
        private const int idImageToolbarButtonBackground = 0;	// default background for toolbar buttons geometry, different heights for tools and side bar
        private const int idImageLoadDefaultsBackground = 1;	// application background for all panels
        private const int idImageMainDisplayBackground = 2;		// same as panel
        private const int idImageSidebarButtonNormal = 3;		// normal button
        private const int idImageSidebarButtonActive = 4;		// active button
        private const int idImageSidebarButtonDisabled = 5;     // disabled button
        private const int idImageTopBarBackground = 6;			// top bar background
        private const int idImageToolbarIconLoadDefaults = 7;
        private const int idImageToolbarIconLoadFromDevice = 8;
        private const int idImageToolbarIconLoadFromFile = 9;
        private const int idImageToolbarIconSaveToDevice = 10;
        private const int idImageToolbarIconSaveToFile = 11;
        private const int idImageSidebarExitDown = 12;
        private const int idImageSidebarExitNormal = 13;
        private const int idImageSidebarInputsDown = 14;
        private const int idImageSidebarInputsNormal = 15;
        private const int idImageSidebarSerialDown = 16;
        private const int idImageSidebarSerialNormal = 17;
        private const int idImageSidebarTransmitterDown = 18;
        private const int idImageSidebarTransmitterNormal = 19;
        private const int idImageSidebarLicensingDown = 20;
        private const int idImageSidebarLicensingNormal = 21;
        private const int idImageToolbarIconLanguage = 22;
        private const int idImageSidebarBackground = 23;
        #endregion
        #region Dialog Map Indexes
        /// <summary>
        /// Ids 0 to 6 are also the slot indexes in configs, and idPanelConfigNumOptions is their
        /// count, 7, which sets numConfigs. A new panel needs the next id and a larger count, or
        /// the constructor's store into configs throws IndexOutOfRangeException.
        /// </summary>
        private const int idPanelConfigLanguageSelection = 0;		// id for each configuration configuration panels
        private const int idPanelConfigLicense = 1;
        private const int idPanelConfigTransmitter = 2;
        private const int idPanelConfigPort = 3;
        private const int idPanelConfigInputs = 4;
        private const int idPanelConfigInputsAdvanced = 5;
        private const int idPanelConfigDeviceComms = 6;
        private const int idPanelConfigNumOptions = 7;
        #endregion
        #region Application Translation Strings
        /// <summary>
        /// Each key constant below pairs with a default constant of the same stem, for example
        /// keyCancelButton, "buttonCancel", with defaultCancelButton, "&amp;Exit".
        /// </summary>
        private const string ApplicationConfig = "MITEVEX-APMProgrammer.config";
        private const string keyFormTitle = "frmAimProgrammer";
        private const string defaultFormTitle = "AIM Configuration";
        //dialog, buttons, and messages
        private const string keyConfigFileFilter = "ConfigFileFilter";
        /// <summary>
        /// File dialog filter format: descriptions and patterns alternate, separated by bars, here
        /// giving two entries, one for .acd files and one for all files.
        /// </summary>
        private const string defaultConfigFileFilter = "AIM Configuration Data Files (*.acd)|*.acd|All files (*.*)|*.*";
        private const string keyFileConfig = "buttonLoadFromFile";
        private const string defaultFileConfig = "Load From File";
        private const string keyFileConfigTip = "buttonLoadFromFileTip";
        private const string defaultFileConfigTip = "Load Configuration from File";
        private const string keyDeviceConfig = "buttonLoadFromDevice";
        private const string defaultDeviceConfig = "Load From Device";
        private const string keyDeviceConfigTip = "buttonLoadFromDeviceTip";
        private const string defaultDeviceConfigTip = "Load Configuration from Device";
        private const string keySaveFileOptions = "buttonSaveToFile";
        private const string defaultSaveFileOptions = "Save To File";
        private const string keySaveFileOptionsTip = "buttonSaveToFileTip";
        private const string defaultSaveFileOptionsTip = "Save Configuration to File";
        private const string keySaveDevice = "buttonSaveToDevice";
        private const string defaultSaveDevice = "Save To Device";
        private const string keySaveDeviceTip = "buttonSaveToDeviceTip";
        private const string defaultSaveDeviceTip = "Save Configuration to Device";
        private const string keySelectLanguage = "buttonSelectLanguage";
        private const string defaultSelectLanguage = "Language";
        private const string keySelectLanguageTip = "buttonSelectLanguageTip";
        private const string defaultSelectLanguageTip = "Language selection option";
        private const string keySelectLicensing = "buttonSelectLicensing";
        private const string defaultSelectLicensing = "Licensing";
        private const string keySelectLicensingTip = "buttonSelectLicensingTip";
        private const string defaultSelectLicensingTip = "Licensing option";
        private const string keyTransmitterConfig = "buttonTransmitterConfig";
        private const string defaultTransmitterConfig = "Transmitter";
        private const string keyTransmitterConfigTip = "buttonTransmitterConfigTip";
        private const string defaultTransmitterConfigTip = "Transmitter Configuration";
        private const string keySerialConfig = "buttonSerialConfig";
        private const string defaultSerialConfig = "Serial";
        private const string keySerialConfigTip = "buttonSerialConfigTip";
        private const string defaultSerialConfigTip = "Serial Port Configuration";
        private const string keySelectMessages = "buttonSelectMessages";
        private const string defaultSelectMessages = "Messages";
        private const string keySelectMessagesTip = "buttonSelectMessagesTip";
        private const string defaultSelectMessagesTip = "Messages option";
        private const string keySelectAlarmInputs = "buttonSelectAlarmInputs";
        private const string defaultSelectAlarmInputs = "Inputs";
        private const string keySelectAlarmInputsTip = "buttonSelectAlarmInputsTip";
        private const string defaultSelectAlarmInputsTip = "Alarm Inputs Options";
        private const string keyCancelButton = "buttonCancel";
        /// <summary>
        /// In Windows Forms button text the ampersand makes the next letter, E, the keyboard access
        /// key and is not itself shown.
        /// </summary>
        private const string defaultCancelButton = "&Exit";
        private const string keyCancelButtonTip = "buttonCancelTip";
        private const string defaultCancelButtonTip = "Exit this program";
        private const string keyExitDialogMessage = "exitDialogMessage";
        private const string defaultExitDialogMessage = "Are You Sure?";
        private const string keyExitDialogTitle = "exitDialogTitle";
        private const string defaultExitDialogTitle = "Exiting";
        private const string keyNewConfig = "buttonNewConfig";
        private const string defaultNewConfig = "Load Defaults";
        private const string keyNewConfigTip = "buttonNewConfigTip";
        private const string defaultNewConfigTip = "Reset for new configuration";
        private const string keyInputUnlicensed = "inputUnavailable";
        private const string defaultInputUnlicensed = "Not Available";
        private const string keyInputOptionAdvanced = "inputOptionAdvanced";
        private const string defaultInputOptionAdvanced = "Advanced";
        private const string keyVersionLabel = "VersionLabel";
        private const string defaultVersionLabel = "Version";
        private const string keyResetPrefix = "lblResetPrefix";
        private const string defaultResetPrefix = "Reset Prefix Message";
        private const string keyEscalationPrefix = "lblEscalationMessage";
        private const string defaultEscalationPrefix = "Escalation Message";
        private const string keyPulsePrefix = "lblThreePressPrefix";
        private const string defaultPulsePrefix = "Pulsing Prefix";
        private const string keyDisable = "ckDisableMessaging";
        private const string defaultDisable = "Disable Messaging";
        private const string keyLatchReset = "lblResetLatchedAlarms";
        private const string defaultLatchReset = "Reset Latched Alarms";
        private const string keyInputIDNone = "cbInputIDNone";
        private const string defaultInputIDNone = "None";
        private const string keyResetLatchedPrefixTip = "ResetPrefixTip";
        private const string defaultResetLatchedPrefixTip = "Reset Prefix Message";
        private const string keyEscalatePrefixTip = "EscalationPrefixTip";
        private const string defaultEscalatePrefixTip = "Escalation Prefix Message";
        private const string keyPulsePrefixTip = "ThreePressPrefixTip";
        private const string defaultPulsePrefixTip = "Pulsing Prefix Message";
        private const string keyDisableMessagingTip = "DisableMessagingTip";
        private const string defaultDisableMessagingTip = "Disable Messaging";
        private const string keyResetLatchedTip = "ResetLatchedAlarmsTip";
        private const string defaultResetLatchedTip = "Reset Latched Alarms";
        #endregion
        /// <summary>
        /// Configuration format version, 1.3 when read as major.minor.
        /// </summary>
        private const int configVersionMajor = 1;
        private const int configVersionMinor = 3;
        /// <summary>
        /// Two path ids, 0 and 1, the same pair that codePagePocsag and codePageSerial are named
        /// for.
        /// </summary>
        private const int idViaPocsag = 0;
        private const int idViaSerial = 1;
        /// <summary>
        /// Inputs run from 0 through 15 inclusive, which makes 16 inputs.
        /// </summary>
        private const int FIRST_INPUT = 0;
        private const int LAST_INPUT = 15;   // if this is changed, must be changed in 4 places
        #endregion

        #region internal display variables
        private const int NUM_ADDRESSES = 4;		// must be identical to configuration.NUM_ADDRESSES

        // length and data of last loaded configuration for comparison of "changes" when saving
        private int lenLoadedConfig = 0;
        /// <summary>
        /// Both start empty, a length of 0 and no data, until a configuration has been loaded to
        /// compare against.
        /// </summary>
        private byte[] dataLoadedConfig = null;
        
        /// <summary>
        /// Starts at 0, the index of the first entry in listBoxInputs.
        /// </summary>
        private int listBoxInputs_lastSelectedIndex = 0;

		#endregion internal display variables

		#region invocations/interupts of pocsag receive process thread
        private bool mouseIsDown = false;
        #endregion

        #region class function constructors

        /// <summary>
        /// frmWelbeTix    - Constructor
        /// </summary>
        public frmWelbeTix()
        {
            //
            // Required for Windows Form Designer support
            //

            // turn on the visual styles for this program
            System.Windows.Forms.Application.EnableVisualStyles();

            // Do InitializeComponent one time
            InitializeComponent();

            // These lines repeat the field initializers after InitializeComponent, so any value
            // set for these six fields during that call is replaced by the defaults.
            preferedCommPort = 0;
            preferedBaudRate = 0;
            preferedDataBits = 8;
            preferedStopBits = 0;
            preferedParity = 0;
            preferedSerialMode = 0;

            // Encoding.GetEncoding(0) returns the default encoding, so both code pages start as
            // that encoding's code page rather than a fixed number.
            codePagePocsag = Encoding.GetEncoding(0).CodePage;
            codePageSerial = Encoding.GetEncoding(0).CodePage;

            //Load the language specific settings
            loadLanguageOptions();

            // The array is built only after InitializeComponent and loadLanguageOptions, so
            // configs is still null while loadLanguageOptions runs. Each store copies a control
            // reference created by InitializeComponent, and a field that was never set there would
            // leave a null slot.
            configs = new System.Windows.Forms.Control[this.numConfigs];
            // Slot order follows the idPanelConfig constants, so indexing configs with an id
            // constant gives its panel, starting with the language selection panel at 0.
            configs[idPanelConfigLanguageSelection] = this.panelLanguageSelection;
            configs[idPanelConfigLicense] = this.licenseOptionPanel;
            configs[idPanelConfigTransmitter] = this.transmitterOptionPanel;
            configs[idPanelConfigPort] = this.serialOptionPanel;
            configs[idPanelConfigInputs] = this.inputOptionPanel;
            configs[idPanelConfigInputsAdvanced] = this.panelInputAdvanced;
            configs[idPanelConfigDeviceComms] = this.mitevexDeviceCommsPanel;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true on an explicit Dispose call and false when called from the
            // finalizer; the managed components are released only in the first case.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base form's cleanup runs in both cases and comes after the components have been
            // released.
            base.Dispose(disposing);
        }
        #endregion
    }
}
