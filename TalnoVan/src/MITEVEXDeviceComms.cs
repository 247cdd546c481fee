/*
 * Reads a configuration block from a serial-attached unit, or writes one to it, over RS232,
 * addressed RS485 or a socket when the port object is set to use one. The Load and Save buttons
 * check the port, lock the controls and start a background thread that runs loadConfig or
 * saveConfig. That thread opens the port and polls until the unit answers; on RS232 it can step
 * through baud rates and framings to find one. It then sends command 01 or 02 in STX-framed
 * packets protected by a CRC-16 and parses the reply byte by byte. Log lines and progress reach
 * the UI through BeginInvoke, and completion callbacks unlock the controls. The host supplies the
 * port through DevicePort, the config object through SetConfig and the texts through localise; a
 * loaded block is left for getRawConfig and announced by the Notify event.
 */
namespace TalnoVan
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Implements ISPCommsListener so the comms layer can report activity: notification lines go
    /// into the per-page log, the Tx display callbacks only advance the progress bar, and the Rx
    /// display callbacks do nothing.
    /// </summary>
    public class MITEVEXDeviceComms : UserControl, ISPCommsListener
    {
        // These are the special protocol characters
        static byte STX = 0x02;
        /// <summary>
        /// ACK and NACK are only compared in the fourth byte of a command 02 reply. After a NACK
        /// the unit sends one reason byte before the CRC.
        /// </summary>
        static byte ACK = 0x00;
        static byte NACK = 0xFF;

        // These are the two valid commands to the device
        static byte COMMAND_UPLOAD_CONFIG = 0x01;
        /// <summary>
        /// The command code is the third byte of a frame, after STX and the node byte. A command 02
        /// reply must repeat COMMAND_DOWNLOAD_CONFIG in that position, or the parser goes back to
        /// looking for STX.
        /// </summary>
        static byte COMMAND_DOWNLOAD_CONFIG = 0x02;

        // Extended Addressing Bit (bit 6 of node/address field)
        static byte EXPANDED_MESSAGE_BIT = 0x40;

        // Failure codes for license checks, etc
        private const int failureNoSerialNumber = 0;
        /// <summary>
        /// The reason byte of a NACK is cast to sbyte before it is matched, so 0xFF becomes -1
        /// (licence) and 0xFB becomes -5. A reason of 0x00 matches failureNoSerialNumber, which is
        /// also the starting value of nackCode.
        /// </summary>
        private const int failureLicenseInvalid = -1;
        private const int failureSerialNumberMatch = -2;
        private const int failureConfigErase = -3;
        private const int failureConfigWrite = -4;
        private const int failureSerialAndOption = -5;

        // When we send a command 01, the time to wait on the first character returned,
        // in 100 nanosecond increments
        private const long NS100_TO_MS = 10000;
        /// <summary>
        /// 10,000 ticks of 100 ns make one millisecond, so RX_TIMEOUT is 10,000,000 ticks, or one
        /// second. Each receive loop measures it from the last byte received, so a slow but steady
        /// stream never times out.
        /// </summary>
        private const long RX_TIMEOUT = (NS100_TO_MS * 1000);

        /// <summary>
        /// Pause in milliseconds on RS485 between a successful poll and the command frame.
        /// </summary>
        private const int RS485_TIMEOUT_MS = 100;
        /// <summary>
        /// Used both as the value given to SetBlocking when a port opens and as the pause between
        /// closing and reopening the port while polling.
        /// </summary>
        private const int POLL_SWITCH_TIMEOUT_MS = 50;
        /// <summary>
        /// sendInitialPoll tests this with a post-increment, so a value of 1 allows two failed
        /// ASCII polls at each auto-detect setting before the next setting is tried.
        /// </summary>
        private const int NUM_POLL_RETRIES = 1;

        // Delegate definitions
        public delegate void ProgressRxHandler(int numBytes);
        public delegate void ProgressTxHandler(int numBytes);
        public delegate void UpdateNotificationHandler(string msg);
        public delegate void UpdateTxDisplayHexHandler(int numBytes, byte[] buf);
        public delegate void UpdateRxDisplayHexHandler(int numBytes, byte[] buf);
        public delegate void ThreadCompleteCallback();
        public delegate void ThreadProgressCallback(int percentageComplete);
        private delegate void comboLoadDefaultDelegate(ComboBox cb);

        // These are the auto-detect port settings
        private enum AutoDetectStates
        {
            /// <summary>
            /// Each name gives data bits, parity and stop bits, so ADS_7E2 is seven, even, two. The
            /// scan order comes from autoDetectList, not from these numbers, and the setSelected*
            /// methods turn a state into the prefered* fields.
            /// </summary>
            ADS_8N1 = 0,
            ADS_8O1 = 1,
            ADS_8E1 = 2,
            ADS_7N1 = 3,
            ADS_7O1 = 4,
            ADS_7E1 = 5,
            ADS_7N2 = 6,
            ADS_7O2 = 7,
            ADS_7E2 = 8,
        }

        // These are required to allow the component to be localised
        private const int mode232 = 0;
        /// <summary>
        /// These are the values of selectedMode and preferedSerialMode. localise looks each
        /// key/default pair below up in the host's Hashtable and uses the default when the key is
        /// absent.
        /// </summary>
        private const int mode485 = 1;
        private const string keySaveTitle = "DeviceSaveTitle";
        private const string defaultSaveTitle = "Save Configuration to Device";
        private const string keyLoadTitle = "DeviceLoadTitle";
        private const string defaultLoadTitle = "Load Configuration from Device";
        private const string keyPort = "DevicePort";
        private const string defaultPort = "Port";
        private const string keyBaudRate = "DeviceBaudRate";
        private const string defaultBaudRate = "Baud Rate";
        private const string keyRS232 = "DeviceRS232";
        private const string defaultRS232 = "rs232";
        private const string keyRS485 = "DeviceRS485";
        private const string defaultRS485 = "rs485";
        private const string keyClear = "DeviceClear";
        private const string defaultClear = "Clear";
        private const string keyDone = "DeviceDone";
        private const string defaultDone = "&Done";
        private const string keySave = "DeviceSave";
        private const string defaultSave = "&Save";
        private const string keyLoad = "DeviceLoad";
        private const string defaultLoad = "&Load";
        private const string keyCancel = "DeviceCancel";
        private const string defaultCancel = "&Cancel";
        private const string keyAutoDetect = "PortAutoDetect";
        private const string defaultAutoDetect = "Auto Detect";
        private const string keyPortOptions = "PortOptions";
        private const string defaultPortOptions = "Options";
        private const string keyDeviceNotPresent = "DeviceNotPresent";
        private const string defaultDeviceNotPresent = "Device Not Responding";
        private const string keySendingConfig = "DeviceSendingConfig";
        private const string defaultSendingConfig = "Sending Configuration";
        private const string keyGettingConfig = "DeviceGettingConfig";
        private const string defaultGettingConfig = "Getting Configuration";
        private const string keyAwaitingConfirm = "DeviceAwaitingConfirm";
        private const string defaultAwaitingConfirm = "Awaiting Confirmation";
        private const string keyAwaitingResponse = "DeviceAwaitingResponse";
        private const string defaultAwaitingResponse = "Awaiting Response";
        private const string keyConfigUpdated = "DeviceConfigUpdated";
        private const string defaultConfigUpdated = "Configuration Updated";
        private const string keyConfigRetrieved = "DeviceConfigRetrieved";
        private const string defaultConfigRetrieved = "Configuration Retrieved";
        private const string keyDefaultConfigRetrieved = "DeviceDefaultConfigRetrieved";
        private const string defaultDefaultConfigRetrieved = "Default Configuration Retrieved";
        private const string keyConfigSaveFailed = "DeviceSaveConfigFail";
        private const string defaultConfigSaveFailed = "Configuration Update Failed";
        private const string keyConfigLoadFailed = "DeviceLoadConfigFail";
        private const string defaultConfigLoadFailed = "Configuration Retreival Failed";
        private const string keyFailureNoSerialNumber = "FailNoSerialNumber";
        private const string defaultMsgFailureNoSerialNumber = "No Serial Number";
        private const string keyFailureLicenseInvalid = "FailInvalidLicense";
        private const string defaultMsgFailureLicenseInvalid = "Invalid License";
        private const string keyFailureSerialNumberMatch = "FailSerialNumMatch";
        private const string defaultMsgFailureSerialNumberMatch = "Serial Numbers Don't Match";
        private const string keyFailureConfigErase = "FailConfigErase";
        private const string defaultMsgFailureConfigErase = "Config Erase Failure!";
        private const string keyFailureConfigWrite = "FailConfigWrite";
        private const string defaultMsgFailureConfigWrite = "Config Write Failure!";
        private const string keyFailureSerialAndOption = "FailOptionWrite";
        private const string defaultMsgFailureSerialAndOption = "Option Write Failure!";
        private const string keyNoPortsAvailable = "NoPortsAvailable";
        private const string defaultNoPortsAvailable = "No Ports Available";
        private const string keyTargetAddress = "DeviceTargetAddress";
        private const string defaultTargetAddressMessage = "Target Address";
        private const string keyOperationCanceled = "OperationCanceled";
        private const string defaultOperationCanceled = "Operation Canceled";
        private const string keyConnectionInfoString = "ConnectionInfo";
        /// <summary>
        /// showConnectionInfo fills this with string.Format: {0} is the baud rate and {1} the port
        /// number.
        /// </summary>
        private const string defaultConnectionInfoString = "Attempting connection at {0} on Port COM{1}";
        private const string keyConnectedString = "Connected";
        private const string defaultConnectedString = "Connected, ";
        private const string keyPortUnavailableMessage = "PortUnavailableMessage";
        private const string defaultPortUnavailableMessage = "Port In Use";
        private const string keyPortUnavailableTitle = "PortUnavailableTitle";
        private const string defaultPortUnavailableTitle = "Port Unavailable";
        private const string keyNodeIDTitle = "NodeIDTitle";
        private const string defaultNodeIDTitle = "Node ID";

        // Tooltip keys
        private const string keyCommsInfoTip = "CommsInfoTip";
        private const string defaultCommsInfoTip = "Information";
        private const string keyProgressBarLoadingTip = "CommsProgressTip";
        private const string defaultProgressBarLoadingTip = "Progress";
        private const string keyAutoDetectTip = "PortAutoDetectTip";
        private const string defaultAutoDetectTip = "Auto Detect";
        private const string keyPortSelectionTip = "DevicePortTip";
        private const string defaultPortSelectionTip = "Port";
        private const string keyBaudRateTip = "DeviceBaudRateTip";
        private const string defaultBaudRateTip = "Baud Rate";
        private const string keyPortOptionsTip = "PortOptionsTip";
        private const string defaultPortOptionsTip = "Options";
        private const string keySelectRs232Tip = "DeviceRS232Tip";
        private const string defaultSelectRs232Tip = "rs232";
        private const string keySelectRs485Tip = "DeviceRS485Tip";
        private const string defaultSelectRs485Tip = "rs485";
        private const string keyTargetAddressTip = "DeviceTargetAddressTip";
        private const string defaultTargetAddressTip = "Target Address";
        private const string keyButtonLoadTip = "DeviceLoadTip";
        private const string defaultButtonLoadTip = "Load";
        private const string keyButtonSaveTip = "DeviceSaveTip";
        private const string defaultButtonSaveTip = "Save";
        private const string keyButtonCancelTip = "DeviceCancelTip";
        private const string defaultButtonCancelTip = "Cancel";
        private const string keyButtonClearTip = "DeviceClearTip";
        private const string defaultButtonClearTip = "Clear";
        private const string keyNodeIDTip = "NodeIDTip";
        private const string defaultNodeIDTip = "Node ID";

        // These are used by the run-time Auto-detection
        private const ushort CRC_16_POLY = 0xA001;
        /// <summary>
        /// Sent byte by byte as the RS232 poll and expected back in the same order.
        /// getSizeOfAsciiPoll uses its length to size the progress bar.
        /// </summary>
        private const string changeoverMessage = "$%^&SlArTyBaRdFaSt&^%$";

        // These are the localised strings
        private string txtSaveTitle = null;
        /// <summary>
        /// These stay null until localise fills them. The constructor sets only
        /// txtNoPortsAvailable, because the port list can show it before localise is called.
        /// </summary>
        private string txtLoadTitle = null;
        private string txtPort = null;
        private string txtBaudRate = null;
        private string txtRS232 = null;
        private string txtRS485 = null;
        private string txtClear = null;
        private string txtDone = null;
        private string txtSave = null;
        private string txtLoad = null;
        private string txtCancel = null;
        private string txtAutoManual = null;
        private string txtPortOptions = null;
        private string txtDeviceNotPresent = null;
        private string txtSendingConfig = null;
        private string txtGettingConfig = null;
        private string txtAwaitingConfirm = null;
        private string txtAwaitingResponse = null;
        private string txtConfigUpdated = null;
        private string txtConfigRetrieved = null;
        private string txtDefaultConfigRetrieved = null;
        private string txtConfigSaveFailed = null;
        private string txtConfigLoadFailed = null;
        private string txtMsgFailureNoSerialNumber = null;
        private string txtMsgFailureLicenseInvalid = null;
        private string txtMsgFailureSerialNumberMatch = null;
        private string txtMsgFailureConfigErase = null;
        private string txtMsgFailureConfigWrite = null;
        private string txtMsgFailureSerialAndOption = null;
        private string txtNoPortsAvailable = null;
        private string txtTargetAddressMessage = null;
        private string txtMsgOperationCanceled = null;
        private string txtNodeIDMessage = null;
        private string connectionInfoString;
        private string connectedString;
        private string portUnavailableMessage;
        private string portUnavailableTitle;

        // Tool tips
        private string commsInfoTip;
        private string progressBarLoadingTip;
        private string autoDetectTip;
        private string portSelectionTip;
        private string baudRateTip;
        private string portOptionsTip;
        private string selectRs232Tip;
        private string selectRs485Tip;
        private string targetAddressTip;
        private string buttonLoadTip;
        private string buttonSaveTip;
        private string buttonCancelTip;
        private string buttonClearTip;
        private string nodeIDTip;

        /// <summary>
        /// saveMode selects which page (save or load) is showing. The two InProgress flags mark a
        /// running transfer; while either is set, updateDisplayMode leaves the buttons alone and
        /// displayLine files messages under that operation's log.
        /// </summary>
        private bool saveMode = false;
        private bool saveInProgress = false;
        private bool loadInProgress = false;
        /// <summary>
        /// Holds mode232 (0) or mode485 (1), and is copied into selectedMode by updateSerialMode.
        /// </summary>
        private int preferedSerialMode = 0;
        private int codePagePocsag = 0;
        private int codePageSerial = 0;
        /// <summary>
        /// A baud rate is kept for each mode, so switching between RS232 and RS485 brings back each
        /// mode's last choice. getBaudRate picks one by selectedMode.
        /// </summary>
        private int selectedRs232Baud;
        private int selectedRs485Baud;
        private int selectedPort;
        private int selectedMode;
        private int selectedTarget;
        private int preferedCommPort = 0;
        private int preferedBaudRate = 0;
        private int preferedDataBits = 8;
        /// <summary>
        /// Stop bits and parity use the numbering of the get*Value methods: stop bits 0 is one and
        /// 2 is two; parity 0 is none, 1 odd and 2 even. openPort passes these values to the port
        /// as bytes.
        /// </summary>
        private int preferedStopBits = 0;
        private int preferedParity = 0;
        private int preferedTargetAddress = 1;
        private CommPort commPort = null;
        private MITEVEXConfig mitevexConfig = null;
        /// <summary>
        /// Set by storeConfig. Before a save it holds the encoded block; after a load it refers to
        /// the shared response buffer. rawConfigLen gives the number of valid bytes.
        /// </summary>
        private byte[] rawConfig = null;
        private int rawConfigLen = 0;
        /// <summary>
        /// Becomes true once the port list raises a selection change. After that,
        /// loadPortSelectionCombo no longer adds the no-ports placeholder to an empty list.
        /// </summary>
        private bool portSelected = false;
        /// <summary>
        /// Both are replaced each time a load or save starts. complete unlocks the controls, and
        /// update feeds commsProgress.
        /// </summary>
        private MITEVEXDeviceComms.ThreadCompleteCallback complete;
        private MITEVEXDeviceComms.ThreadProgressCallback update;
        /// <summary>
        /// The running load or save thread. cancelOperation interrupts it, waits for it and then
        /// clears this field.
        /// </summary>
        private Thread commsThread = null;
        /// <summary>
        /// A separate log for each page, so setSaveMode and setLoadMode can redraw that page's
        /// history when the page changes.
        /// </summary>
        private ArrayList loadInfoStrings = null;
        private ArrayList saveInfoStrings = null;
        /// <summary>
        /// Signed reason code from the last NACK reply; getFailureMessage reads it.
        /// </summary>
        private int nackCode = 0;
        /// <summary>
        /// Guards loadPortSelectionCombo against re-entry, because clearing and reselecting the
        /// list raises its events while it is being rebuilt.
        /// </summary>
        private bool updatingPortSelection = false;
        /// <summary>
        /// Every send and receive loop on the comms thread checks this flag. cancelOperation sets
        /// it, and each load or save clears it when it starts.
        /// </summary>
        private bool stopOperation = false;

        // These are used by the comms thread to check the autodetect settings
        private AutoDetectStates[] autoDetectList =
		{
			AutoDetectStates.ADS_8N1,
			AutoDetectStates.ADS_7N1,
			AutoDetectStates.ADS_7N2,
			AutoDetectStates.ADS_8O1,
			AutoDetectStates.ADS_7O1,
			AutoDetectStates.ADS_7O2,
			AutoDetectStates.ADS_8E1,
			AutoDetectStates.ADS_7E1,
			AutoDetectStates.ADS_7E2,
		};
        /// <summary>
        /// Index into autoDetectList. Together with baudRateListIdx it walks the 7 baud rates for
        /// each of the 9 framings, 63 combinations in all, and then starts over.
        /// </summary>
        private int autoDetectListIdx = 0;
        /// <summary>
        /// Baud rates that auto-detect tries, in this order. lastBaudRateListIndex records the
        /// index of the rate that answered, so the next transfer starts there.
        /// </summary>
        private int[] baudRateList =
		{
			9600,
			19200,
			1200,
			2400,
			4800,
			38400,
			57600
		};
        private int baudRateListIdx = 0;
        /// <summary>
        /// Passed to setSelectedBaudRate at the start of each auto-detect transfer. resetAutoDetect
        /// sets it back to 0, which is 9600.
        /// </summary>
        private int lastBaudRateListIndex = 0;

        /// <summary>
        /// When true on RS232, the baud and framing lists are hidden and sendInitialPoll keeps
        /// stepping through settings until the unit echoes the poll or the user cancels.
        /// </summary>
        private bool autoDetect = false;
        /// <summary>
        /// Framing as a three-character string of data bits, parity letter and stop bits, such as
        /// 8N1. applyPortOptions parses it.
        /// </summary>
        private string portOptions = "8N1";
        private System.Windows.Forms.NumericUpDown numericUpDownTargetAddress;
        private System.Windows.Forms.Label labelTargetAddress;
        private System.Windows.Forms.RadioButton rbRs485;
        private System.Windows.Forms.RadioButton rbRs232;
        private System.Windows.Forms.ProgressBar progressBarLoading;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonLoad;
        private System.Windows.Forms.Label lblBaudRate;
        private System.Windows.Forms.Label labelSelectPort;
        private System.Windows.Forms.ComboBox cbBaudRate;
        private System.Windows.Forms.ComboBox cbPortSelection;
        private System.Windows.Forms.RichTextBox rtCommsInfo;
        private System.Windows.Forms.GroupBox gpTargetAddress;
        private System.Windows.Forms.GroupBox gpPortModeSelection;
        private System.Windows.Forms.GroupBox gpPortSelection;
        private System.Windows.Forms.GroupBox gpCodePageSelection;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.Label lblPortOptions;
        private System.Windows.Forms.CheckBox ckAutoDetect;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox cbPortOptions;

        // The following "Rx" values are used during a Comms operation to capture
        // diagnostic information for poor performing comms operations.
        private static DateTime startReceive;
        /// <summary>
        /// These are static, so every instance shares them. Each receive wait stores its start and
        /// end time here.
        /// </summary>
        private static DateTime endReceive;

        // These are used to buffer-up a response
        private int responseState = 0;
        /// <summary>
        /// The command 01 reply parser keeps its state in fields, not locals, so
        /// processReceivedByte can continue a frame across several Read calls.
        /// waitForCommand01Response resets them before each wait.
        /// </summary>
        private int responseLength = 0;
        private int numBytesReceived = 0;
        private ushort crc = 0;
        private ushort rxCrc = 0;

        /// <summary>
        /// The designer setup must run first, because fixUpDownControl and updateDisplayMode use
        /// the controls it creates. commPort is still null here, so loadPortSelectionCombo leaves
        /// the list untouched; the DevicePort setter fills it later.
        /// </summary>
        public MITEVEXDeviceComms()
        {
            //This call is required by the Windows.Forms Designer.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            InitializeComponent();

            autoDetect = false;
            portOptions = "8N1";

            saveMode = false;
            saveInProgress = false;
            loadInProgress = false;
            loadInfoStrings = new ArrayList();
            saveInfoStrings = new ArrayList();

            // Set some default port param settings
            this.selectedRs485Baud = 9600;
            this.selectedRs232Baud = 19200;
            this.selectedPort = 1;
            this.selectedMode = mode232;
            this.selectedTarget = 1;

            preferedBaudRate = 9600;
            // Eight data bits, one stop bit and no parity give 8N1, which matches the default
            // portOptions string.
            preferedDataBits = getEightDataBitsValue();
            preferedStopBits = getOneStopBitValue();
            preferedParity = getNoParityValue();

            fixUpDownControl();

            updateDisplayMode();
            // Set before any port listing, so the placeholder has text even if localise is never
            // called.
            txtNoPortsAvailable = MITEVEXDeviceComms.defaultNoPortsAvailable;
            // The following makes sure the port selection combo gets populated
            loadPortSelectionCombo();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Stops any running transfer before the components are released. cancelOperation waits
            // up to ten seconds for the thread before aborting it.
            cancelOperation();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Replaces the log box with the given lines and scrolls to the end. The lines are appended
        /// exactly as they are, so any line breaks must already be in the strings.
        /// </summary>
        private void reloadCommsInfo(object[] lines)
        {
            rtCommsInfo.Focus();
            rtCommsInfo.Clear();
            for (int i = 0; i < lines.Length; i++)
            {
                string line = (string)lines[i];
                rtCommsInfo.AppendText(line);
            }
            rtCommsInfo.ScrollToCaret();
        }

        /// <summary>
        /// The log is redrawn only when the page actually changes from load to save, so calling
        /// this twice in a row keeps the current text.
        /// </summary>
        public void setSaveMode()
        {
            if (saveMode == false)
            {
                reloadCommsInfo(saveInfoStrings.ToArray());
            }

            saveMode = true;
            updateDisplayMode();
        }

        /// <summary>
        /// Same as setSaveMode in the other direction: the load log is redrawn only when the page
        /// changes from save to load.
        /// </summary>
        public void setLoadMode()
        {
            if (saveMode == true)
            {
                reloadCommsInfo(loadInfoStrings.ToArray());
            }

            saveMode = false;
            updateDisplayMode();
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MITEVEXDeviceComms));
            this.rtCommsInfo = new System.Windows.Forms.RichTextBox();
            this.gpTargetAddress = new System.Windows.Forms.GroupBox();
            this.numericUpDownTargetAddress = new System.Windows.Forms.NumericUpDown();
            this.labelTargetAddress = new System.Windows.Forms.Label();
            this.gpPortModeSelection = new System.Windows.Forms.GroupBox();
            this.rbRs485 = new System.Windows.Forms.RadioButton();
            this.rbRs232 = new System.Windows.Forms.RadioButton();
            this.progressBarLoading = new System.Windows.Forms.ProgressBar();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonLoad = new System.Windows.Forms.Button();
            this.gpPortSelection = new System.Windows.Forms.GroupBox();
            this.cbPortOptions = new System.Windows.Forms.ComboBox();
            this.lblPortOptions = new System.Windows.Forms.Label();
            this.ckAutoDetect = new System.Windows.Forms.CheckBox();
            this.lblBaudRate = new System.Windows.Forms.Label();
            this.labelSelectPort = new System.Windows.Forms.Label();
            this.cbBaudRate = new System.Windows.Forms.ComboBox();
            this.cbPortSelection = new System.Windows.Forms.ComboBox();
            this.gpCodePageSelection = new System.Windows.Forms.GroupBox();
            this.buttonClear = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gpTargetAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTargetAddress)).BeginInit();
            this.gpPortModeSelection.SuspendLayout();
            this.gpPortSelection.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtCommsInfo
            // 
            this.rtCommsInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtCommsInfo.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtCommsInfo.Location = new System.Drawing.Point(32, 144);
            this.rtCommsInfo.Name = "rtCommsInfo";
            this.rtCommsInfo.ReadOnly = true;
            this.rtCommsInfo.Size = new System.Drawing.Size(512, 120);
            this.rtCommsInfo.TabIndex = 7;
            this.rtCommsInfo.Text = "";
            // 
            // gpTargetAddress
            // 
            this.gpTargetAddress.BackColor = System.Drawing.Color.Transparent;
            this.gpTargetAddress.Controls.Add(this.numericUpDownTargetAddress);
            this.gpTargetAddress.Controls.Add(this.labelTargetAddress);
            this.gpTargetAddress.Location = new System.Drawing.Point(402, 296);
            this.gpTargetAddress.Name = "gpTargetAddress";
            this.gpTargetAddress.Size = new System.Drawing.Size(142, 56);
            this.gpTargetAddress.TabIndex = 3;
            this.gpTargetAddress.TabStop = false;
            // 
            // numericUpDownTargetAddress
            // 
            this.numericUpDownTargetAddress.Location = new System.Drawing.Point(80, 21);
            this.numericUpDownTargetAddress.Maximum = new System.Decimal(new int[] {
																					   39,
																					   0,
																					   0,
																					   0});
            this.numericUpDownTargetAddress.Name = "numericUpDownTargetAddress";
            this.numericUpDownTargetAddress.Size = new System.Drawing.Size(48, 22);
            this.numericUpDownTargetAddress.TabIndex = 1;
            this.numericUpDownTargetAddress.Validating += new System.ComponentModel.CancelEventHandler(this.numericUpDownTargetAddress_Validating);
            this.numericUpDownTargetAddress.ValueChanged += new System.EventHandler(this.numericUpDownTargetAddress_ValueChanged);
            // 
            // labelTargetAddress
            // 
            this.labelTargetAddress.Location = new System.Drawing.Point(8, 16);
            this.labelTargetAddress.Name = "labelTargetAddress";
            this.labelTargetAddress.Size = new System.Drawing.Size(72, 32);
            this.labelTargetAddress.TabIndex = 0;
            this.labelTargetAddress.Text = "Random Garbage";
            // 
            // gpPortModeSelection
            // 
            this.gpPortModeSelection.BackColor = System.Drawing.Color.Transparent;
            this.gpPortModeSelection.Controls.Add(this.rbRs485);
            this.gpPortModeSelection.Controls.Add(this.rbRs232);
            this.gpPortModeSelection.Location = new System.Drawing.Point(320, 296);
            this.gpPortModeSelection.Name = "gpPortModeSelection";
            this.gpPortModeSelection.Size = new System.Drawing.Size(72, 56);
            this.gpPortModeSelection.TabIndex = 2;
            this.gpPortModeSelection.TabStop = false;
            // 
            // rbRs485
            // 
            this.rbRs485.Location = new System.Drawing.Point(8, 32);
            this.rbRs485.Name = "rbRs485";
            this.rbRs485.Size = new System.Drawing.Size(50, 16);
            this.rbRs485.TabIndex = 2;
            this.rbRs485.Text = "rs485";
            this.rbRs485.Click += new System.EventHandler(this.rbRs485_Click);
            // 
            // rbRs232
            // 
            this.rbRs232.Checked = true;
            this.rbRs232.Location = new System.Drawing.Point(8, 8);
            this.rbRs232.Name = "rbRs232";
            this.rbRs232.Size = new System.Drawing.Size(50, 16);
            this.rbRs232.TabIndex = 1;
            this.rbRs232.TabStop = true;
            this.rbRs232.Text = "rs232";
            this.rbRs232.Click += new System.EventHandler(this.rbRs232_Click);
            // 
            // progressBarLoading
            // 
            this.progressBarLoading.Location = new System.Drawing.Point(32, 272);
            this.progressBarLoading.Name = "progressBarLoading";
            this.progressBarLoading.Size = new System.Drawing.Size(512, 16);
            this.progressBarLoading.TabIndex = 0;
            // 
            // buttonSave
            // 
            this.buttonSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonSave.BackgroundImage")));
            this.buttonSave.Location = new System.Drawing.Point(320, 360);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(64, 32);
            this.buttonSave.TabIndex = 4;
            this.buttonSave.Text = MITEVEXDeviceComms.defaultSave;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonCancel.BackgroundImage")));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(320, 360);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(64, 32);
            this.buttonCancel.TabIndex = 19;
            this.buttonCancel.Text = MITEVEXDeviceComms.defaultCancel;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonLoad
            // 
            this.buttonLoad.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonLoad.BackgroundImage")));
            this.buttonLoad.Location = new System.Drawing.Point(320, 360);
            this.buttonLoad.Name = "buttonLoad";
            this.buttonLoad.Size = new System.Drawing.Size(64, 32);
            this.buttonLoad.TabIndex = 32;
            this.buttonLoad.Text = MITEVEXDeviceComms.defaultLoad;
            this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
            // 
            // gpPortSelection
            // 
            this.gpPortSelection.BackColor = System.Drawing.Color.Transparent;
            this.gpPortSelection.Controls.Add(this.cbPortOptions);
            this.gpPortSelection.Controls.Add(this.lblPortOptions);
            this.gpPortSelection.Controls.Add(this.ckAutoDetect);
            this.gpPortSelection.Controls.Add(this.lblBaudRate);
            this.gpPortSelection.Controls.Add(this.labelSelectPort);
            this.gpPortSelection.Controls.Add(this.cbBaudRate);
            this.gpPortSelection.Controls.Add(this.cbPortSelection);
            this.gpPortSelection.Location = new System.Drawing.Point(32, 296);
            this.gpPortSelection.Name = "gpPortSelection";
            this.gpPortSelection.Size = new System.Drawing.Size(256, 120);
            this.gpPortSelection.TabIndex = 1;
            this.gpPortSelection.TabStop = false;
            // 
            // cbPortOptions
            // 
            this.cbPortOptions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPortOptions.Location = new System.Drawing.Point(104, 84);
            this.cbPortOptions.Name = "cbPortOptions";
            this.cbPortOptions.Size = new System.Drawing.Size(128, 23);
            this.cbPortOptions.TabIndex = 34;
            this.cbPortOptions.SelectedIndexChanged += new System.EventHandler(this.cbPortOptions_SelectedIndexChanged);
            // 
            // lblPortOptions
            // 
            this.lblPortOptions.AutoSize = true;
            this.lblPortOptions.Location = new System.Drawing.Point(24, 87);
            this.lblPortOptions.Name = "lblPortOptions";
            this.lblPortOptions.Size = new System.Drawing.Size(43, 18);
            this.lblPortOptions.TabIndex = 33;
            this.lblPortOptions.Text = "Options";
            // 
            // ckAutoDetect
            // 
            this.ckAutoDetect.Location = new System.Drawing.Point(24, 18);
            this.ckAutoDetect.Name = "ckAutoDetect";
            this.ckAutoDetect.Size = new System.Drawing.Size(208, 14);
            this.ckAutoDetect.TabIndex = 32;
            this.ckAutoDetect.Text = "Auto-Detect";
            this.ckAutoDetect.Click += new System.EventHandler(this.ckAutoDetect_Click);
            // 
            // lblBaudRate
            // 
            this.lblBaudRate.AutoSize = true;
            this.lblBaudRate.BackColor = System.Drawing.Color.Transparent;
            this.lblBaudRate.Location = new System.Drawing.Point(24, 62);
            this.lblBaudRate.Name = "lblBaudRate";
            this.lblBaudRate.Size = new System.Drawing.Size(58, 18);
            this.lblBaudRate.TabIndex = 31;
            this.lblBaudRate.Text = "Baud Rate";
            // 
            // labelSelectPort
            // 
            this.labelSelectPort.AutoSize = true;
            this.labelSelectPort.BackColor = System.Drawing.Color.Transparent;
            this.labelSelectPort.Location = new System.Drawing.Point(24, 38);
            this.labelSelectPort.Name = "labelSelectPort";
            this.labelSelectPort.Size = new System.Drawing.Size(25, 18);
            this.labelSelectPort.TabIndex = 29;
            this.labelSelectPort.Text = "Port";
            // 
            // cbBaudRate
            // 
            this.cbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBaudRate.Location = new System.Drawing.Point(104, 60);
            this.cbBaudRate.Name = "cbBaudRate";
            this.cbBaudRate.Size = new System.Drawing.Size(128, 23);
            this.cbBaudRate.TabIndex = 2;
            this.cbBaudRate.SelectedIndexChanged += new System.EventHandler(this.cbBaudRate_SelectedIndexChanged);
            // 
            // cbPortSelection
            // 
            this.cbPortSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPortSelection.Location = new System.Drawing.Point(104, 36);
            this.cbPortSelection.Name = "cbPortSelection";
            this.cbPortSelection.Size = new System.Drawing.Size(128, 23);
            this.cbPortSelection.TabIndex = 1;
            this.cbPortSelection.Click += new System.EventHandler(this.cbPortSelection_Click);
            this.cbPortSelection.SelectedIndexChanged += new System.EventHandler(this.cbPortSelection_SelectedIndexChanged);
            // 
            // gpCodePageSelection
            // 
            this.gpCodePageSelection.BackColor = System.Drawing.Color.Transparent;
            this.gpCodePageSelection.Location = new System.Drawing.Point(32, 24);
            this.gpCodePageSelection.Name = "gpCodePageSelection";
            this.gpCodePageSelection.Size = new System.Drawing.Size(512, 112);
            this.gpCodePageSelection.TabIndex = 6;
            this.gpCodePageSelection.TabStop = false;
            // 
            // buttonClear
            // 
            this.buttonClear.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonClear.BackgroundImage")));
            this.buttonClear.Location = new System.Drawing.Point(402, 360);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(64, 32);
            this.buttonClear.TabIndex = 5;
            this.buttonClear.Text = "Clear";
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // MITEVEXDeviceComms
            // 
            this.Controls.Add(this.buttonClear);
            this.Controls.Add(this.gpCodePageSelection);
            this.Controls.Add(this.gpPortSelection);
            this.Controls.Add(this.gpTargetAddress);
            this.Controls.Add(this.gpPortModeSelection);
            this.Controls.Add(this.progressBarLoading);
            this.Controls.Add(this.rtCommsInfo);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonLoad);
            this.Controls.Add(this.buttonSave);
            this.Font = new System.Drawing.Font("Arial Unicode MS", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "MITEVEXDeviceComms";
            this.Size = new System.Drawing.Size(588, 424);
            this.VisibleChanged += new System.EventHandler(this.MITEVEXDeviceComms_VisibleChanged);
            this.gpTargetAddress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTargetAddress)).EndInit();
            this.gpPortModeSelection.ResumeLayout(false);
            this.gpPortSelection.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Localisation strings
        /// <summary>
        /// Returns the table value for key, or defaultValue when the key is absent. A key whose
        /// value is not a string fails the cast.
        /// </summary>
        private string stringsGetEntry(Hashtable ht, string key, string defaultValue)
        {
            string temp = defaultValue;

            if (ht.ContainsKey(key))
            {
                temp = (string)ht[key];
            }

            return temp;
        }

        /// <summary>
        /// Reads an item count from the table under key, or dflt if the key is absent. For a count
        /// of N it adds the entries under loadPrefix0 to loadPrefix(N-1), skipping missing or empty
        /// ones; a count of 0 lets load fill in the defaults. For example, a count of 2 with prefix
        /// "Baud" reads "Baud0" and "Baud1". A count that is not a number makes Int32.Parse throw.
        /// </summary>
        private void loadComboBox(ComboBox cb, Hashtable ht, string key, string dflt, string loadPrefix, MITEVEXDeviceComms.comboLoadDefaultDelegate load)
        {
            cb.BeginUpdate();
            cb.Items.Clear();
            string strCount = stringsGetEntry(ht, key, dflt);
            int iCount = Int32.Parse(strCount);
            if (iCount == 0)
            {
                load(cb);
            }
            else
            {
                for (int i = 0; i < iCount; i++)
                {
                    key = String.Format(loadPrefix + "{0}", i);
                    string entry = stringsGetEntry(ht, key, "");
                    if (entry != "")
                    {
                        cb.Items.Add(entry);
                    }
                }
            }
            cb.EndUpdate();
        }

        /// <summary>
        /// This function is called once to localise the defaults for the Hashtable
        /// </summary>
        /// <param name="ht"></param>
        public void localiseDefault(Hashtable ht)
        {
            // Adds every translatable key with its default text. Hashtable.Add throws when a key
            // is already present, so this suits a table that doesn't yet hold these keys.
            ht.Add(keySaveTitle, defaultSaveTitle);
            ht.Add(keyLoadTitle, defaultLoadTitle);
            ht.Add(keyPort, defaultPort);
            ht.Add(keyBaudRate, defaultBaudRate);
            ht.Add(keyRS232, defaultRS232);
            ht.Add(keyRS485, defaultRS485);
            ht.Add(keyClear, defaultClear);
            ht.Add(keyDone, defaultDone);
            ht.Add(keySave, defaultSave);
            ht.Add(keyLoad, defaultLoad);
            ht.Add(keyCancel, defaultCancel);
            ht.Add(keyAutoDetect, defaultAutoDetect);
            ht.Add(keyPortOptions, defaultPortOptions);
            ht.Add(keyDeviceNotPresent, defaultDeviceNotPresent);
            ht.Add(keySendingConfig, defaultSendingConfig);
            ht.Add(keyGettingConfig, defaultGettingConfig);
            ht.Add(keyAwaitingConfirm, defaultAwaitingConfirm);
            ht.Add(keyAwaitingResponse, defaultAwaitingResponse);
            ht.Add(keyConfigUpdated, defaultConfigUpdated);
            ht.Add(keyConfigRetrieved, defaultConfigRetrieved);
            ht.Add(keyDefaultConfigRetrieved, defaultDefaultConfigRetrieved);
            ht.Add(keyConfigSaveFailed, defaultConfigSaveFailed);
            ht.Add(keyConfigLoadFailed, defaultConfigLoadFailed);
            ht.Add(keyFailureNoSerialNumber, defaultMsgFailureNoSerialNumber);
            ht.Add(keyFailureLicenseInvalid, defaultMsgFailureLicenseInvalid);
            ht.Add(keyFailureSerialNumberMatch, defaultMsgFailureSerialNumberMatch);
            ht.Add(keyFailureConfigErase, defaultMsgFailureConfigErase);
            ht.Add(keyFailureConfigWrite, defaultMsgFailureConfigWrite);
            ht.Add(keyFailureSerialAndOption, defaultMsgFailureSerialAndOption);
            ht.Add(keyNoPortsAvailable, defaultNoPortsAvailable);
            ht.Add(keyTargetAddress, defaultTargetAddressMessage);
            ht.Add(keyOperationCanceled, defaultOperationCanceled);
            ht.Add(keyConnectionInfoString, defaultConnectionInfoString);
            ht.Add(keyConnectedString, defaultConnectedString);
            ht.Add(keyPortUnavailableMessage, defaultPortUnavailableMessage);
            ht.Add(keyPortUnavailableTitle, defaultPortUnavailableTitle);
            ht.Add(keyCommsInfoTip, defaultCommsInfoTip);
            ht.Add(keyProgressBarLoadingTip, defaultProgressBarLoadingTip);
            ht.Add(keyAutoDetectTip, defaultAutoDetectTip);
            ht.Add(keyPortSelectionTip, defaultPortSelectionTip);
            ht.Add(keyBaudRateTip, defaultBaudRateTip);
            ht.Add(keyPortOptionsTip, defaultPortOptionsTip);
            ht.Add(keySelectRs232Tip, defaultSelectRs232Tip);
            ht.Add(keySelectRs485Tip, defaultSelectRs485Tip);
            ht.Add(keyTargetAddressTip, defaultTargetAddressTip);
            ht.Add(keyButtonLoadTip, defaultButtonLoadTip);
            ht.Add(keyButtonSaveTip, defaultButtonSaveTip);
            ht.Add(keyButtonCancelTip, defaultButtonCancelTip);
            ht.Add(keyButtonClearTip, defaultButtonClearTip);
        }

        /// <summary>
        /// This function is used to localise the strings using the supplied hashtable
        /// </summary>
        /// <param name="ht"></param>
        public void localise(Hashtable ht)
        {
            // Text above comms information
            txtSaveTitle = stringsGetEntry(ht, keySaveTitle, defaultSaveTitle);
            txtLoadTitle = stringsGetEntry(ht, keyLoadTitle, defaultLoadTitle);

            // Text for port selection
            txtPort = stringsGetEntry(ht, keyPort, defaultPort);
            txtBaudRate = stringsGetEntry(ht, keyBaudRate, defaultBaudRate);
            txtRS232 = stringsGetEntry(ht, keyRS232, defaultRS232);
            txtRS485 = stringsGetEntry(ht, keyRS485, defaultRS485);
            txtClear = stringsGetEntry(ht, keyClear, defaultClear);
            txtDone = stringsGetEntry(ht, keyDone, defaultDone);
            txtSave = stringsGetEntry(ht, keySave, defaultSave);
            txtLoad = stringsGetEntry(ht, keyLoad, defaultLoad);
            txtCancel = stringsGetEntry(ht, keyCancel, defaultCancel);
            txtAutoManual = stringsGetEntry(ht, keyAutoDetect, defaultAutoDetect);
            txtPortOptions = stringsGetEntry(ht, keyPortOptions, defaultPortOptions);
            txtDeviceNotPresent = stringsGetEntry(ht, keyDeviceNotPresent, defaultDeviceNotPresent);
            txtSendingConfig = stringsGetEntry(ht, keySendingConfig, defaultSendingConfig);
            txtGettingConfig = stringsGetEntry(ht, keyGettingConfig, defaultGettingConfig);
            txtAwaitingConfirm = stringsGetEntry(ht, keyAwaitingConfirm, defaultAwaitingConfirm);
            txtAwaitingResponse = stringsGetEntry(ht, keyAwaitingResponse, defaultAwaitingResponse);
            txtConfigUpdated = stringsGetEntry(ht, keyConfigUpdated, defaultConfigUpdated);
            txtConfigRetrieved = stringsGetEntry(ht, keyConfigRetrieved, defaultConfigRetrieved);
            txtDefaultConfigRetrieved = stringsGetEntry(ht, keyDefaultConfigRetrieved, defaultDefaultConfigRetrieved);
            txtConfigSaveFailed = stringsGetEntry(ht, keyConfigSaveFailed, defaultConfigSaveFailed);
            txtConfigLoadFailed = stringsGetEntry(ht, keyConfigLoadFailed, defaultConfigLoadFailed);
            txtMsgFailureNoSerialNumber = stringsGetEntry(ht, keyFailureNoSerialNumber, defaultMsgFailureNoSerialNumber);
            txtMsgFailureLicenseInvalid = stringsGetEntry(ht, keyFailureLicenseInvalid, defaultMsgFailureLicenseInvalid);
            txtMsgFailureSerialNumberMatch = stringsGetEntry(ht, keyFailureSerialNumberMatch, defaultMsgFailureSerialNumberMatch);
            txtMsgFailureConfigErase = stringsGetEntry(ht, keyFailureConfigErase, defaultMsgFailureConfigErase);
            txtMsgFailureConfigWrite = stringsGetEntry(ht, keyFailureConfigWrite, defaultMsgFailureConfigWrite);
            txtMsgFailureSerialAndOption = stringsGetEntry(ht, keyFailureSerialAndOption, defaultMsgFailureSerialAndOption);
            txtNoPortsAvailable = stringsGetEntry(ht, keyNoPortsAvailable, defaultNoPortsAvailable);
            txtTargetAddressMessage = stringsGetEntry(ht, keyTargetAddress, defaultTargetAddressMessage);
            txtMsgOperationCanceled = stringsGetEntry(ht, keyOperationCanceled, defaultOperationCanceled);
            txtNodeIDMessage = stringsGetEntry(ht, keyNodeIDTitle, defaultNodeIDTitle);
            connectionInfoString = stringsGetEntry(ht, keyConnectionInfoString, defaultConnectionInfoString);
            connectedString = stringsGetEntry(ht, keyConnectedString, defaultConnectedString);
            portUnavailableMessage = stringsGetEntry(ht, keyPortUnavailableMessage, defaultPortUnavailableMessage);
            portUnavailableTitle = stringsGetEntry(ht, keyPortUnavailableTitle, defaultPortUnavailableTitle);

            commsInfoTip = stringsGetEntry(ht, keyCommsInfoTip, defaultCommsInfoTip);
            progressBarLoadingTip = stringsGetEntry(ht, keyProgressBarLoadingTip, defaultProgressBarLoadingTip);
            autoDetectTip = stringsGetEntry(ht, keyAutoDetectTip, defaultAutoDetectTip);
            portSelectionTip = stringsGetEntry(ht, keyPortSelectionTip, defaultPortSelectionTip);
            baudRateTip = stringsGetEntry(ht, keyBaudRateTip, defaultBaudRateTip);
            portOptionsTip = stringsGetEntry(ht, keyPortOptionsTip, defaultPortOptionsTip);
            selectRs232Tip = stringsGetEntry(ht, keySelectRs232Tip, defaultSelectRs232Tip);
            selectRs485Tip = stringsGetEntry(ht, keySelectRs485Tip, defaultSelectRs485Tip);
            targetAddressTip = stringsGetEntry(ht, keyTargetAddressTip, defaultTargetAddressTip);
            buttonLoadTip = stringsGetEntry(ht, keyButtonLoadTip, defaultButtonLoadTip);
            buttonSaveTip = stringsGetEntry(ht, keyButtonSaveTip, defaultButtonSaveTip);
            buttonCancelTip = stringsGetEntry(ht, keyButtonCancelTip, defaultButtonCancelTip);
            buttonClearTip = stringsGetEntry(ht, keyButtonClearTip, defaultButtonClearTip);
            nodeIDTip = stringsGetEntry(ht, keyNodeIDTip, defaultNodeIDTip);

            // Every entry in localise falls back to its built-in default, so a partial table is
            // accepted. refreshControls then writes the texts and tooltips onto the controls, and
            // updateControls rebuilds the baud and framing lists and reselects the current values.
            refreshControls();
            updateControls();
        }

        /// <summary>
        /// Hands the tooltip work to Utils.setToolTipText.
        /// </summary>
        private void setToolTipText(ToolTip tip, Control ctrl, string tipText)
        {
            Utils.setToolTipText(tip, ctrl, tipText);
        }

        /// <summary>
        /// Copies the localised texts onto the labels, buttons and radio buttons, then sets each
        /// control's tooltip. localise calls it only after every text field has been filled.
        /// </summary>
        private void refreshControls()
        {
            labelSelectPort.Text = txtPort;
            lblBaudRate.Text = txtBaudRate;
            rbRs232.Text = txtRS232;
            rbRs485.Text = txtRS485;
            buttonSave.Text = txtSave;
            buttonLoad.Text = txtLoad;
            ckAutoDetect.Text = txtAutoManual;
            lblPortOptions.Text = txtPortOptions;
            buttonCancel.Text = txtCancel;
            buttonClear.Text = txtClear;
            labelTargetAddress.Text = txtTargetAddressMessage;
            // Localise the TOOLTIPS
            setToolTipText(toolTip1, rtCommsInfo, commsInfoTip);
            setToolTipText(toolTip1, progressBarLoading, progressBarLoadingTip);
            setToolTipText(toolTip1, ckAutoDetect, autoDetectTip);
            setToolTipText(toolTip1, cbPortSelection, portSelectionTip);
            setToolTipText(toolTip1, cbBaudRate, baudRateTip);
            setToolTipText(toolTip1, cbPortOptions, portOptionsTip);
            setToolTipText(toolTip1, rbRs232, selectRs232Tip);
            setToolTipText(toolTip1, rbRs485, selectRs485Tip);
            // The tooltip goes on the edit box inside the NumericUpDown, which is a separate child
            // control. It is skipped if no such box is found.
            TextBox tbTargetAddress = textBoxFromUpDownControl(numericUpDownTargetAddress);
            if (tbTargetAddress != null)
            {
                setToolTipText(toolTip1, tbTargetAddress, targetAddressTip);
            }
            setToolTipText(toolTip1, buttonLoad, buttonLoadTip);
            setToolTipText(toolTip1, buttonSave, buttonSaveTip);
            setToolTipText(toolTip1, buttonCancel, buttonCancelTip);
            setToolTipText(toolTip1, buttonClear, buttonClearTip);
        }
        #endregion

        /// <summary>
        /// Returns the first TextBox among the up-down control's child controls, or null if there
        /// is none.
        /// </summary>
        private TextBox textBoxFromUpDownControl(NumericUpDown ud)
        {
            for (int i = 0; i < ud.Controls.Count; i++)
            {
                if (ud.Controls[i] is TextBox)
                {
                    return ud.Controls[i] as TextBox;
                }
            }
            return null;
        }

        /// <summary>
        /// Limits typed input to two characters, enough for the maximum of 39 set in the designer.
        /// Typed values still pass through the Validating clamp.
        /// </summary>
        private void fixUpDownControl()
        {
            TextBox tbTargetAddress = textBoxFromUpDownControl(numericUpDownTargetAddress);
            if (tbTargetAddress != null)
            {
                tbTargetAddress.MaxLength = 2;
            }

        }

        private bool isPortSelectionShowing()
        {
            return cbPortSelection.DroppedDown;
        }

        /// <summary>
        /// Writing Value raises ValueChanged, which copies the value back into selectedTarget. A
        /// value outside the control's 0 to 39 range makes NumericUpDown throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void updateTargetAddress()
        {
            numericUpDownTargetAddress.Value = preferedTargetAddress;
        }

        /// <summary>
        /// Shows Save or Load according to saveMode and arranges the port controls. RS232 with
        /// auto-detect hides the baud and framing lists; RS232 without it shows both. RS485 shows
        /// the target address and the baud list but hides framing, since RS485 transfers only open
        /// the port at 8N1. Nothing changes while a transfer runs.
        /// </summary>
        private void updateDisplayMode()
        {
            if (saveInProgress == true || loadInProgress == true)
            {
                return;
            }

            if (saveMode == false)
            {
                buttonSave.Visible = false;
                buttonLoad.Visible = true;
                gpCodePageSelection.Visible = false;
            }
            else
            {
                buttonSave.Visible = true;
                buttonLoad.Visible = false;
                gpCodePageSelection.Visible = true;
            }

            buttonCancel.Visible = false;

            if (selectedMode == mode232)
            {
                gpTargetAddress.Visible = false;

                if (autoDetect)
                {
                    // Checked is written only when it differs, which keeps the box in step with an
                    // autoDetect value set through the property.
                    if (ckAutoDetect.Checked == false)
                    {
                        ckAutoDetect.Checked = true;
                    }

                    lblBaudRate.Visible = false;
                    cbBaudRate.Visible = false;
                    lblPortOptions.Visible = false;
                    cbPortOptions.Visible = false;
                }
                else
                {
                    if (ckAutoDetect.Checked)
                    {
                        ckAutoDetect.Checked = false;
                    }
                    lblBaudRate.Visible = true;
                    cbBaudRate.Visible = true;
                    lblPortOptions.Visible = true;
                    cbPortOptions.Visible = true;
                }
            }
            else
            {
                gpTargetAddress.Visible = true;
                lblBaudRate.Visible = true;
                cbBaudRate.Visible = true;
                lblPortOptions.Visible = false;
                cbPortOptions.Visible = false;
            }
        }

        /// <summary>
        /// This method checks whether the given port can be opened
        /// </summary>
        private bool portIsAvailable(int portNum)
        {
            // Probes the port by opening and closing it; any exception counts as unavailable. It
            // leaves commPort.PortNum at the probed number, and openPort and openPortForMITEVEX
            // set it again before they open.
            bool result = true;

            try
            {
                commPort.PortNum = portNum;
                commPort.Open();
                commPort.Close();
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Rebuilds the list by trying to open COM1 to COM100, then restores the previous index.
        /// The list is left untouched for a socket connection or while commPort is null.
        /// </summary>
        private void loadPortSelectionCombo()
        {
            if (updatingPortSelection == false)
            {
                updatingPortSelection = true;

                if (commPort != null)
                {
                    if (commPort.useSocket)
                    {
                        updatingPortSelection = false;
                        return;
                    }
                    // No selection (-1) is treated as the first entry.
                    int previousSelection = cbPortSelection.SelectedIndex;

                    if (previousSelection == -1)
                    {
                        previousSelection = 0;
                    }

                    ArrayList ports = new ArrayList();

                    // Each probe opens the port, so ports held elsewhere are left out. For
                    // example, if only COM3 and COM7 open, the list has two items with COM3 at
                    // index 0.
                    for (int i = 0; i < 100; i++)
                    {
                        if (portIsAvailable(i + 1))
                        {
                            ports.Add("COM" + (i + 1));
                        }
                    }

                    cbPortSelection.BeginUpdate();
                    cbPortSelection.Items.Clear();
                    foreach (object o in ports)
                    {
                        if (o != null)
                        {
                            cbPortSelection.Items.Add(o);
                        }
                    }
                    cbPortSelection.EndUpdate();

                    // When no port answers, a placeholder item is shown. openPort and
                    // openPortForMITEVEX recognise the placeholder and skip opening.
                    if ((portSelected == false) && (cbPortSelection.Items.Count == 0))
                    {
                        cbPortSelection.Items.Add(txtNoPortsAvailable);
                        previousSelection = -1;
                    }

                    // Set this to something that is always correct, also when ports have gone.
                    if (previousSelection >= cbPortSelection.Items.Count)
                    {
                        previousSelection = 0;
                    }
                    // An index past the end has already been reset to 0. The -1 from the
                    // placeholder case passes through, so the placeholder is listed but not
                    // selected.
                    if (cbPortSelection.Items.Count > 0)
                    {
                        cbPortSelection.SelectedIndex = previousSelection;
                    }
                }

                updatingPortSelection = false;
            }
        }

        /// <summary>
        /// This function loads the RS232 baud rate list
        /// </summary>
        private void loadRs232BaudRates(ComboBox cb)
        {
            // Fills the list fastest first, so index 0 is 57600 and index 6 is 1200, then
            // reselects the stored RS232 rate. For example, a stored rate of 19200 selects index
            // 2.
            int currentSelection = rs232BaudRateToSelectionIndex(selectedRs232Baud);

            cb.Items.Clear();
            cb.Items.Add(57600.ToString());
            cb.Items.Add(38400.ToString());
            cb.Items.Add(19200.ToString());
            cb.Items.Add(9600.ToString());
            cb.Items.Add(4800.ToString());
            cb.Items.Add(2400.ToString());
            cb.Items.Add(1200.ToString());
            if (currentSelection == -1)
            {
                currentSelection = 3;
            }
            if (currentSelection > cb.Items.Count)
            {
                currentSelection = 0;
            }
            cb.SelectedIndex = currentSelection;
        }

        /// <summary>
        /// Must match the order used by loadRs232BaudRates. A rate not in the list maps to index 0.
        /// </summary>
        private int rs232BaudRateToSelectionIndex(int baudRate)
        {
            switch (baudRate)
            {
                case 57600:
                    return 0;
                case 38400:
                    return 1;
                case 19200:
                    return 2;
                case 9600:
                    return 3;
                case 4800:
                    return 4;
                case 2400:
                    return 5;
                case 1200:
                    return 6;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// The inverse of the map above. Any index outside 0 to 6 gives 9600.
        /// </summary>
        private int rs232SelectionIndexToBaudRate(int index)
        {
            switch (index)
            {
                case 0: return 57600;
                case 1: return 38400;
                case 2: return 19200;
                case 3: return 9600;
                case 4: return 4800;
                case 5: return 2400;
                case 6: return 1200;

                default:
                    return 9600;
            }
        }

        /// <summary>
        /// RS485 offers only 9600 down to 1200. A stored rate not in the list maps to -1, which
        /// falls back to index 0, or 9600.
        /// </summary>
        private void loadRs485BaudRates(ComboBox cb)
        {
            int currentSelection = rs485BaudRateToSelectionIndex(selectedRs485Baud);

            cb.Items.Clear();
            cb.Items.Add(9600.ToString());
            cb.Items.Add(4800.ToString());
            cb.Items.Add(2400.ToString());
            cb.Items.Add(1200.ToString());
            if (currentSelection == -1)
            {
                currentSelection = 0;
            }
            if (currentSelection > cb.Items.Count)
            {
                currentSelection = 0;
            }
            cb.SelectedIndex = currentSelection;
        }

        /// <summary>
        /// Unlike the RS232 map, an unknown rate returns -1.
        /// </summary>
        private int rs485BaudRateToSelectionIndex(int baudRate)
        {
            switch (baudRate)
            {
                case 9600:
                    return 0;
                case 4800:
                    return 1;
                case 2400:
                    return 2;
                case 1200:
                    return 3;

                default:
                    return -1;
            }
        }

        /// <summary>
        /// Any index outside 0 to 3 gives 9600.
        /// </summary>
        private int rs485SelectionIndexToBaudRate(int index)
        {
            switch (index)
            {
                case 0: return 9600;
                case 1: return 4800;
                case 2: return 2400;
                case 3: return 1200;

                default:
                    return 9600;
            }
        }

        /// <summary>
        /// Picks the table by the current mode, so the same index means a different rate in each
        /// mode: index 0 is 57600 on RS232 and 9600 on RS485.
        /// </summary>
        private int baudRateToSelectionIndex(int baudRate)
        {
            if (selectedMode == mode232)
            {
                return rs232BaudRateToSelectionIndex(baudRate);
            }
            else
            {
                return rs485BaudRateToSelectionIndex(baudRate);
            }
        }

        private int selectionIndexToBaudRate(int index)
        {
            if (selectedMode == mode232)
            {
                return rs232SelectionIndexToBaudRate(index);
            }
            else
            {
                return rs485SelectionIndexToBaudRate(index);
            }
        }

        /// <summary>
        /// Call this after selectedMode changes, because both the list contents and the
        /// index-to-rate map depend on the mode.
        /// </summary>
        private void loadBaudRateSelectionCombo()
        {
            if (selectedMode == mode232)
            {
                loadRs232BaudRates(cbBaudRate);
            }
            else
            {
                loadRs485BaudRates(cbBaudRate);
            }
        }

        /// <summary>
        /// Setting Checked on a radio button does not raise its Click event, so the mode is copied
        /// into selectedMode here instead of by the click handlers.
        /// </summary>
        private void updateSerialMode()
        {
            selectedMode = preferedSerialMode;
            if (selectedMode == mode232)
            {
                rbRs232.Checked = true;
            }
            else
            {
                rbRs485.Checked = true;
            }
            updateDisplayMode();
        }

        /// <summary>
        /// Fills in the nine framings and then tries to select the one that matches portOptions.
        /// </summary>
        private void loadPortOptionCombo()
        {
            cbPortOptions.BeginUpdate();
            cbPortOptions.Items.Clear();
            cbPortOptions.Items.Add("8N1");
            cbPortOptions.Items.Add("8E1");
            cbPortOptions.Items.Add("8O1");
            cbPortOptions.Items.Add("7N1");
            cbPortOptions.Items.Add("7E1");
            cbPortOptions.Items.Add("7O1");
            cbPortOptions.Items.Add("7N2");
            cbPortOptions.Items.Add("7E2");
            cbPortOptions.Items.Add("7O2");
            cbPortOptions.EndUpdate();
            cbPortOptions.SelectedItem = portOptions;
        }

        /// <summary>
        /// Parses portOptions into the three prefered framing fields; for example, "7E2" gives 7
        /// data bits, even parity (2) and two stop bits (2). A string that is not exactly three
        /// characters is ignored. A character that matches no case leaves that field unchanged.
        /// </summary>
        private void applyPortOptions()
        {
            if (portOptions != null)
            {
                if (portOptions.Length == 3)
                {
                    char cDataBits = portOptions[0];
                    char cParity = portOptions[1];
                    char cStopBits = portOptions[2];
                    switch (cDataBits)
                    {
                        case '7':
                            preferedDataBits = getSevenDataBitsValue();
                            break;
                        case '8':
                            preferedDataBits = getEightDataBitsValue();
                            break;
                    }
                    switch (cParity)
                    {
                        case 'N':
                            preferedParity = getNoParityValue();
                            break;
                        case 'O':
                            preferedParity = getOddParityValue();
                            break;
                        case 'E':
                            preferedParity = getEvenParityValue();
                            break;
                    }
                    switch (cStopBits)
                    {
                        case '1':
                            preferedStopBits = getOneStopBitValue();
                            break;
                        case '2':
                            preferedStopBits = getTwoStopBitsValue();
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// The inverse of applyPortOptions; for example, 7 data bits, even parity and two stop bits
        /// give "7E2". Mark or space parity comes out as N, and the one-and-a-half stop-bit value
        /// comes out as 1.
        /// </summary>
        private string makePortOptions()
        {
            string temp = "";

            if (preferedDataBits == getSevenDataBitsValue())
            {
                temp += "7";
            }
            else
            {
                temp += "8";
            }

            if (preferedParity == getOddParityValue())
            {
                temp += "O";
            }
            else if (preferedParity == getEvenParityValue())
            {
                temp += "E";
            }
            else
            {
                temp += "N";
            }

            if (preferedStopBits == getTwoStopBitsValue())
            {
                temp += "2";
            }
            else
            {
                temp += "1";
            }

            return temp;
        }

        /// <summary>
        /// Saving unlocks the same controls as loading plus the code-page group.
        /// </summary>
        private void enableControlsForSaving()
        {
            enableControlsForLoading();
            gpCodePageSelection.Enabled = true;
        }

        private void disableControlsForSaving()
        {
            disableControlsForLoading();
            gpCodePageSelection.Enabled = false;
        }

        private void enableControlsForLoading()
        {
            gpPortModeSelection.Enabled = true;
            gpPortSelection.Enabled = true;
            gpTargetAddress.Enabled = true;
            buttonClear.Enabled = true;
        }

        private void disableControlsForLoading()
        {
            gpPortSelection.Enabled = false;
            gpPortModeSelection.Enabled = false;
            gpTargetAddress.Enabled = false;
            buttonClear.Enabled = false;
        }

        /// <summary>
        /// Checks that the chosen COM port can still be opened before a transfer starts, and shows
        /// a message box if it can't. Socket connections skip the check. For example, "COM12"
        /// becomes "12" and port 12 is probed.
        /// </summary>
        private bool checkSelectedPort()
        {
            if (commPort.useSocket)
            {
                return true;
            }
            bool result = false;
            string sPort = Convert.ToString(cbPortSelection.SelectedItem);
            try
            {
                // This drops the "COM" prefix. No selection, or a non-numeric rest such as the
                // placeholder, fails here and is reported as unavailable.
                string sPortNum = sPort.Remove(0, 3);
                int port = Convert.ToInt32(sPortNum);
                result = portIsAvailable(port);
            }
            catch
            {
            }
            if (result == false)
            {
                MessageBox.Show(this, portUnavailableMessage, portUnavailableTitle, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            return result;
        }

        #region ISPCommsListener Members

        /// <summary>
        /// Files the message under the running operation's log. It writes it to the box only when
        /// the visible page matches that operation, so a save's messages do not appear on the load
        /// page. With no transfer running, a message is neither stored nor shown.
        /// </summary>
        public void displayLine(string msg)
        {
            if (saveInProgress)
            {
                saveInfoStrings.Add(msg);
            }
            else if (loadInProgress)
            {
                loadInfoStrings.Add(msg);
            }

            if (((saveMode == false) && (loadInProgress == true)) ||
                ((saveMode == true) && (saveInProgress == true)))
            {
                // Runs on the UI thread; the comms thread reaches this point through
                // updateNotificationAsynch.
                rtCommsInfo.AppendText(msg);
                rtCommsInfo.Focus();
                rtCommsInfo.ScrollToCaret();
                rtCommsInfo.Update();
            }
        }

        /// <summary>
        /// This method is called from the low-level comms at any time a notification of comms activity
        /// needs to be made. It only passes the notification through to the control described on
        /// a per-page basis depending on the form
        /// </summary>
        public void updateNotification(string msg)
        {
            // Called directly on the UI thread, or through updateNotificationAsynch from the comms
            // thread.
            displayLine(msg);
        }

        public void updateRxDisplayHex(int numBytes, byte[] buf)
        {
        }

        public void updateRxDisplay(int numBytes, byte[] buf)
        {
        }

        public void updateTxDisplayHex(int numBytes, byte[] buf)
        {
            txBytes(numBytes);
        }
        public void updateTxDisplay(int numBytes, byte[] buf)
        {
            txBytes(numBytes);
        }

        /// <summary>
        /// Also puts the bar back at its minimum. For example, sendCommand02 with 100 config bytes
        /// sets a range of 0 to 107.
        /// </summary>
        public void setProgressBarRange(int min, int max)
        {
            // The comms thread calls this too; the bar is only touched on the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)delegate { setProgressBarRange(min, max); });
                return;
            }
            progressBarLoading.Minimum = min;
            progressBarLoading.Maximum = max;
            resetProgressBarPosition();
        }

        private void resetProgressBarPosition()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(resetProgressBarPosition));
                return;
            }
            progressBarLoading.Value = 0;
        }

        /// <summary>
        /// Maps a percentage onto the bar's range: with 0 to 200 and 50 percent, 200 * 50 / 100
        /// gives 100. percent must stay between 0 and 100, or the value falls outside the range and
        /// ProgressBar throws.
        /// </summary>
        private void setProgressBarPosition(int percent)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)delegate { setProgressBarPosition(percent); });
                return;
            }
            int range = progressBarLoading.Maximum - progressBarLoading.Minimum;
            int result = range * percent;

            progressBarLoading.Value = progressBarLoading.Minimum + (result / 100);
        }
        #endregion

        /// <summary>
        /// Runs on the UI thread through UpdateProgressRxAsynch. ProgressBar.Increment stops at
        /// Maximum.
        /// </summary>
        private void rxBytes(int numBytes)
        {
            progressBarLoading.Increment(numBytes);
        }

        /// <summary>
        /// This method updates the progress bar loading value depending on the number of
        /// bytes transmitted
        /// </summary>
        private void txBytes(int numBytes)
        {
            // Called with 1 for each byte that write8 sends, through UpdateProgressTxAsynch or the
            // Tx display callbacks.
            progressBarLoading.Increment(numBytes);
        }

        /// <summary>
        /// These two methods produce contants that are used for internal storage to remember
        /// what we've selected
        /// </summary>
        private int getSevenDataBitsValue()
        {
            // The data-bit codes are the bit counts themselves, so openPort sends 7 or 8 to the
            // port.
            return 7;
        }

        private int getEightDataBitsValue()
        {
            return 8;
        }

        // Converts data bits to string
        private string dataBitsToString(int dataBits)
        {
            // Any value other than 7 or 8 gives "Unknown".
            string result = "Unknown";
            switch (dataBits)
            {
                case 7:
                    result = "7";
                    break;
                case 8:
                    result = "8";
                    break;
            }
            return result;
        }

        /// <summary>
        /// These three methods produce contants that are used for internal storage to remember
        /// what we've selected
        /// </summary>
        private int getOneStopBitValue()
        {
            // Stop-bit codes: 0 is one, 1 is one and a half, 2 is two. applyPortOptions and the
            // auto-detect states only ever produce 0 and 2.
            return 0;
        }

        private int getOneAndAHalfStopBitsValue()
        {
            return 1;
        }

        private int getTwoStopBitsValue()
        {
            return 2;
        }

        // Converts stop bits value to string
        private string stopBitsToString(int stopBits)
        {
            // Any code other than 0, 1 or 2 gives "Unknown".
            string result = "Unknown";
            switch (stopBits)
            {
                case 0:
                    result = "1";
                    break;
                case 1:
                    result = "1.5";
                    break;
                case 2:
                    result = "2";
                    break;
            }
            return result;
        }

        /// <summary>
        /// These contants are produced so internal comparisons can be made based on what the user
        /// has selected
        /// </summary>
        private int getNoParityValue()
        {
            // Parity codes: 0 none, 1 odd, 2 even, 3 mark, 4 space. Only the first three can be
            // reached through the options list or auto-detect.
            return 0;
        }

        private int getOddParityValue()
        {
            return 1;
        }

        private int getEvenParityValue()
        {
            return 2;
        }

        private int getMarkParityValue()
        {
            return 3;
        }

        private int getSpaceParityValue()
        {
            return 4;
        }

        // Converts parity setting to string
        private string parityToString(int parity)
        {
            // Any code outside 0 to 4 gives "Unknown".
            string result = "Unknown";
            switch (parity)
            {
                case 0:
                    result = "N";
                    break;
                case 1:
                    result = "O";
                    break;
                case 2:
                    result = "E";
                    break;
                case 3:
                    result = "M";
                    break;
                case 4:
                    result = "S";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Builds the framing label shown after a connection attempt; for example, 8, 0 and 0 give
        /// "8N1".
        /// </summary>
        private string getPortModeString()
        {
            string mode = dataBitsToString(preferedDataBits) +
                parityToString(preferedParity) +
                stopBitsToString(preferedStopBits);

            return mode;
        }

        private bool portModeIsRs485()
        {
            return (selectedMode == mode485);
        }

        private bool portModeIsRs232()
        {
            return (selectedMode == mode232);
        }

        private bool portIsOpen()
        {
            return commPort.Opened;
        }

        /// <summary>
        /// Returns the rate stored for the current mode; openPort and openPortForMITEVEX use it.
        /// </summary>
        private int getBaudRate()
        {
            if (portModeIsRs485())
            {
                return selectedRs485Baud;
            }
            else
            {
                return selectedRs232Baud;
            }
        }

        /// <summary>
        /// This method opens the currently selected port
        /// </summary>
        private void openPort()
        {
            // Opens the selected COM port with the current baud rate and the prefered framing.
            // Only sendInitialPoll calls it, to try the chosen or auto-detected framing over
            // RS232. An empty selection and the placeholder are skipped, and an Open failure is
            // swallowed; callers find out through portIsOpen.
            string temp = (string)cbPortSelection.SelectedItem;

            // A length of at least 4 means "COM" plus at least one digit; the prefix is then
            // removed, so "COM3" gives 3.
            if ((temp != null) && (temp.Length >= 4))
            {
                if (temp.CompareTo(txtNoPortsAvailable) != 0)
                {
                    temp = temp.Remove(0, 3);
                    commPort.PortNum = Int32.Parse(temp);
                    commPort.BaudRate = getBaudRate();
                    commPort.ByteSize = Convert.ToByte(preferedDataBits);
                    commPort.StopBits = Convert.ToByte(preferedStopBits);
                    commPort.Parity = Convert.ToByte(preferedParity);
                    try
                    {
                        commPort.Open();
                        commPort.SetBlocking(POLL_SWITCH_TIMEOUT_MS);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Opens the port for command traffic. It uses the same port and baud rate as openPort but
        /// always 8N1. A socket connection is just opened, without the port list. As in openPort,
        /// errors from Open on the serial path are swallowed.
        /// </summary>
        private void openPortForMITEVEX()
        {
            if (commPort.useSocket)
            {
                commPort.Open();
                return;
            }
            string temp = (string)cbPortSelection.SelectedItem;

            if ((temp != null) && (temp.Length >= 4))
            {
                if (temp.CompareTo(txtNoPortsAvailable) != 0)
                {
                    temp = temp.Remove(0, 3);
                    commPort.PortNum = Int32.Parse(temp);
                    commPort.BaudRate = getBaudRate();
                    commPort.ByteSize = (byte)getEightDataBitsValue();
                    commPort.StopBits = (byte)getOneStopBitValue();
                    commPort.Parity = (byte)getNoParityValue();
                    try
                    {
                        commPort.Open();
                        commPort.SetBlocking(POLL_SWITCH_TIMEOUT_MS);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// This method closes the currently selected port
        /// </summary>
        private void closePort()
        {
            if (portIsOpen())
            {
                commPort.Close();
            }
        }

        /// <summary>
        /// This method selects the preferred port in the port selection combo
        /// </summary>
        private void updatePortSelectionCombo()
        {
            // preferedCommPort is a list index, not a COM number. It is applied only when the list
            // is long enough, and the selection handler then stores it again.
            if (cbPortSelection.Items.Count > preferedCommPort)
            {
                cbPortSelection.SelectedIndex = preferedCommPort;
            }
        }

        /// <summary>
        /// The stored rate is mapped through the current mode's table. An RS485 rate not in that
        /// table gives -1, which clears the selection.
        /// </summary>
        private void updateBaudRateSelectionCombo()
        {
            int index = baudRateToSelectionIndex(preferedBaudRate);
            if (cbBaudRate.Items.Count > index)
            {
                cbBaudRate.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Refills the baud list for the current mode and the framing list.
        /// </summary>
        private void updateControls()
        {
            loadBaudRateSelectionCombo();
            loadPortOptionCombo();
        }

        #region Properties
        /// <summary>
        /// Keeps the array reference, not a copy. After a load this is the shared response buffer,
        /// so a later load overwrites the bytes a host got from getRawConfig.
        /// </summary>
        private void storeConfig(byte[] buf, int len)
        {
            rawConfig = buf;
            rawConfigLen = len;
        }

        /// <summary>
        /// Only the first getRawConfigLen bytes are valid; after a load the array is the full
        /// 8192-byte receive buffer.
        /// </summary>
        public byte[] getRawConfig()
        {
            return rawConfig;
        }

        public int getRawConfigLen()
        {
            return rawConfigLen;
        }

        /// <summary>
        /// Setting the port rebuilds the COM list at once, which probes up to 100 ports.
        /// </summary>
        [Browsable(false)]
        public CommPort DevicePort
        {
            get { return commPort; }
            set
            {
                commPort = value;
                loadPortSelectionCombo();
            }
        }

        [Browsable(false)]
        public int PreferedCommPort
        {
            get { return preferedCommPort; }
            set
            {
                preferedCommPort = value;
                updatePortSelectionCombo();
            }
        }

        /// <summary>
        /// Also checks the matching radio button and arranges the controls; the baud list is not
        /// refilled here.
        /// </summary>
        [Browsable(false)]
        public int PreferedSerialMode
        {
            get { return preferedSerialMode; }
            set
            {
                preferedSerialMode = value;
                updateSerialMode();
            }
        }

        /// <summary>
        /// The rate is kept and, if it is in the current mode's table, selected in the baud list.
        /// </summary>
        [Browsable(false)]
        public int PreferedBaudRate
        {
            get { return preferedBaudRate; }
            set
            {
                preferedBaudRate = value;
                updateBaudRateSelectionCombo();
            }
        }

        /// <summary>
        /// These three setters only store the value. A transfer without auto-detect replaces them
        /// from portOptions through applyPortOptions, and auto-detect replaces them as it steps
        /// through framings.
        /// </summary>
        [Browsable(false)]
        public int PreferedDataBits
        {
            get { return preferedDataBits; }
            set
            {
                preferedDataBits = value;
            }
        }

        [Browsable(false)]
        public int PreferedStopBits
        {
            get { return preferedStopBits; }
            set
            {
                preferedStopBits = value;
            }
        }

        [Browsable(false)]
        public int PreferedParity
        {
            get { return preferedParity; }
            set
            {
                preferedParity = value;
            }
        }

        /// <summary>
        /// Also moves the up-down control, whose ValueChanged handler updates selectedTarget.
        /// </summary>
        [Browsable(false)]
        public int PreferedTargetAddress
        {
            get { return preferedTargetAddress; }
            set
            {
                preferedTargetAddress = value;
                updateTargetAddress();
            }
        }

        /// <summary>
        /// Must be called before a load or save. With no config object, both async starters report
        /// completion at once without opening the port; saveConfig encodes the block from this
        /// object.
        /// </summary>
        [Browsable(false)]
        public void SetConfig(MITEVEXConfig mitevexConfig)
        {
            this.mitevexConfig = mitevexConfig;
        }

        /// <summary>
        /// Also rearranges the controls for the new setting; the scan position is not reset here.
        /// </summary>
        [Browsable(false)]
        public bool AutoDetect
        {
            get { return autoDetect; }
            set
            {
                autoDetect = value;
                updateDisplayMode();
            }
        }

        /// <summary>
        /// The string is applied at the next transfer. The framing list shows it only after
        /// loadPortOptionCombo runs again, through localise.
        /// </summary>
        [Browsable(false)]
        public string PortOptions
        {
            get { return portOptions; }
            set
            {
                portOptions = value;
                updateDisplayMode();
            }
        }

        [Browsable(false)]
        public int CodePagePocsag
        {
            set
            {
                codePagePocsag = value;
            }
        }

        [Browsable(false)]
        public int CodePageSerial
        {
            set
            {
                codePageSerial = value;
            }
        }

        /// <summary>
        /// This event is fired off when the initial loading has completed.
        /// </summary>
        [Description("Notifies listeners that loading has completed.")]
        public event System.EventHandler Notify;

        /// <summary>
        /// Raised at the end of every load attempt, successful or not, so a listener can't assume a
        /// new block arrived.
        /// </summary>
        protected virtual void OnNotify(System.EventArgs e)
        {
            if (Notify != null)
            {
                Notify(this, e);
            }
        }

        private void notify()
        {
            EventArgs e = new EventArgs();

            // Listeners reload their pages, so the comms thread hands the call to the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)delegate { OnNotify(e); });
            }
            else
            {
                OnNotify(e);
            }
        }
        #endregion


        /// <summary>
        /// Passes the value to the caller's progress callback, if there is one. The transfer code
        /// only passes 0, which commsProgress turns into a reset.
        /// </summary>
        private void updateProgress(int percentageComplete)
        {
            if (update != null)
            {
                update(percentageComplete);
            }
        }

        // Tell the container object to reset the comms status
        private void notifyCompletion()
        {
            // Nothing happens when no callback is registered. Before the control's window handle
            // exists, the callback runs directly on the calling thread.
            if (complete != null)
            {
                // Queued behind the log lines the comms thread posted, so they are shown first.
                if (Created)
                {
                    BeginInvoke(complete);
                }
                else
                {
                    complete();
                }
            }
        }

        /// <summary>
        /// 0 resets the bar; any other value is treated as a percentage of its range.
        /// </summary>
        private void commsProgress(int percent)
        {
            if (percent == 0)
            {
                resetProgressBarPosition();
            }
            else
            {
                setProgressBarPosition(percent);
            }
        }

        #region Form Thread Comms Update Methods
        /// <summary>
        /// Skips the update when the control's handle doesn't exist yet, because BeginInvoke needs
        /// one.
        /// </summary>
        public void UpdateProgressRxAsynch(int numBytes)
        {
            if (Created)
            {
                this.BeginInvoke(new MITEVEXDeviceComms.ProgressRxHandler(this.rxBytes), new object[] { numBytes });
            }
        }

        /// <summary>
        /// This method updates the progress bar in asynchronous fasion
        /// </summary>
        public void UpdateProgressTxAsynch(int numBytes)
        {
            // Queues a Tx progress step for the UI thread; write8 calls it once for each byte
            // sent.
            this.BeginInvoke(new MITEVEXDeviceComms.ProgressTxHandler(this.txBytes), new object[] { numBytes });
        }

        /// <summary>
        /// This method updates the communications info in asynchronous fasion
        /// </summary>
        public void updateNotificationAsynch(string msg)
        {
            // Queues the message for the UI thread. Messages posted from one thread arrive in the
            // order they were posted.
            this.BeginInvoke(new MITEVEXDeviceComms.UpdateNotificationHandler(this.updateNotification), new object[] { msg });
        }


        /// <summary>
        /// This method updates the Tx display window in asynchronous fasion
        /// </summary>
        public void updateTxDisplayHexAsynch(int numBytes, byte[] buf)
        {
            // Queues updateTxDisplayHex, which only advances the progress bar.
            this.BeginInvoke(new MITEVEXDeviceComms.UpdateTxDisplayHexHandler(this.updateTxDisplayHex), new object[] { numBytes, buf });
        }

        /// <summary>
        /// This method updates the Rx display window in asynchronous fasion
        /// </summary>
        public void updateRxDisplayHexAsynch(int numBytes, byte[] buf)
        {
            // Queues updateRxDisplayHex, which does nothing.
            this.BeginInvoke(new MITEVEXDeviceComms.UpdateRxDisplayHexHandler(this.updateRxDisplayHex), new object[] { numBytes, buf });
        }

        #endregion

        /// <summary>
        /// This method implements saving the config to the MITEVEX. This function is called
        /// asynchronously from a thread so results of the operation are returned to the
        /// user. The config is first encoded into RAW config bytes before sending off to the unit.
        /// </summary>
        private void saveConfig()
        {
            // Encodes the config and picks the port settings: the last auto-detected baud rate, or
            // the chosen framing. It then opens at 8N1, sets handshaking for the checked mode,
            // polls, sends command 02 and waits for an ACK. The finally block closes the port and
            // reports completion on every path, including the early return after a failed poll and
            // any exception.
            bool succeeded = false;

            try
            {
                int absoluteCount = 0;
                byte[] buf = null;

                stopOperation = false;
                absoluteCount = 0;
                // absoluteCount is filled in with the number of valid bytes in buf.
                buf = mitevexConfig.EncodeRawConfigData(ref absoluteCount);

                storeConfig(buf, absoluteCount);
                updateProgress(0);

                // When the encoding produces no bytes, nothing is sent, but the finally block
                // still reports completion.
                if ((getRawConfig() != null) && (getRawConfigLen() > 0))
                {
                    if (autoDetect)
                    {
                        // Starts again at the baud rate that answered last. The framing is not
                        // reset, so it keeps whatever the previous poll left in the prefered
                        // fields.
                        setSelectedBaudRate(lastBaudRateListIndex);
                    }
                    else
                    {
                        applyPortOptions();
                    }
                    openPortForMITEVEX();
                    if (rbRs232.Checked)
                    {
                        // If the handshaking call returns false, the rest of the exchange is
                        // skipped and no message is posted.
                        succeeded = commPort.set232Handshaking();
                    }
                    else if (rbRs485.Checked)
                    {
                        succeeded = commPort.set485Handshaking();

                    }
                    if (succeeded)
                    {
                        updateNotificationAsynch(txtSendingConfig + "\n");

                        // Send an initial poll command in case there is a lot of idle cruft
                        if (sendInitialPoll(selectedTarget) == false)
                        {
                            updateNotificationAsynch(txtDeviceNotPresent + "\n");
                            return;
                        }

                        if (portModeIsRs485())
                        {
                            System.Threading.Thread.Sleep(RS485_TIMEOUT_MS);
                        }

                        updateNotificationAsynch(txtAwaitingConfirm + "\n");
                        updateProgress(0);
                        // The updateProgress(0) calls reset the bar; sendCommand02 sets its own
                        // range to the frame length.
                        sendCommand02(selectedTarget, getRawConfig(), getRawConfigLen());
                        updateProgress(0);
                        succeeded = waitForCommand02Response();

                        if (succeeded)
                        {
                            updateNotificationAsynch(txtConfigUpdated + "\n");
                        }
                        else
                        {
                            updateNotificationAsynch(txtConfigSaveFailed + "\n");
                            // Adds the text for the reason code held in nackCode.
                            updateNotificationAsynch(getFailureMessage() + "\n");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                succeeded = false;
                updateNotificationAsynch(txtConfigSaveFailed + "\n" + e.Message + "\n");
            }
            finally
            {
                closePort();
                notifyCompletion();
            }
        }

        /// <summary>
        /// This method implements loading the config from the MITEVEX asynchronously. It requests the
        /// config from the unit and stores the data received. When loading has completed, the NOTIFY
        /// method is called to prompt the config editor module to decode the raw data and load it
        /// into the screens.
        /// </summary>
        private void loadConfig()
        {
            // Chooses port settings as saveConfig does, opens at 8N1, sets handshaking by mode and
            // polls. It then sends command 01 and waits for the data frame. Notify fires after the
            // attempt whether or not data arrived, so the host can decode whatever getRawConfig
            // now holds. The finally block closes the port and reports completion.
            bool succeeded = false;
            try
            {
                stopOperation = false;
                updateProgress(0);
                if (autoDetect)
                {
                    setSelectedBaudRate(lastBaudRateListIndex);
                }
                else
                {
                    applyPortOptions();
                }
                openPortForMITEVEX();
                if (portModeIsRs232())
                {
                    succeeded = commPort.set232Handshaking();
                }
                else
                {
                    succeeded = commPort.set485Handshaking();
                }
                if (succeeded)
                {
                    updateNotificationAsynch(txtGettingConfig + "\n");
                    // Send an initial poll command in case there is a lot of idle cruft
                    if (sendInitialPoll(selectedTarget) == false)
                    {
                        updateNotificationAsynch(txtDeviceNotPresent + "\n");
                    }
                    else
                    {
                        if (portModeIsRs485())
                        {
                            System.Threading.Thread.Sleep(RS485_TIMEOUT_MS);
                        }

                        updateNotificationAsynch(txtAwaitingResponse + "\n");
                        updateProgress(0);
                        sendCommand01(selectedTarget);
                        updateProgress(0);
                        succeeded = waitForCommand01Response();

                        if (succeeded)
                        {
                            if (portModeIsRs232() && autoDetect)
                            {
                                // After an auto-detected RS232 load, the baud list shows the rate
                                // that answered.
                                cbBaudRate.SelectedIndex = rs232BaudRateToSelectionIndex(selectedRs232Baud);
                            }
                            // A reply with a length of 0 passes the CRC check with an empty block;
                            // it is reported as the unit's default configuration.
                            if (rawConfigLen > 0)
                            {
                                updateNotificationAsynch(txtConfigRetrieved + "\n");
                            }
                            else
                            {
                                updateNotificationAsynch(txtDefaultConfigRetrieved + "\n");
                            }
                        }
                        else
                        {
                            updateNotificationAsynch(txtConfigLoadFailed + "\n");
                        }
                    }
                }
                // Runs whether or not the poll or the reply succeeded.
                notify();
            }
            catch (Exception e)
            {
                succeeded = false;
                updateNotificationAsynch(txtConfigLoadFailed + "\n" + e.Message + "\n");
                notify();
            }
            finally
            {
                closePort();
                notifyCompletion();
            }
        }

        /// <summary>
        /// This method asynchronously starts up loading the configuration
        /// </summary>
        private void loadConfigAsynch(MITEVEXDeviceComms.ThreadCompleteCallback threadCompleteNotify,
            MITEVEXDeviceComms.ThreadProgressCallback threadProgressNotify)
        {
            // The callbacks are stored first so that the early return below can still report
            // completion.
            complete = threadCompleteNotify;
            update = threadProgressNotify;

            // Without a config object, completion is reported at once and no thread starts; the
            // done callback still unlocks the controls.
            if (mitevexConfig == null)
            {
                notifyCompletion();
                return;
            }
            commsThread = new System.Threading.Thread(new ThreadStart(loadConfig));
            // A background thread does not keep the process alive at exit.
            commsThread.IsBackground = true;
            commsThread.Priority = System.Threading.ThreadPriority.Lowest;
            // Setting Name throws if the thread already has a name; the catch ignores that.
            try
            {
                commsThread.Name = "LoadConfig";
            }
            catch
            {
            }
            commsThread.Start();
        }

        /// <summary>
        /// This method asynchronously starts up saving the configuration
        /// </summary>
        private void saveConfigAsynch(MITEVEXDeviceComms.ThreadCompleteCallback threadCompleteNotify,
            MITEVEXDeviceComms.ThreadProgressCallback threadProgressNotify)
        {
            // Same start-up as loadConfigAsynch, running saveConfig instead.
            complete = threadCompleteNotify;
            update = threadProgressNotify;

            if (mitevexConfig == null)
            {
                notifyCompletion();
                return;
            }
            commsThread = new System.Threading.Thread(new ThreadStart(saveConfig));
            commsThread.IsBackground = true;
            commsThread.Priority = System.Threading.ThreadPriority.Lowest;
            try
            {
                commsThread.Name = "SaveConfig";
            }
            catch
            {
            }
            commsThread.Start();
        }

        #region CRC Code
        /// <summary>
        /// Folds one byte into a reflected CRC-16 with polynomial 0xA001. The byte is XORed into
        /// the low bits, then eight times the value shifts right, XORing 0xA001 in whenever the bit
        /// shifted out was 1. Example first step for 0xFFFF and STX: 0xFFFF ^ 0x02 = 0xFFFD, which
        /// is odd, so 0x7FFE ^ 0xA001 = 0xDFFF.
        /// </summary>
        private ushort CalcCrc(ushort lastCrc, byte newVal)
        {
            ushort thisCrc;

            thisCrc = (ushort)(lastCrc ^ newVal);
            for (int j = 1; j <= 8; j++)
            {
                if ((thisCrc & 0x0001) != 0) // odd
                {
                    thisCrc = (ushort)((thisCrc >> 1) ^ CRC_16_POLY);
                }
                else // even
                {
                    thisCrc = (ushort)(thisCrc >> 1);
                }
            }
            return (thisCrc);
        }

        /// <summary>
        /// Runs CalcCrc over the first num bytes, starting from 0xFFFF, the same start value every
        /// frame builder and parser uses.
        /// </summary>
        private ushort Generate_CRC16(byte[] buf, int num)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < num; i++)
            {
                crc = CalcCrc(crc, buf[i]);
            }
            return (crc);
        }
        #endregion

        /// <summary>
        /// This method returns the failure message depending on the *Reason Code*
        /// </summary>
        private string getFailureMessage()
        {
            // An unknown code gives an empty string, so only a blank line is added to the log.
            string temp = "";
            switch (nackCode)
            {
                case failureNoSerialNumber:
                    temp = txtMsgFailureNoSerialNumber;
                    break;
                case failureLicenseInvalid:
                    temp = txtMsgFailureLicenseInvalid;
                    break;
                case failureSerialNumberMatch:
                    temp = txtMsgFailureSerialNumberMatch;
                    break;
                case failureConfigErase:
                    temp = txtMsgFailureConfigErase;
                    break;
                case failureConfigWrite:
                    temp = txtMsgFailureConfigWrite;
                    break;
                case failureSerialAndOption:
                    temp = txtMsgFailureSerialAndOption;
                    break;
            }
            return (temp);
        }

        /// <summary>
        /// Posts the cancel message, which is kept only if a transfer is running, and sets
        /// stopOperation so the comms loops stop at their next check. A live thread is then
        /// interrupted, waited on for up to 10 seconds and aborted if still running. completion is
        /// then reported here.
        /// </summary>
        private void cancelOperation()
        {
            updateNotification(txtMsgOperationCanceled + "\n");
            stopOperation = true;
            // Only a transfer still running is stopped; a finished one has already reported.
            if ((commsThread != null) && commsThread.IsAlive)
            {
                // Interrupt makes a Sleep or Join on the comms thread throw
                // ThreadInterruptedException, which the transfer methods' catch blocks turn into a
                // failure message. A thread that is busy reading stops at its next stopOperation
                // check.
                commsThread.Interrupt();
                if (commsThread.Join(10000) == false)
                {
                    commsThread.Abort();
                    commsThread.Join();
                }
                commsThread = null;
                notifyCompletion();
            }
        }

        /// <summary>
        /// Sets the scan index, the last-used index and the RS232 rate together; for example, index
        /// 2 gives 1200.
        /// </summary>
        private void setSelectedBaudRate(int baudRateIndex)
        {
            baudRateListIdx = baudRateIndex;
            lastBaudRateListIndex = baudRateListIdx;
            selectedRs232Baud = baudRateList[baudRateIndex];
        }

        /// <summary>
        /// Splits one auto-detect state into the three prefered framing fields; for example,
        /// ADS_7E2 gives 7 data bits, even parity and two stop bits.
        /// </summary>
        private void setSelectedMode(AutoDetectStates mode)
        {
            setSelectedDataBits(mode);
            setSelectedStopBits(mode);
            setSelectedParity(mode);
        }

        private void setSelectedDataBits(AutoDetectStates mode)
        {
            switch (mode)
            {
                case AutoDetectStates.ADS_8N1:
                case AutoDetectStates.ADS_8O1:
                case AutoDetectStates.ADS_8E1:
                    preferedDataBits = getEightDataBitsValue();
                    break;

                case AutoDetectStates.ADS_7N1:
                case AutoDetectStates.ADS_7O1:
                case AutoDetectStates.ADS_7E1:
                case AutoDetectStates.ADS_7N2:
                case AutoDetectStates.ADS_7O2:
                case AutoDetectStates.ADS_7E2:
                    preferedDataBits = getSevenDataBitsValue();
                    break;
            }
        }

        private void setSelectedStopBits(AutoDetectStates mode)
        {
            switch (mode)
            {
                case AutoDetectStates.ADS_8N1:
                case AutoDetectStates.ADS_8O1:
                case AutoDetectStates.ADS_8E1:
                case AutoDetectStates.ADS_7N1:
                case AutoDetectStates.ADS_7O1:
                case AutoDetectStates.ADS_7E1:
                    preferedStopBits = getOneStopBitValue();
                    break;

                case AutoDetectStates.ADS_7N2:
                case AutoDetectStates.ADS_7O2:
                case AutoDetectStates.ADS_7E2:
                    preferedStopBits = getTwoStopBitsValue();
                    break;
            }
        }

        private void setSelectedParity(AutoDetectStates mode)
        {
            switch (mode)
            {
                case AutoDetectStates.ADS_8N1:
                case AutoDetectStates.ADS_7N1:
                case AutoDetectStates.ADS_7N2:
                    preferedParity = getNoParityValue();
                    break;

                case AutoDetectStates.ADS_8O1:
                case AutoDetectStates.ADS_7O1:
                case AutoDetectStates.ADS_7O2:
                    preferedParity = getOddParityValue();
                    break;

                case AutoDetectStates.ADS_8E1:
                case AutoDetectStates.ADS_7E1:
                case AutoDetectStates.ADS_7E2:
                    preferedParity = getEvenParityValue();
                    break;
            }
        }

        /// <summary>
        /// Moves to the next entry and wraps: after the last entry, ADS_7E2, it returns to ADS_8N1.
        /// </summary>
        private AutoDetectStates nextAutoDetectState()
        {
            autoDetectListIdx++;
            if (autoDetectListIdx >= autoDetectList.Length)
            {
                autoDetectListIdx = 0;
            }
            return autoDetectList[autoDetectListIdx];
        }

        /// <summary>
        /// Puts the scan back at its first combination: index 0 in both lists and 8N1 framing.
        /// selectedRs232Baud is not changed here; the next auto-detect transfer sets it to 9600
        /// through setSelectedBaudRate.
        /// </summary>
        private void resetAutoDetect()
        {
            baudRateListIdx = 0;
            lastBaudRateListIndex = 0;
            autoDetectListIdx = 0;
            setSelectedMode(autoDetectList[autoDetectListIdx]);
        }

        /// <summary>
        /// On RS485 this only forces 8N1. On RS232 it moves to the next baud rate and, when the
        /// list wraps, to the next framing. For example, at 57600 (index 6) it wraps to 9600 and
        /// moves from ADS_8N1 to ADS_7N1.
        /// </summary>
        private void tryNextBaudRate()
        {
            if (portModeIsRs485())
            {
                setSelectedMode(AutoDetectStates.ADS_8N1);
                return;
            }
            baudRateListIdx++;
            if (baudRateListIdx >= baudRateList.Length)
            {
                baudRateListIdx = 0;
                setSelectedMode(nextAutoDetectState());
            }
            setSelectedBaudRate(baudRateListIdx);
        }

        /// <summary>
        /// One-byte buffer that write8 and writeAscii8 reuse for every write from the comms thread.
        /// </summary>
        byte[] b = new byte[1];
        /// <summary>
        /// Holds the command 01 data. processReceivedByte rejects any announced length larger than
        /// these 8192 bytes before it writes here.
        /// </summary>
        private byte[] response = new byte[8192];

        /// <summary>
        /// Sends one byte and advances the progress bar by one, so a frame's progress count equals
        /// its byte count.
        /// </summary>
        private void write8(byte val)
        {
            b[0] = val;
            commPort.Write(b);
            UpdateProgressTxAsynch(1);
        }

        /// <summary>
        /// Sends a byte as two characters, low nibble first, each written as '0' plus the nibble.
        /// For example, 0x3A sends '0' + 10, which is ':', and then '3'.
        /// </summary>
        private void writeAscii8(byte val)
        {
            b[0] = (byte)('0' + (val & 0x0F));
            commPort.Write(b);
            b[0] = (byte)('0' + ((val >> 4) & 0x0F));
            commPort.Write(b);

            UpdateProgressTxAsynch(1);
        }

        /// <summary>
        /// Logs the baud rate and port being tried. On RS232 it adds the framing, for example "...,
        /// 8N1".
        /// </summary>
        private void showConnectionInfo()
        {
            string tempString;

            tempString = string.Format(connectionInfoString, commPort.BaudRate.ToString(), commPort.PortNum.ToString());
            if (portModeIsRs232())
            {
                tempString += ", " + getPortModeString();
            }
            updateNotificationAsynch(tempString + "\n");
        }

        /// <summary>
        /// Checks that the unit answers before any command is sent. On RS232 it sends the ASCII
        /// poll and waits for the echo, reopening with the prefered framing after a first failure.
        /// With auto-detect off it gives up after that retry; with it on, it steps through settings
        /// until an echo or a cancel. On RS485 a single binary poll decides. Returns false at once
        /// if the port did not open.
        /// </summary>
        private bool sendInitialPoll(int targetAddress)
        {
            int pollAttempts = 0;
            bool connected = false;
            bool modeChanged = false;

            if (portIsOpen())
            {
                showConnectionInfo();
                if (portModeIsRs232())
                {
                    // The bar range is twice the length of the poll being used.
                    setProgressBarRange(0, getSizeOfAsciiPoll() * 2);
                }
                else
                {
                    setProgressBarRange(0, getSizeOfPoll() * 2);
                }

                // With auto-detect on, the RS232 loop ends only on an echo or a cancel.
                while ((connected == false) && (stopOperation == false))
                {
                    if (portModeIsRs232())
                    {
                        sendAsciiPoll(targetAddress);
                        if (waitForAsciiResponse())
                        {
                            // After an echo, the settings that worked are recorded so they can be
                            // reused. The port is then reopened with openPortForMITEVEX, which is
                            // fixed at 8N1, for the command traffic that follows.
                            selectedRs232Baud = commPort.BaudRate;
                            preferedBaudRate = selectedRs232Baud;
                            selectedPort = commPort.PortNum;
                            if (!autoDetect)
                            {
                                lastBaudRateListIndex = baudRateListIdx;
                            }
                            closePort();
                            System.Threading.Thread.Sleep(POLL_SWITCH_TIMEOUT_MS);
                            updateNotificationAsynch(connectedString);
                            resetProgressBarPosition();
                            openPortForMITEVEX();
                            connected = true;
                        }
                        else
                        {
                            // The first poll goes out on the 8N1 port from openPortForMITEVEX.
                            // This single reopen switches to the prefered framing through openPort
                            // before any retries are counted.
                            if (modeChanged == false)
                            {
                                modeChanged = true;
                                closePort();
                                System.Threading.Thread.Sleep(POLL_SWITCH_TIMEOUT_MS);
                                openPort();
                                continue;
                            }

                            if (!autoDetect)
                            {
                                break;
                            }
                            else
                            {
                                // Because of the post-increment the test sees 0 and then 1, so a
                                // setting is left after its second failed poll. The next baud rate
                                // or framing is then opened and announced.
                                if (pollAttempts++ >= NUM_POLL_RETRIES)
                                {
                                    pollAttempts = 0;
                                    closePort();
                                    tryNextBaudRate();
                                    System.Threading.Thread.Sleep(POLL_SWITCH_TIMEOUT_MS);
                                    openPort();
                                    showConnectionInfo();
                                    setProgressBarRange(0, getSizeOfAsciiPoll() * 2);
                                }
                            }
                        }
                    }
                    else
                    {
                        // RS485 makes exactly one attempt; the loop is left after it whatever the
                        // result.
                        sendPoll(targetAddress);
                        connected = waitForPollResponse();
                        if (connected)
                        {
                            selectedRs485Baud = commPort.BaudRate;
                            preferedBaudRate = selectedRs485Baud;
                        }
                        selectedPort = commPort.PortNum;
                        lastBaudRateListIndex = baudRateListIdx;
                        updateNotificationAsynch(connectedString);
                        resetProgressBarPosition();
                        break;
                    }
                }
            }
            return connected;
        }

        private int getSizeOfAsciiPoll()
        {
            return (MITEVEXDeviceComms.changeoverMessage.Length);
        }

        /// <summary>
        /// Writes the changeover string one byte at a time between assertDTR and deassertDTR.
        /// Exceptions pass to the transfer method's catch.
        /// </summary>
        private void sendAsciiPoll(int address)
        {
            try
            {
                int i;

                commPort.assertDTR();
                for (i = 0; i < MITEVEXDeviceComms.changeoverMessage.Length; i++)
                {
                    write8((byte)MITEVEXDeviceComms.changeoverMessage[i]);
                }
                commPort.deassertDTR();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Matches incoming bytes against the changeover string in order. A byte that does not
        /// match the next expected character is dropped without restarting the match, so stray
        /// bytes in between are allowed. Returns false after one second with no byte, on cancel, or
        /// when the port is closed.
        /// </summary>
        private bool waitForAsciiResponse()
        {
            bool gotResponse = false;
            try
            {
                byte[] result = null;
                int idx = 0;
                bool notDone = true;
                DateTime startTime = DateTime.Now;

                if (portIsOpen())
                {
                    while (notDone && (stopOperation == false))
                    {
                        result = commPort.Read(1);
                        if (result.Length == 0)
                        {
                            if (DateTime.Now.Ticks - startTime.Ticks > RX_TIMEOUT)
                            {
                                notDone = false;
                            }
                        }
                        else
                        {
                            byte val;

                            val = result[0];
                            startTime = DateTime.Now;
                            // idx only moves forward on a match, so the full string must arrive in
                            // order before gotResponse is set.
                            if (val == (byte)(MITEVEXDeviceComms.changeoverMessage[idx]))
                            {
                                idx++;
                                if (idx >= MITEVEXDeviceComms.changeoverMessage.Length)
                                {
                                    notDone = false;
                                    gotResponse = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return (gotResponse);
        }

        /// <summary>
        /// STX, the address and two CRC bytes.
        /// </summary>
        private int getSizeOfPoll()
        {
            return (4);
        }

        /// <summary>
        /// The binary poll frame is STX, the raw address without the extended bit, and the CRC of
        /// those two bytes, low byte first. For address 1 that is 02 01 followed by the CRC's low
        /// and high bytes.
        /// </summary>
        private void sendPoll(int address)
        {
            try
            {
                ushort crc = 0xFFFF;

                commPort.assertDTR();
                crc = CalcCrc(crc, STX);
                write8(STX);
                crc = CalcCrc(crc, (byte)address);
                write8((byte)address);
                write8((byte)(crc & 0x0FF));
                write8((byte)((crc >> 8) & 0x0FF));
                commPort.deassertDTR();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Expects STX, 0x04 and four more bytes, then the CRC of those six bytes, low byte first.
        /// The first complete frame ends the wait: true if its CRC matches, false if not. Silence
        /// for one second or a cancel also returns false.
        /// </summary>
        private bool waitForPollResponse()
        {
            bool gotResponse = false;
            try
            {
                byte[] result = null;
                int state = 0;
                ushort crc = 0xFFFF;
                ushort rxCrc = 0;
                bool notDone = true;
                DateTime startTime = DateTime.Now;

                if (portIsOpen())
                {
                    while (notDone && (stopOperation == false))
                    {
                        result = commPort.Read(1);
                        if (result.Length == 0)
                        {
                            if (DateTime.Now.Ticks - startTime.Ticks > RX_TIMEOUT)
                            {
                                notDone = false;
                            }
                        }
                        else
                        {
                            byte val;

                            val = result[0];
                            startTime = DateTime.Now;
                            switch (state)
                            {
                                case 0:
                                    if (val == STX)
                                    {
                                        crc = CalcCrc(0xFFFF, val);
                                        state = 1;
                                    }
                                    break;

                                case 1:
                                    // A second STX straight after STX restarts the frame; any
                                    // other byte goes back to looking for STX.
                                    if (val == 0x04)
                                    {
                                        crc = CalcCrc(crc, val);
                                        state = 2;
                                    }
                                    else if (val == STX)
                                    {
                                        crc = CalcCrc(0xFFFF, val);
                                    }
                                    else
                                    {
                                        state = 0;
                                    }
                                    break;

                                case 2:
                                    crc = CalcCrc(crc, val);
                                    state = 3;
                                    break;

                                case 3:
                                    crc = CalcCrc(crc, val);
                                    state = 4;
                                    break;

                                case 4:
                                    crc = CalcCrc(crc, val);
                                    state = 5;
                                    break;

                                case 5:
                                    crc = CalcCrc(crc, val);
                                    state = 6;
                                    break;

                                case 6:
                                    rxCrc = val;
                                    state = 7;
                                    break;

                                case 7:
                                    rxCrc |= (ushort)(val << 8);
                                    if (rxCrc == crc)
                                    {
                                        gotResponse = true;
                                    }
                                    state = 0;
                                    notDone = false;
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return (gotResponse);
        }

        /// <summary>
        /// This method sends the upload configuration command
        /// </summary>
        private void sendCommand01(int address)
        {
            // The frame is STX, 0x40 ORed with the address masked to six bits, command 0x01, then
            // the CRC low and high bytes. For address 5 that is 02 45 01 followed by the CRC.
            byte b;
            ushort crc = 0xFFFF;

            commPort.assertDTR();
            b = STX;
            crc = CalcCrc(crc, b);
            write8(b);
            b = (byte)(EXPANDED_MESSAGE_BIT | (address & 0x03F));
            crc = CalcCrc(crc, b);
            write8(b);
            b = COMMAND_UPLOAD_CONFIG;
            crc = CalcCrc(crc, b);
            write8(b);
            write8((byte)(crc & 0x0FF));
            write8((byte)((crc >> 8) & 0x0FF));
            commPort.deassertDTR();
            resetProgressBarPosition();
            return;
        }

        /// <summary>
        /// This method processes a byte
        /// </summary>
        private bool processReceivedByte(byte b)
        {
            // Advances the command 01 reply parser by one byte. The frame is STX, a 16-bit length
            // (low byte first), that many data bytes and a CRC over everything before it. A length
            // over 8192 sends the parser back to looking for STX; a length of 0 goes straight to
            // the CRC. Returns true only when the CRC matches, after the data is stored.
            bool finished = false;

            try
            {
                UpdateProgressRxAsynch(1);

                switch (responseState)
                {
                    case 0:
                        if (b == STX)
                        {
                            crc = CalcCrc(0xFFFF, b);
                            responseState = 1;
                        }
                        break;
                    case 1:
                        crc = CalcCrc(crc, b);
                        responseLength = b;
                        responseState = 2;
                        break;
                    case 2:
                        crc = CalcCrc(crc, b);
                        // b is promoted to int before the shift, so the high byte lands in bits 8
                        // to 15. For example, length bytes 10 02 give 0x0210, which is 528 data
                        // bytes.
                        responseLength |= b << 8;
                        if (responseLength > response.Length)
                        {
                            responseLength = 0;
                            responseState = 0;
                            break;
                        }
                        if (responseLength > 0)
                        {
                            responseState = 3;
                        }
                        else
                        {
                            responseState = 4;
                        }
                        numBytesReceived = 0;
                        // The bar's range becomes the data length, and each received byte adds one
                        // through UpdateProgressRxAsynch.
                        setProgressBarRange(0, responseLength);
                        break;
                    case 3:
                        crc = CalcCrc(crc, b);
                        response[numBytesReceived++] = b;
                        if (numBytesReceived >= responseLength)
                        {
                            responseState = 4;
                        }
                        break;
                    case 4:
                        rxCrc = b;
                        responseState = 5;
                        break;
                    case 5:
                        rxCrc |= (ushort)(b << 8);
                        if (rxCrc == crc)
                        {
                            storeConfig(response, numBytesReceived);
                            finished = true;
                        }
                        break;

                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return (finished);
        }

        /// <summary>
        /// This method waits for the response to the upload configuration command
        /// </summary>
        private bool waitForCommand01Response()
        {
            // Resets the parser, then reads up to 8192 bytes at a time and passes them in order to
            // processReceivedByte. It stops when a frame completes, the user cancels, or a second
            // passes with no data. Bytes that follow a completed frame in the same read are
            // ignored.
            bool gotResponse = false;
            try
            {
                responseState = 0;
                responseLength = 0;
                numBytesReceived = 0;
                crc = 0xFFFF;
                DateTime startTime = DateTime.Now;
                startReceive = DateTime.Now;

                if (portIsOpen())
                {
                    bool notDone = true;

                    while (notDone && (stopOperation == false))
                    {
                        byte[] b = commPort.Read(8192);
                        if (b.Length == 0)
                        {
                            if (DateTime.Now.Ticks - startTime.Ticks > RX_TIMEOUT)
                            {
                                notDone = false;
                            }
                        }
                        else
                        {
                            startTime = DateTime.Now;

                            for (int i = 0; i < b.Length; i++)
                            {
                                if (stopOperation)
                                {
                                    break;
                                }
                                if (processReceivedByte(b[i]))
                                {
                                    gotResponse = true;
                                    notDone = false;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                // Runs on every exit, including exceptions, so the bar is always left reset.
                resetProgressBarPosition();
                endReceive = DateTime.Now;
            }
            return (gotResponse);
        }

        /// <summary>
        /// This method sends the download configuration command
        /// </summary>
        private void sendCommand02(int targetAddress, byte[] buf, int len)
        {
            // The frame is STX, the addressed node byte, 0x02, the length (low byte then high),
            // the config bytes and a CRC over all of them. The bar range is len + 7, one step per
            // byte: five header bytes, the data and two CRC bytes.
            byte b;
            ushort crc = 0xFFFF;

            setProgressBarRange(0, len + 7);
            commPort.assertDTR();
            b = STX;
            crc = CalcCrc(crc, b);
            write8(b);
            b = (byte)(EXPANDED_MESSAGE_BIT | (targetAddress & 0x03F));
            crc = CalcCrc(crc, b);
            write8(b);
            b = COMMAND_DOWNLOAD_CONFIG;
            crc = CalcCrc(crc, b);
            write8(b);
            b = (byte)(len & 0x0FF);
            crc = CalcCrc(crc, b);
            write8(b);
            b = (byte)((len >> 8) & 0x0FF);
            crc = CalcCrc(crc, b);
            write8(b);

            // A cancel stops the data early; the CRC of the bytes sent so far still follows.
            for (int i = 0; i < len; i++)
            {
                crc = CalcCrc(crc, buf[i]);
                write8(buf[i]);
                if (stopOperation)
                {
                    break;
                }
            }

            write8((byte)(crc & 0x0FF));
            write8((byte)((crc >> 8) & 0x0FF));
            commPort.deassertDTR();
            return;
        }

        /// <summary>
        /// This method waits for the response to the download configuration command
        /// </summary>
        private bool waitForCommand02Response()
        {
            // Expects STX, any node byte, 0x02, then ACK or NACK; a NACK adds one reason byte. The
            // CRC covers every byte before it. Returns true only for an ACK frame whose CRC
            // matches. A NACK, a bad CRC, a cancel or one second of silence returns false.
            byte[] result;
            bool done = false;
            int state = 0;
            int length = 0;
            ushort rxCrc = 0;
            ushort crc = 0xFFFF;
            bool notDone = true;
            bool ackReceived = false;
            DateTime startTime = DateTime.Now;

            try
            {
                if (portIsOpen())
                {
                    while (notDone && (stopOperation == false))
                    {
                        result = commPort.Read(1);
                        if (result.Length == 0)
                        {
                            // Gives up the rest of the time slice while no byte is waiting.
                            System.Threading.Thread.Sleep(0);
                            if (DateTime.Now.Ticks - startTime.Ticks > RX_TIMEOUT)
                            {
                                notDone = false;
                            }
                        }
                        else
                        {
                            byte val;

                            val = result[0];
                            startTime = DateTime.Now;

                            UpdateProgressRxAsynch(1);

                            switch (state)
                            {
                                case 0:
                                    if (val == STX)
                                    {
                                        crc = CalcCrc(0xFFFF, val);
                                        state = 1;
                                    }
                                    break;
                                case 1:
                                    crc = CalcCrc(crc, val);
                                    state = 2;
                                    break;
                                case 2:
                                    if (val == COMMAND_DOWNLOAD_CONFIG)
                                    {
                                        crc = CalcCrc(crc, val);
                                        state = 3;
                                    }
                                    else
                                    {
                                        state = 0;
                                    }
                                    break;
                                case 3:
                                    crc = CalcCrc(crc, val);
                                    if (val == ACK)
                                    {
                                        state = 5;
                                        ackReceived = true;
                                    }
                                    else if (val == NACK)
                                    {
                                        state = 4;
                                        ackReceived = false;
                                    }
                                    else
                                    {
                                        state = 0;
                                    }
                                    break;
                                case 4:
                                    crc = CalcCrc(crc, val);
                                    // The cast through sbyte turns reason bytes 0xFB to 0xFF into
                                    // -5 to -1, so they match the failure constants; for example,
                                    // 0xFD gives -3, a config erase failure.
                                    nackCode = (sbyte)val;
                                    state = 5;
                                    break;
                                case 5:
                                    rxCrc = val;
                                    state = 6;
                                    break;
                                case 6:
                                    rxCrc |= (ushort)(val << 8);
                                    if (rxCrc == crc)
                                    {
                                        done = ackReceived;
                                    }
                                    state = 0;
                                    notDone = false;
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                resetProgressBarPosition();
                endReceive = DateTime.Now;
            }
            return (done);
        }

        /// <summary>
        /// Stores the list index as both the selected and the prefered port. Selection changes made
        /// by loadPortSelectionCombo also land here.
        /// </summary>
        private void cbPortSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            int temp = cbPortSelection.SelectedIndex;
            selectedPort = temp;
            preferedCommPort = temp;
            portSelected = true;
        }

        /// <summary>
        /// Each click on the list probes all 100 ports again, so it reflects ports opened or freed
        /// since the last click.
        /// </summary>
        private void cbPortSelection_Click(object sender, System.EventArgs e)
        {
            loadPortSelectionCombo();
        }

        /// <summary>
        /// -1, from a cleared list, is ignored. Otherwise the index is mapped through the current
        /// mode's table and stored as both that mode's rate and the prefered rate.
        /// </summary>
        private void cbBaudRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            int temp = cbBaudRate.SelectedIndex;

            if (temp > -1)
            {
                if (portModeIsRs485())
                {
                    selectedRs485Baud = rs485SelectionIndexToBaudRate(temp);
                    preferedBaudRate = selectedRs485Baud;
                }
                else
                {
                    selectedRs232Baud = rs232SelectionIndexToBaudRate(temp);
                    preferedBaudRate = selectedRs232Baud;
                }
            }
        }

        /// <summary>
        /// The baud list is refilled for RS232 before updateDisplayMode, so the list contents and
        /// the index map agree.
        /// </summary>
        private void rbRs232_Click(object sender, System.EventArgs e)
        {
            selectedMode = mode232;
            preferedSerialMode = mode232;
            gpTargetAddress.Visible = false;
            ckAutoDetect.Visible = true;
            loadBaudRateSelectionCombo();
            updateDisplayMode();
        }

        /// <summary>
        /// Same as the RS232 handler, switching to the four RS485 rates and showing the target
        /// address.
        /// </summary>
        private void rbRs485_Click(object sender, System.EventArgs e)
        {
            selectedMode = mode485;
            preferedSerialMode = mode485;
            gpTargetAddress.Visible = true;
            ckAutoDetect.Visible = false;
            loadBaudRateSelectionCombo();
            updateDisplayMode();
        }

        /// <summary>
        /// Copies the address into both the working and the prefered field; the next frame sent
        /// uses it.
        /// </summary>
        private void numericUpDownTargetAddress_ValueChanged(object sender, System.EventArgs e)
        {
            selectedTarget = decimal.ToInt32(numericUpDownTargetAddress.Value);
            preferedTargetAddress = selectedTarget;
        }

        /// <summary>
        /// Rewrites the typed text to a number within the control's limits before NumericUpDown
        /// takes it; text that isn't a number reverts to the current value. For example, "75"
        /// becomes "39", the designer maximum.
        /// </summary>
        private void numericUpDownTargetAddress_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            decimal result;
            if (!decimal.TryParse(numericUpDownTargetAddress.Text, out result))
            {
                result = numericUpDownTargetAddress.Value;
            }
            if (result > numericUpDownTargetAddress.Maximum)
            {
                result = numericUpDownTargetAddress.Maximum;
            }
            if (result < numericUpDownTargetAddress.Minimum)
            {
                result = numericUpDownTargetAddress.Minimum;
            }
            numericUpDownTargetAddress.Text = result.ToString();
        }

        // This handler is the callback made when the background thread has completed saving the config
        private void buttonSave_Done()
        {
            // Runs on the UI thread through notifyCompletion. saveInProgress is cleared last, so
            // later updateDisplayMode calls can rearrange the controls again.
            enableControlsForSaving();
            buttonCancel.Visible = false;
            buttonSave.Visible = true;
            saveInProgress = false;
        }

        /// <summary>
        /// saveInProgress is set before the controls change, so updateDisplayMode leaves them alone
        /// and displayLine starts filing messages under the save log.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (checkSelectedPort())
            {
                saveInProgress = true;
                buttonSave.Visible = false;
                buttonCancel.Visible = true;
                disableControlsForSaving();

                saveConfigAsynch(new ThreadCompleteCallback(buttonSave_Done), new ThreadProgressCallback(commsProgress));
            }
        }

        // This handler is the callback made when the background thread has completed loading the config
        private void buttonLoad_Done()
        {
            // Load counterpart of buttonSave_Done; clears loadInProgress last.
            enableControlsForLoading();
            buttonCancel.Visible = false;
            buttonLoad.Visible = true;
            loadInProgress = false;
        }

        /// <summary>
        /// Same sequence as buttonSave_Click, except that the code-page group stays enabled during
        /// a load.
        /// </summary>
        private void buttonLoad_Click(object sender, System.EventArgs e)
        {
            if (checkSelectedPort())
            {
                loadInProgress = true;
                buttonLoad.Visible = false;
                buttonCancel.Visible = true;

                disableControlsForLoading();

                loadConfigAsynch(new ThreadCompleteCallback(buttonLoad_Done), new ThreadProgressCallback(commsProgress));
            }
        }

        /// <summary>
        /// The scan is reset after cancelling, so the next auto-detect transfer starts from 9600
        /// and 8N1 instead of where it stopped.
        /// </summary>
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            cancelOperation();
            resetAutoDetect();
        }

        /// <summary>
        /// Clears only the log of the page now showing; the other page's history is kept.
        /// </summary>
        private void buttonClear_Click(object sender, System.EventArgs e)
        {
            if (saveMode)
            {
                saveInfoStrings.Clear();
                reloadCommsInfo(saveInfoStrings.ToArray());
            }
            else
            {
                loadInfoStrings.Clear();
                reloadCommsInfo(loadInfoStrings.ToArray());
            }
        }

        /// <summary>
        /// Hiding the control stops any running transfer.
        /// </summary>
        private void MITEVEXDeviceComms_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible == false)
            {
                cancelOperation();
            }

        }

        /// <summary>
        /// Toggling the box restarts the scan from its first combination and shows or hides the
        /// manual baud and framing lists.
        /// </summary>
        private void ckAutoDetect_Click(object sender, EventArgs e)
        {
            autoDetect = ckAutoDetect.Checked;
            resetAutoDetect();
            updateDisplayMode();
        }

        /// <summary>
        /// Only the string is stored; applyPortOptions turns it into port settings when the next
        /// transfer without auto-detect starts.
        /// </summary>
        private void cbPortOptions_SelectedIndexChanged(object sender, EventArgs e)
        {
            portOptions = Convert.ToString(cbPortOptions.SelectedItem);
        }
    }
}
