/*
 * Builds a Windows Forms panel that edits one alarm input: its activation type, up to four
 * destination and four escalation addresses, and the route and alert type of each address, plus
 * delays, repeats and alarm-handling flags. The constructor first creates and places every child
 * control from the ResourceManager through the Apply*Resources helpers, then calls localise.
 * localise sets captions and the via and alert type lists from a Hashtable of strings, using
 * built-in defaults for missing keys, and keeps that table for later list refills. Values live in
 * private fields, and the update*Control methods copy them into the controls, so refilling a list
 * can select the stored entry again. The via lists hold POCSAG at index 0 and a serial protocol at
 * index 1, and loadAlertTypeCombos and loadMessageViaCombos rebuild the lists when that protocol
 * or its label changes.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace TalnoVan
{
    /// <summary>
    /// This user controlpanel can display Alarm configurations
    /// </summary>
    public partial class InputOptionPanel : UserControl
    {
        // String constants //
        private const string keyActivationType = "lblActivationType";
        /// <summary>
        /// Keys into the localisation Hashtable. Several also serve as control names in
        /// InitializeComponent; for example, keyEscalation names the escalation group box and
        /// keyEscVia1 to keyEscVia4 name the escalation route labels.
        /// </summary>
        private const string keyEscalation = "lblEscalation";
        private const string keyEscalationRepeats = "lblEscalationRepeats";
        private const string keyEscalationType = "ckEscalationType";
        private const string keyEscVia1 = "lblEscalationViaRS232_1";
        private const string keyEscVia2 = "lblEscalationViaRS232_2";
        private const string keyEscVia3 = "lblEscalationViaRS232_3";
        private const string keyEscVia4 = "lblEscalationViaRS232_4";
        private const string keyEscalationDelay = "lblEscalationDelay";
        private const string keyRecipient = "lblRecipient";
        private const string keyLabelDestSendVia = "lblDestSendVia";
        private const string keyLabelDestAddress = "lblDestAddress";
        private const string keyDestVia1 = "lblDestinationViaRS232_1";
        private const string keyDestVia2 = "lblDestinationViaRS232_2";
        private const string keyDestVia3 = "lblDestinationViaRS232_3";
        private const string keyDestVia4 = "lblDestinationViaRS232_4";
        private const string keyActivationDelay = "lblActivationDelay";
        private const string keyActivationDelayTip = "txtActivationDelay";
        private const string keySendReset = "ckSendResets";
        private const string keyPulseInput = "ckThreePressInputEnable";
        private const string keyLatching = "ckLatching";
        private const string keyAlarmManagement = "lblAlarmHandling";
        private const string keyDescription = "lblConfigDescription";

        // ***********************************************************************
        // Properties
        // ***********************************************************************
        #region Properties

        /// <summary>
        /// Gets or sets the input (level).
        /// </summary>
        /// <value>The input.</value>
        public string Input
        {
            get { return ""; }
            set { }
        }

        /// <summary>
        /// Gets or sets the input pins (Hi-Low Trigger).
        /// </summary>
        /// <value>The input pins.</value>
        public int InputPin
        {
            // The index follows the activation list: 0 not used, 1 normally open, 2 normally
            // closed, 3 state change. -1 clears the selection; any other index outside the list
            // throws ArgumentOutOfRangeException.
            get { return cbActivationType.SelectedIndex; }
            set { cbActivationType.SelectedIndex = value; }
        }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Message
        {
            // Reads and writes the description text box itself rather than the descriptionMessage
            // field. Setting it raises the box's TextChanged event, so
            // txtMessageDescription_TextChanged runs.
            get { return txtMessageDescription.Text; }
            set { txtMessageDescription.Text = value; }
        }

        /// <summary>
        /// Gets or sets the escalation type.
        /// </summary>
        /// <value>The escalation type.</value>
        public int EscalationType
        {
            // Only a value of exactly 1 checks the box; 0, 2 or -1 all clear it. Setting Checked
            // from code does not raise Click, so ckEscalationType_Click does not run.
            get { return ckEscalationType.Checked ? 1 : 0; }
            set { ckEscalationType.Checked = (value == 1); }
        }

        /// <summary>
        /// Gets or sets the escalation dest.
        /// </summary>
        /// <value>The escalation dest.</value>
        public string EscalationDest
        {
            get { return ""; }
            set { }
        }
        /// <summary>
        /// Gets or sets the escal3.
        /// </summary>
        /// <value>The escal3.</value>
        public string Escal3
        {
            get { return ""; }
            set { }
        }
        /// <summary>
        /// Gets or sets the esca l4.
        /// </summary>
        /// <value>The esca l4.</value>
        public string Escal4
        {
            get { return ""; }
            set { }
        }
        /// <summary>
        /// Gets or sets the type of the escal.
        /// </summary>
        /// <value>The type of the escal.</value>
        public string EscalType
        {
            get { return ""; }
            set { }
        }
        /// <summary>
        /// Gets or sets the escal3 type.
        /// </summary>
        /// <value>The escal3 type.</value>
        public string Escal3Type
        {
            get { return ""; }
            set { }
        }
        /// <summary>
        /// Gets or sets the escal4 type.
        /// </summary>
        /// <value>The escal4 type.</value>
        public string Escal4Type
        {
            get { return ""; }
            set { }
        }
        /// <summary>
        /// Gets or sets the latching.
        /// </summary>
        /// <value>The latching.</value>
        public int Latching
        {
            // Same 1/0 mapping as EscalationType. Setting the value from code does not raise
            // Click, so ckLatching_Click is not run.
            get { return ckLatching.Checked ? 1 : 0; }
            set { ckLatching.Checked = (value == 1); }
        }

        /// <summary>
        /// Gets or sets the send reset.
        /// </summary>
        /// <value>The send reset.</value>
        public int SendReset
        {
            // Same 1/0 mapping. Setting the value from code does not raise Click, so
            // ckSendResets_Click is not run.
            get { return ckSendResets.Checked ? 1 : 0; }
            set { ckSendResets.Checked = (value == 1); }
        }

        /// <summary>
        /// Gets or sets the three press input enable.
        /// </summary>
        /// <value>The three press input enable.</value>
        public int ThreePressInputEnable
        {
            // Same 1/0 mapping. Setting the value from code does not raise Click, so
            // ckThreePressInputEnable_Click is not run.
            get { return ckThreePressInputEnable.Checked ? 1 : 0; }
            set { ckThreePressInputEnable.Checked = (value == 1); }
        }

        /// <summary>
        /// Gets or sets the input options.
        /// </summary>
        /// <value>The input options.</value>
        public int InputOptions
        {
            get { return 0;} 
            set {}
        }

        /// <summary>
        /// Gets or sets the escalation (flag).
        /// </summary>
        /// <value>The escalation.</value>
        public int Escalation
        {
            get { return 0; }
            set { }
        }

        /// <summary>
        /// Gets or sets the output options.
        /// </summary>
        /// <value>The output options.</value>
        public int OutputOptions
        {
            get { return 0; }
            set { }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>The description.</value>
        public string Description
        {
            // This is the caption label, which localise also writes. A value set here lasts only
            // until the next call to localise.
            get { return lblConfigDescription.Text; }
            set { lblConfigDescription.Text = value; }
        }

        /// <summary>
        /// Gets or sets the port.
        /// </summary>
        /// <value>The port.</value>
        public string Port
        {
            get 
            {
                return ""; 
            }
            set 
            { 
            }
        }

        /// <summary>
        /// Gets or sets the dialing type.
        /// </summary>
        /// <value>The dialing type.</value>
        public string DialingType
        {
            get { return ""; }
            set { }
        }

        /// <summary>
        /// Gets or sets the input numbers.
        /// </summary>
        /// <value>The input numbers.</value>
        public string InputNumbers
        {
            get { return ""; }
            set { }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="TalnoVan.InputOptionPanel"/> is source.
        /// </summary>
        /// <value><c>true</c> if source; otherwise, <c>false</c>.</value>
        public bool Source
        {
            get { return true; }
            set { /* Nothing to set */ }
        }
        #endregion

        // ***********************************************************************
        // Controls and stored values
        // ***********************************************************************
        #region Fields

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Created and configured in InitializeComponent. The four numbered slots match by number:
        /// alertTypeDest and alertTypeEsc pair slot n with alert type list n, and the
        /// update*Control methods pair field n with box n.
        /// </summary>
        private Label lblActivationType;
        private ComboBox cbActivationType;
        private GroupBox groupBoxEscalation;
        private Label lblEscalationTime;
        /// <summary>
        /// Alert type lists for the escalation slots. fillAlertTypeCombo refills them from the
        /// POCSAG or serial table, depending on the slot's route.
        /// </summary>
        private ComboBox cbEscalationMessageAlertType1;
        private ComboBox cbEscalationMessageAlertType2;
        private ComboBox cbEscalationMessageAlertType3;
        private ComboBox cbEscalationMessageAlertType4;
        private Label lblEscSendVia;
        private Label lblEscAddress;
        private Label lblEscalationRepeats;
        private TextBox txtEscalationRepeats;
        private CheckBox ckEscalationType;
        /// <summary>
        /// Route lists for the escalation slots. loadMessageViaCombos fills each one with POCSAG
        /// first and then the serial label when one is given.
        /// </summary>
        private ComboBox cbEscalationVia_1;
        private ComboBox cbEscalationVia_2;
        private ComboBox cbEscalationVia_3;
        private ComboBox cbEscalationVia_4;
        private Label lblEscalationMessageAlertType;
        private Label lblEscalationViaRS232_1;
        private Label lblEscalationViaRS232_2;
        private Label lblEscalationViaRS232_3;
        private Label lblEscalationViaRS232_4;
        private TextBox edEscalation1;
        private TextBox edEscalation2;
        private TextBox edEscalation3;
        private TextBox edEscalation4;
        private TextBox txtEscalationDelay;
        private Label lblEscalationDelay;
        private GroupBox groupBoxRecipients;
        private Label lblActivationTime;
        /// <summary>
        /// Alert type lists for the destination slots, filled the same way as the escalation ones.
        /// </summary>
        private ComboBox cbActivationMessageAlertType1;
        private ComboBox cbActivationMessageAlertType2;
        private ComboBox cbActivationMessageAlertType3;
        private ComboBox cbActivationMessageAlertType4;
        private Label lblDestSendVia;
        private Label lblDestAddress;
        /// <summary>
        /// Route lists for the destination slots. Index 0 is POCSAG and index 1 is the serial
        /// route.
        /// </summary>
        private ComboBox cbDestinationVia_1;
        private ComboBox cbDestinationVia_2;
        private ComboBox cbDestinationVia_3;
        private ComboBox cbDestinationVia_4;
        private Label lblActivationMessageAlertType;
        private Label lblDestinationViaRS232_1;
        private Label lblDestinationViaRS232_2;
        private Label lblDestinationViaRS232_3;
        private Label lblDestinationViaRS232_4;
        private TextBox edDestination1;
        private TextBox edDestination2;
        private TextBox edDestination3;
        private TextBox edDestination4;
        private TextBox txtActivationDelay;
        private Label lblActivationDelay;
        private TextBox txtMessageDescription;
        private Label lblConfigDescription;
        private ToolTip toolTip;
        private GroupBox groupBoxAlarmManagement;
        private CheckBox ckSendResets;
        private CheckBox ckThreePressInputEnable;
        private CheckBox ckLatching;
        /// <summary>
        /// Created before any Apply*Resources call, because each helper sets this provider's error
        /// text, icon alignment and padding for its control.
        /// </summary>
        private ErrorProvider errorProvider;

        /// <summary>
        /// Stored values that the update*Control methods copy into the controls. Because they are
        /// kept apart from the controls, a list can be cleared and refilled and still show the same
        /// choice afterwards.
        /// </summary>
        private string descriptionMessage = "";
        private string destination1 = "", destination2 = "", destination3 = "", destination4 = "";
        private string escalation1 = "", escalation2 = "", escalation3 = "", escalation4 = "";
        /// <summary>
        /// Zero-based indexes into each slot's current alert type list. fillAlertTypeCombo keeps
        /// them even when the new list is too short to show them.
        /// </summary>
        private int activationAlertType1, activationAlertType2, activationAlertType3, activationAlertType4;
        private int escalationAlertType1, escalationAlertType2, escalationAlertType3, escalationAlertType4;
        /// <summary>
        /// When false, updateActivationTypeControl selects entry 0 and enableInput disables
        /// everything else on the panel.
        /// </summary>
        private bool inputEnabled;
        /// <summary>
        /// Zero-based type that is shown one entry after "not used". For example, 1 selects index 2
        /// of the activation list.
        /// </summary>
        private int activationType;
        private int activationDelay;
        private int escalationDelay;
        private int escalationRepeats;
        /// <summary>
        /// True routes the slot through POCSAG (via list index 0); false routes it through the
        /// serial protocol (index 1). Every slot starts on POCSAG.
        /// </summary>
        private bool destination1ViaPocsag = true, destination2ViaPocsag = true, destination3ViaPocsag = true, destination4ViaPocsag = true;
        private bool escalation1ViaPocsag = true, escalation2ViaPocsag = true, escalation3ViaPocsag = true, escalation4ViaPocsag = true;
        private bool isLatching, isPulsed, isSendReset, isCyclic;
        /// <summary>
        /// serialLicensed decides in adjustBehaviour whether the via lists can be changed. It
        /// starts false, so after construction every via list is disabled.
        /// </summary>
        private bool pocsagLicensed, serialLicensed;
        /// <summary>
        /// adjustBehaviour also requires this before it enables the escalation via lists.
        /// </summary>
        private bool escalationEnabled;

        // POCSAG's 21-bit address range
        private const int minCapcode = 0;
        /// <summary>
        /// 2097151 is 2^21 - 1, the largest value that fits in 21 bits.
        /// </summary>
        private const int maxCapcode = 2097151;

        // the serial protocol whose alert types the serial slots list
        private EProtocols serialProtocol = EProtocols.protocolKirk;
        // the strings the alert type lists are loaded from, kept from the last localise
        private Hashtable alertTypeStrings = new Hashtable();

        #endregion

        // ***********************************************************************
        // Localisation
        // ***********************************************************************
        #region Localisation

        private const string activationTypeLoadPrefix = "cbActivationType";
        /// <summary>
        /// A count of "0" makes loadComboBox use defaultActivationTypes. The order of that array
        /// matches the indexes used by InputPin and updateActivationTypeControl.
        /// </summary>
        private const string keyNumActivationTypes = "numActivationType";
        private const string defaultNumActivationTypes = "0";
        private string[] defaultActivationTypes = { "Not Used", "Normally Open", "Normally Closed", "State Change" };

        /// <summary>
        /// The POCSAG alert type list is read from these keys: a count entry, then entries named by
        /// the prefix plus index, such as "cbPocsagAlertType0".
        /// </summary>
        private const string pocsagAlertTypeLoadPrefix = "cbPocsagAlertType";
        private const string keyNumPocsagAlertTypes = "numPocsagAlertType";
        private string[] defaultPocsagAlertTypes = { "Function 0", "Function 1", "Function 2", "Function 3" };

        // one list a serial protocol, in EProtocols order
        private string[] serialAlertTypeLoadPrefixes = { "cbKirkAlertType", "cbSMSAlertType", "cbTAPAlertType", "cbScopeInAlertType", "cbSpectralinkAlertType" };
        /// <summary>
        /// Indexed by (int)serialProtocol, the same as the prefix array above and
        /// defaultSerialAlertTypes. All three arrays must keep the same length and order, or a
        /// lookup reads another protocol's entries or throws IndexOutOfRangeException.
        /// </summary>
        private string[] keyNumSerialAlertTypes = { "numKirkAlertType", "numSMSAlertType", "numTAPAlertType", "numScopeInAlertType", "numSpectralinkAlertType" };
        /// <summary>
        /// The lists differ in length. For example, the third list has one entry, so a stored alert
        /// type of 1 or more cannot be selected while that protocol is active.
        /// </summary>
        private string[][] defaultSerialAlertTypes = {
            new string[] { "Normal", "Urgent", "Emergency" },
            new string[] { "Normal", "Flash" },
            new string[] { "Normal" },
            new string[] { "Normal" },
            new string[] { "Normal", "Urgent", "Emergency" } };
        /// <summary>
        /// Shared default count for every alert type list. "0" means the built-in arrays are used.
        /// </summary>
        private const string defaultNumAlertTypes = "0";

        /// <summary>
        /// Captions used when a key is missing from the localisation table. localiseDefault also
        /// writes them into a table.
        /// </summary>
        private const string defaultActivationType = "Activation";
        private const string defaultEscalation = "Escalation";
        private const string defaultEscalationRepeats = "Repeats";
        private const string defaultEscalationType = "Cyclic";
        private const string defaultEscalationDelay = "Delay (s)";
        private const string defaultRecipient = "Destinations";
        private const string defaultLabelDestSendVia = "Send Via";
        private const string defaultLabelDestAddress = "Address";
        private const string defaultActivationDelay = "Delay (s)";
        private const string defaultActivationDelayTip = "Seconds the input must stay active before messages are sent";
        private const string defaultSendReset = "Send Resets";
        private const string defaultPulseInput = "Pulsed (three press)";
        private const string defaultLatching = "Latching";
        private const string defaultAlarmManagement = "Alarm Handling";
        private const string defaultDescription = "Description";

        /// <summary>
        /// Keys and defaults for the POCSAG route name and for the texts shown when a delay, a
        /// repeat count, a numeric field or an address is not accepted.
        /// </summary>
        private const string keyViaPocsag = "InputViaPocsag";
        private const string defaultViaPocsag = "POCSAG";
        private const string keyDelayOutOfRange = "InputDelayOutOfRange";
        private const string defaultDelayOutOfRange = "The delay must be between 0 and 65535 seconds";
        private const string keyRepeatsOutOfRange = "InputRepeatsOutOfRange";
        private const string defaultRepeatsOutOfRange = "The repeats must be between 0 and 255";
        private const string keyNumericDataOnly = "InputNumericDataOnly";
        private const string defaultNumericDataOnly = "Numbers only";
        private const string keyDestinationInvalid = "InputDestinationInvalid";
        private const string defaultDestinationInvalid = "Invalid destination address";
        private const string keyEscalationInvalid = "InputEscalationInvalid";
        private const string defaultEscalationInvalid = "Invalid escalation address";

        /// <summary>
        /// These fields keep the localised texts between calls to localise. txtViaPocsag becomes
        /// the first entry of every via list.
        /// </summary>
        private string txtViaPocsag = defaultViaPocsag;
        private string delayOutOfRangeMessage = defaultDelayOutOfRange;
        private string repeatsOutOfRangeMessage = defaultRepeatsOutOfRange;
        private string numericDataOnlyMessage = defaultNumericDataOnly;
        private string destinationInvalidMessage = defaultDestinationInvalid;
        private string escalationInvalidMessage = defaultEscalationInvalid;

        public InputOptionPanel()
        {
            // Lets the panel accept a transparent BackColor.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Must run before localise, which writes to the controls created here.
            InitializeComponent();
            // alertTypeStrings is still the empty Hashtable from its initialiser, so every lookup
            // falls back to its default and every list gets its built-in entries.
            localise(alertTypeStrings);
            // With serialLicensed and escalationEnabled still false, this leaves every via list
            // disabled.
            adjustBehaviour();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the tool tip. The other child controls are disposed by base.Dispose
            // through the Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns defaultValue only when the key is absent. A present key whose value is not a
        /// string throws InvalidCastException at the cast.
        /// </summary>
        private string stringsGetEntry(Hashtable ht, string key, string defaultValue)
        {
            string ret = defaultValue;
            if (ht.ContainsKey(key))
            {
                ret = (string)ht[key];
            }
            return ret;
        }

        /// <summary>
        /// A count of 0 fills the built-in defaults; otherwise the entries are read from loadPrefix
        /// plus index, and missing or empty entries are skipped.
        /// </summary>
        private void loadComboBox(ComboBox cb, Hashtable ht, string key, string dflt, string loadPrefix, comboLoadDefaultDelegate load)
        {
            // BeginUpdate and EndUpdate stop the list from repainting while it is cleared and
            // refilled.
            cb.BeginUpdate();
            // Clearing also removes the selection, so callers that care about the selection must
            // store it first and select it again afterwards.
            cb.Items.Clear();
            // A count that is not a whole number throws FormatException. A negative count is not
            // 0, but the loop below never runs for it, so the list is left empty.
            int numEntries = int.Parse(stringsGetEntry(ht, key, dflt));
            if (numEntries == 0)
            {
                load(cb);
            }
            else
            {
                for (int i = 0; i < numEntries; i++)
                {
                    // For example, with a count of "3" and no entry for prefix+"1", the list gets
                    // entries 0 and 2 only, and the later entries move down one index.
                    string item = stringsGetEntry(ht, loadPrefix + i, "");
                    if (item != "")
                    {
                        cb.Items.Add(item);
                    }
                }
            }
            cb.EndUpdate();
        }

        private void loadDefaultActivationTypes(ComboBox cb)
        {
            cb.Items.AddRange(defaultActivationTypes);
        }

        private void loadDefaultPocsagAlertTypes(ComboBox cb)
        {
            cb.Items.AddRange(defaultPocsagAlertTypes);
        }

        private void loadDefaultSerialAlertTypes(ComboBox cb)
        {
            // Reads the serialProtocol field, so that field must already hold the wanted protocol.
            // loadAlertTypeCombos sets it before it refills anything.
            cb.Items.AddRange(defaultSerialAlertTypes[(int)serialProtocol]);
        }

        /// <summary>
        /// Fills a caller's table with every default caption and message, and with a count of "0"
        /// for each list. Hashtable.Add throws ArgumentException if a key is already there, so the
        /// table must not already hold any of these keys.
        /// </summary>
        public void localiseDefault(Hashtable ht)
        {
            ht.Add(keyActivationType, defaultActivationType);
            ht.Add(keyNumActivationTypes, defaultNumActivationTypes);
            ht.Add(keyNumPocsagAlertTypes, defaultNumAlertTypes);
            // One count key for each serial protocol, all "0", so each protocol uses its own
            // built-in list.
            foreach (string key in keyNumSerialAlertTypes)
            {
                ht.Add(key, defaultNumAlertTypes);
            }
            ht.Add(keyEscalation, defaultEscalation);
            ht.Add(keyEscalationRepeats, defaultEscalationRepeats);
            ht.Add(keyEscalationType, defaultEscalationType);
            ht.Add(keyEscalationDelay, defaultEscalationDelay);
            ht.Add(keyRecipient, defaultRecipient);
            ht.Add(keyLabelDestSendVia, defaultLabelDestSendVia);
            ht.Add(keyLabelDestAddress, defaultLabelDestAddress);
            ht.Add(keyActivationDelay, defaultActivationDelay);
            ht.Add(keyActivationDelayTip, defaultActivationDelayTip);
            ht.Add(keySendReset, defaultSendReset);
            ht.Add(keyPulseInput, defaultPulseInput);
            ht.Add(keyLatching, defaultLatching);
            ht.Add(keyAlarmManagement, defaultAlarmManagement);
            ht.Add(keyDescription, defaultDescription);
            ht.Add(keyViaPocsag, defaultViaPocsag);
            ht.Add(keyDelayOutOfRange, defaultDelayOutOfRange);
            ht.Add(keyRepeatsOutOfRange, defaultRepeatsOutOfRange);
            ht.Add(keyNumericDataOnly, defaultNumericDataOnly);
            ht.Add(keyDestinationInvalid, defaultDestinationInvalid);
            ht.Add(keyEscalationInvalid, defaultEscalationInvalid);
        }

        public void localise(Hashtable ht)
        {
            // The table is kept so that later refills by fillAlertTypeCombo, through
            // loadAlertTypeCombos or loadMessageViaCombos, read the same strings.
            alertTypeStrings = ht;
            lblActivationType.Text = stringsGetEntry(ht, keyActivationType, defaultActivationType);
            groupBoxEscalation.Text = stringsGetEntry(ht, keyEscalation, defaultEscalation);
            lblEscalationRepeats.Text = stringsGetEntry(ht, keyEscalationRepeats, defaultEscalationRepeats);
            ckEscalationType.Text = stringsGetEntry(ht, keyEscalationType, defaultEscalationType);
            lblEscalationDelay.Text = stringsGetEntry(ht, keyEscalationDelay, defaultEscalationDelay);
            groupBoxRecipients.Text = stringsGetEntry(ht, keyRecipient, defaultRecipient);
            lblDestSendVia.Text = stringsGetEntry(ht, keyLabelDestSendVia, defaultLabelDestSendVia);
            // The escalation group reuses the destination group's column captions, so one key
            // covers both groups.
            lblEscSendVia.Text = lblDestSendVia.Text;
            lblDestAddress.Text = stringsGetEntry(ht, keyLabelDestAddress, defaultLabelDestAddress);
            lblEscAddress.Text = lblDestAddress.Text;
            lblActivationDelay.Text = stringsGetEntry(ht, keyActivationDelay, defaultActivationDelay);
            Utils.setToolTipText(toolTip, txtActivationDelay, stringsGetEntry(ht, keyActivationDelayTip, defaultActivationDelayTip));
            ckSendResets.Text = stringsGetEntry(ht, keySendReset, defaultSendReset);
            ckThreePressInputEnable.Text = stringsGetEntry(ht, keyPulseInput, defaultPulseInput);
            ckLatching.Text = stringsGetEntry(ht, keyLatching, defaultLatching);
            groupBoxAlarmManagement.Text = stringsGetEntry(ht, keyAlarmManagement, defaultAlarmManagement);
            // This overwrites any text set earlier through the Description property.
            lblConfigDescription.Text = stringsGetEntry(ht, keyDescription, defaultDescription);
            txtViaPocsag = stringsGetEntry(ht, keyViaPocsag, defaultViaPocsag);
            delayOutOfRangeMessage = stringsGetEntry(ht, keyDelayOutOfRange, defaultDelayOutOfRange);
            repeatsOutOfRangeMessage = stringsGetEntry(ht, keyRepeatsOutOfRange, defaultRepeatsOutOfRange);
            numericDataOnlyMessage = stringsGetEntry(ht, keyNumericDataOnly, defaultNumericDataOnly);
            destinationInvalidMessage = stringsGetEntry(ht, keyDestinationInvalid, defaultDestinationInvalid);
            escalationInvalidMessage = stringsGetEntry(ht, keyEscalationInvalid, defaultEscalationInvalid);

            // Clears the activation list, which drops its selection until updateControls runs
            // below.
            loadComboBox(cbActivationType, ht, keyNumActivationTypes, defaultNumActivationTypes,
                activationTypeLoadPrefix, loadDefaultActivationTypes);
            // An empty label leaves only the POCSAG entry in every via list. A slot routed through
            // serial then has no index 1 to select and shows no route until a label is passed.
            loadMessageViaCombos("");
            updateControls();
        }

        #endregion

        // ***********************************************************************
        // Control updates
        // ***********************************************************************
        #region Control updates

        /// <summary>
        /// Selects index when the combo holds it; otherwise the selection is left alone.
        /// </summary>
        private void updateOneCombo(ComboBox cb, int index)
        {
            // For example, index 3 on a list with 3 entries is ignored, as is -1. Setting
            // SelectedIndex raises that list's SelectedIndexChanged handler.
            if ((index >= 0) && (index < cb.Items.Count))
            {
                cb.SelectedIndex = index;
            }
        }

        private void updateDescriptionMessageControl()
        {
            // Setting Text from code raises the box's TextChanged event, as it does for the
            // destination and escalation boxes below.
            txtMessageDescription.Text = descriptionMessage;
        }

        /// <summary>
        /// Each assignment runs that box's TextChanged handler wired in InitializeComponent.
        /// </summary>
        private void updateDestination1Control() { edDestination1.Text = destination1; }
        private void updateDestination2Control() { edDestination2.Text = destination2; }
        private void updateDestination3Control() { edDestination3.Text = destination3; }
        private void updateDestination4Control() { edDestination4.Text = destination4; }
        private void updateEscalation1Control() { edEscalation1.Text = escalation1; }
        private void updateEscalation2Control() { edEscalation2.Text = escalation2; }
        private void updateEscalation3Control() { edEscalation3.Text = escalation3; }
        private void updateEscalation4Control() { edEscalation4.Text = escalation4; }

        /// <summary>
        /// Uses updateOneCombo, so a stored type that the current list is too short to show leaves
        /// the selection as it is.
        /// </summary>
        private void updateActivationAlertType1Control() { updateOneCombo(cbActivationMessageAlertType1, activationAlertType1); }
        private void updateActivationAlertType2Control() { updateOneCombo(cbActivationMessageAlertType2, activationAlertType2); }
        private void updateActivationAlertType3Control() { updateOneCombo(cbActivationMessageAlertType3, activationAlertType3); }
        private void updateActivationAlertType4Control() { updateOneCombo(cbActivationMessageAlertType4, activationAlertType4); }
        private void updateEscalationAlertType1Control() { updateOneCombo(cbEscalationMessageAlertType1, escalationAlertType1); }
        private void updateEscalationAlertType2Control() { updateOneCombo(cbEscalationMessageAlertType2, escalationAlertType2); }
        private void updateEscalationAlertType3Control() { updateOneCombo(cbEscalationMessageAlertType3, escalationAlertType3); }
        private void updateEscalationAlertType4Control() { updateOneCombo(cbEscalationMessageAlertType4, escalationAlertType4); }

        /// <summary>
        /// Maps the route flag to a via list index: POCSAG is 0 and serial is 1. Index 1 exists
        /// only after loadMessageViaCombos was given a non-empty label.
        /// </summary>
        private void updateDestinationVia1Control() { updateOneCombo(cbDestinationVia_1, destination1ViaPocsag ? 0 : 1); }
        private void updateDestinationVia2Control() { updateOneCombo(cbDestinationVia_2, destination2ViaPocsag ? 0 : 1); }
        private void updateDestinationVia3Control() { updateOneCombo(cbDestinationVia_3, destination3ViaPocsag ? 0 : 1); }
        private void updateDestinationVia4Control() { updateOneCombo(cbDestinationVia_4, destination4ViaPocsag ? 0 : 1); }

        /// <summary>
        /// Entry 0 of the activation list is "not used"; a used input shows its type one further on.
        /// </summary>
        private void updateActivationTypeControl()
        {
            // For example, an enabled input with activationType 2 selects index 3, and a disabled
            // input selects index 0 whatever its type.
            updateOneCombo(cbActivationType, inputEnabled ? activationType + 1 : 0);
            enableInput();
        }

        private void updateActivationDelayControl() { txtActivationDelay.Text = activationDelay.ToString(); }
        private void updateEscalationDelayControl() { txtEscalationDelay.Text = escalationDelay.ToString(); }
        private void updateEscalationRepeatsControl() { txtEscalationRepeats.Text = escalationRepeats.ToString(); }

        /// <summary>
        /// Everything but the activation list follows InputEnabled, so a used input can be edited
        /// and an unused one can only be switched on.
        /// </summary>
        private void enableInput()
        {
            // The activation list is left out, so a disabled input can still be switched back on
            // from it.
            txtMessageDescription.Enabled = inputEnabled;
            groupBoxRecipients.Enabled = inputEnabled;
            groupBoxEscalation.Enabled = inputEnabled;
            groupBoxAlarmManagement.Enabled = inputEnabled;
        }

        /// <summary>
        /// POCSAG is always on the via lists; the choice is only open when serial is licensed too.
        /// </summary>
        private void adjustBehaviour()
        {
            // For example, with serial licensed but escalation off, the four destination via lists
            // are enabled and the four escalation via lists are disabled.
            bool choice = serialLicensed;
            cbDestinationVia_1.Enabled = choice;
            cbDestinationVia_2.Enabled = choice;
            cbDestinationVia_3.Enabled = choice;
            cbDestinationVia_4.Enabled = choice;
            cbEscalationVia_1.Enabled = choice && escalationEnabled;
            cbEscalationVia_2.Enabled = choice && escalationEnabled;
            cbEscalationVia_3.Enabled = choice && escalationEnabled;
            cbEscalationVia_4.Enabled = choice && escalationEnabled;
        }

        /// <summary>
        /// The escalation destinations, repeats and cyclic flag only mean something with a delay.
        /// </summary>
        private void enableEscalationDependantControls(bool enable)
        {
            // The escalation delay box and its label are not in this list, so they stay editable
            // and a delay can be entered that turns these controls back on.
            edEscalation1.Enabled = enable;
            edEscalation2.Enabled = enable;
            edEscalation3.Enabled = enable;
            edEscalation4.Enabled = enable;
            cbEscalationMessageAlertType1.Enabled = enable;
            cbEscalationMessageAlertType2.Enabled = enable;
            cbEscalationMessageAlertType3.Enabled = enable;
            cbEscalationMessageAlertType4.Enabled = enable;
            txtEscalationRepeats.Enabled = enable;
            lblEscalationRepeats.Enabled = enable;
            ckEscalationType.Enabled = enable;
            // This method does not change escalationEnabled, so the escalation via lists follow
            // that field, not the enable argument.
            adjustBehaviour();
        }

        #endregion

        // ***********************************************************************
        // Alert types and via lists
        // ***********************************************************************
        #region Alert types

        /// <summary>
        /// Refills an alert type list; the stored alert type survives the refill and is selected
        /// again when the new list holds it.
        /// </summary>
        private void fillAlertTypeCombo(ComboBox cb, bool viaPocsag, ref int alertType)
        {
            // Clearing and refilling the list can raise its SelectedIndexChanged handler, which
            // may write a new value into the field passed by ref. The value is saved first and
            // written back afterwards.
            int keep = alertType;
            if (viaPocsag)
            {
                loadComboBox(cb, alertTypeStrings, keyNumPocsagAlertTypes, defaultNumAlertTypes,
                    pocsagAlertTypeLoadPrefix, loadDefaultPocsagAlertTypes);
            }
            else
            {
                loadComboBox(cb, alertTypeStrings, keyNumSerialAlertTypes[(int)serialProtocol], defaultNumAlertTypes,
                    serialAlertTypeLoadPrefixes[(int)serialProtocol], loadDefaultSerialAlertTypes);
            }
            alertType = keep;
            // For example, a stored 2 on a serial route whose list has only "Normal" and "Flash"
            // gets no selection, but the field still holds 2. Switching back to a longer list
            // selects it again.
            updateOneCombo(cb, keep);
        }

        /// <summary>
        /// slot is one-based. Slot 0 or 5 throws IndexOutOfRangeException.
        /// </summary>
        private ComboBox destinationAlertTypeCombo(int slot)
        {
            ComboBox[] combos = { cbActivationMessageAlertType1, cbActivationMessageAlertType2, cbActivationMessageAlertType3, cbActivationMessageAlertType4 };
            return combos[slot - 1];
        }

        private ComboBox escalationAlertTypeCombo(int slot)
        {
            ComboBox[] combos = { cbEscalationMessageAlertType1, cbEscalationMessageAlertType2, cbEscalationMessageAlertType3, cbEscalationMessageAlertType4 };
            return combos[slot - 1];
        }

        /// <summary>
        /// Uses a switch because each slot's own field has to be passed by ref. A slot outside 1 to
        /// 4 does nothing.
        /// </summary>
        private void alertTypeDest(int slot, bool viaPocsag)
        {
            switch (slot)
            {
                case 1: fillAlertTypeCombo(destinationAlertTypeCombo(slot), viaPocsag, ref activationAlertType1); break;
                case 2: fillAlertTypeCombo(destinationAlertTypeCombo(slot), viaPocsag, ref activationAlertType2); break;
                case 3: fillAlertTypeCombo(destinationAlertTypeCombo(slot), viaPocsag, ref activationAlertType3); break;
                case 4: fillAlertTypeCombo(destinationAlertTypeCombo(slot), viaPocsag, ref activationAlertType4); break;
            }
        }

        /// <summary>
        /// Escalation version of alertTypeDest, with the same slot numbering and the same handling
        /// of slots outside 1 to 4.
        /// </summary>
        private void alertTypeEsc(int slot, bool viaPocsag)
        {
            switch (slot)
            {
                case 1: fillAlertTypeCombo(escalationAlertTypeCombo(slot), viaPocsag, ref escalationAlertType1); break;
                case 2: fillAlertTypeCombo(escalationAlertTypeCombo(slot), viaPocsag, ref escalationAlertType2); break;
                case 3: fillAlertTypeCombo(escalationAlertTypeCombo(slot), viaPocsag, ref escalationAlertType3); break;
                case 4: fillAlertTypeCombo(escalationAlertTypeCombo(slot), viaPocsag, ref escalationAlertType4); break;
            }
        }

        private void alertTypeDestPocsag(int slot) { alertTypeDest(slot, true); }
        private void alertTypeDestSerial(int slot) { alertTypeDest(slot, false); }
        private void alertTypeEscPocsag(int slot) { alertTypeEsc(slot, true); }
        private void alertTypeEscSerial(int slot) { alertTypeEsc(slot, false); }

        /// <summary>
        /// Called when the serial protocol changes: every slot lists the alert types of its own
        /// route again.
        /// </summary>
        public void loadAlertTypeCombos(EProtocols protocol)
        {
            // Set first, because the serial default loader and the serial key lookup both read
            // this field.
            serialProtocol = protocol;
            for (int slot = 1; slot <= 4; slot++)
            {
                // slot is one-based, but the route lookups are given slot - 1, so slot 1 asks for
                // index 0.
                alertTypeDest(slot, destinationViaPocsag(slot - 1));
                alertTypeEsc(slot, escalationViaPocsag(slot - 1));
            }
        }

        /// <summary>
        /// Each via list holds POCSAG, then the serial protocol's name when there is one. The
        /// stored routes are kept and selected again.
        /// </summary>
        public void loadMessageViaCombos(string viaLabel)
        {
            // The routes are saved before the lists are cleared, because clearing and refilling
            // can run their SelectedIndexChanged handlers.
            bool[] dest = { destination1ViaPocsag, destination2ViaPocsag, destination3ViaPocsag, destination4ViaPocsag };
            bool[] esc = { escalation1ViaPocsag, escalation2ViaPocsag, escalation3ViaPocsag, escalation4ViaPocsag };
            ComboBox[] combos = { cbDestinationVia_1, cbDestinationVia_2, cbDestinationVia_3, cbDestinationVia_4,
                                  cbEscalationVia_1, cbEscalationVia_2, cbEscalationVia_3, cbEscalationVia_4 };
            foreach (ComboBox cb in combos)
            {
                cb.BeginUpdate();
                cb.Items.Clear();
                cb.Items.Add(txtViaPocsag);
                // With an empty label each list holds only POCSAG. With a label, POCSAG is index 0
                // and the label is index 1.
                if (viaLabel.Length > 0)
                {
                    cb.Items.Add(viaLabel);
                }
                cb.EndUpdate();
            }
            // Writes the saved routes back over anything the handlers changed while the lists were
            // rebuilt.
            destination1ViaPocsag = dest[0]; destination2ViaPocsag = dest[1];
            destination3ViaPocsag = dest[2]; destination4ViaPocsag = dest[3];
            escalation1ViaPocsag = esc[0]; escalation2ViaPocsag = esc[1];
            escalation3ViaPocsag = esc[2]; escalation4ViaPocsag = esc[3];
            updateDestinationVia1Control();
            updateDestinationVia2Control();
            updateDestinationVia3Control();
            updateDestinationVia4Control();
            updateEscalationVia1Control();
            updateEscalationVia2Control();
            updateEscalationVia3Control();
            updateEscalationVia4Control();
            // Refills every alert type list to match the restored routes, keeping the current
            // serial protocol.
            loadAlertTypeCombos(serialProtocol);
        }

        #endregion
        // ***********************************************************************
        // Component layout
        // ***********************************************************************
        #region Component Designer generated code

        /// <summary>
        /// Creates the child controls and loads their localized settings.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(InputOptionPanel));
            lblActivationType = new Label();
            cbActivationType = new ComboBox();
            groupBoxEscalation = new GroupBox();
            lblEscalationTime = new Label();
            cbEscalationMessageAlertType4 = new ComboBox();
            cbEscalationMessageAlertType3 = new ComboBox();
            cbEscalationMessageAlertType2 = new ComboBox();
            lblEscSendVia = new Label();
            lblEscAddress = new Label();
            lblEscalationRepeats = new Label();
            txtEscalationRepeats = new TextBox();
            ckEscalationType = new CheckBox();
            cbEscalationVia_4 = new ComboBox();
            cbEscalationVia_3 = new ComboBox();
            cbEscalationVia_2 = new ComboBox();
            cbEscalationVia_1 = new ComboBox();
            cbEscalationMessageAlertType1 = new ComboBox();
            lblEscalationMessageAlertType = new Label();
            lblEscalationViaRS232_4 = new Label();
            lblEscalationViaRS232_3 = new Label();
            lblEscalationViaRS232_2 = new Label();
            lblEscalationViaRS232_1 = new Label();
            edEscalation4 = new TextBox();
            edEscalation3 = new TextBox();
            edEscalation2 = new TextBox();
            edEscalation1 = new TextBox();
            txtEscalationDelay = new TextBox();
            lblEscalationDelay = new Label();
            groupBoxRecipients = new GroupBox();
            lblActivationTime = new Label();
            cbActivationMessageAlertType4 = new ComboBox();
            cbActivationMessageAlertType3 = new ComboBox();
            cbActivationMessageAlertType2 = new ComboBox();
            lblDestSendVia = new Label();
            lblDestAddress = new Label();
            cbDestinationVia_4 = new ComboBox();
            cbDestinationVia_3 = new ComboBox();
            cbDestinationVia_2 = new ComboBox();
            cbDestinationVia_1 = new ComboBox();
            cbActivationMessageAlertType1 = new ComboBox();
            lblActivationMessageAlertType = new Label();
            lblDestinationViaRS232_4 = new Label();
            lblDestinationViaRS232_3 = new Label();
            lblDestinationViaRS232_2 = new Label();
            lblDestinationViaRS232_1 = new Label();
            edDestination4 = new TextBox();
            edDestination3 = new TextBox();
            edDestination2 = new TextBox();
            edDestination1 = new TextBox();
            txtActivationDelay = new TextBox();
            lblActivationDelay = new Label();
            txtMessageDescription = new TextBox();
            lblConfigDescription = new Label();
            toolTip = new ToolTip(components);
            groupBoxAlarmManagement = new GroupBox();
            ckSendResets = new CheckBox();
            ckThreePressInputEnable = new CheckBox();
            ckLatching = new CheckBox();
            errorProvider = new ErrorProvider();
            groupBoxEscalation.SuspendLayout();
            groupBoxRecipients.SuspendLayout();
            groupBoxAlarmManagement.SuspendLayout();
            SuspendLayout();

            // Activation type
            ApplyLabelResources(resources, lblActivationType, "lblActivationType", keyActivationType, "4014", true, true);
            ApplyComboBoxResources(resources, cbActivationType, "cbActivationType", activationTypeLoadPrefix, "4015",
                new EventHandler(cbActivationType_SelectedIndexChanged));

            // Escalation group
            ApplyGroupBoxResources(resources, groupBoxEscalation, "groupBoxEscalation", keyEscalation, "", new Control[] {
                lblEscalationTime,
                cbEscalationMessageAlertType4,
                cbEscalationMessageAlertType3,
                cbEscalationMessageAlertType2,
                lblEscSendVia,
                lblEscAddress,
                lblEscalationRepeats,
                txtEscalationRepeats,
                ckEscalationType,
                cbEscalationVia_4,
                cbEscalationVia_3,
                cbEscalationVia_2,
                cbEscalationVia_1,
                cbEscalationMessageAlertType1,
                lblEscalationMessageAlertType,
                lblEscalationViaRS232_4,
                lblEscalationViaRS232_3,
                lblEscalationViaRS232_2,
                lblEscalationViaRS232_1,
                edEscalation4,
                edEscalation3,
                edEscalation2,
                edEscalation1,
                txtEscalationDelay,
                lblEscalationDelay });
            ApplyLabelResources(resources, lblEscalationTime, "lblEscalationTime", "lblEscalationTime", null, false, false);
            ApplyComboBoxResources(resources, cbEscalationMessageAlertType4, "cbEscalationMessageAlertType4", "cbEscalationMessageAlertType4", "4013",
                new EventHandler(cbEscalationMessageAlertType4_SelectedIndexChanged));
            ApplyComboBoxResources(resources, cbEscalationMessageAlertType3, "cbEscalationMessageAlertType3", "cbEscalationMessageAlertType3", "4013",
                new EventHandler(cbEscalationMessageAlertType3_SelectedIndexChanged));
            ApplyComboBoxResources(resources, cbEscalationMessageAlertType2, "cbEscalationMessageAlertType2", "cbEscalationMessageAlertType2", "4013",
                new EventHandler(cbEscalationMessageAlertType2_SelectedIndexChanged));
            ApplyLabelResources(resources, lblEscSendVia, "lblEscSendVia", "lblEscSendVia", null, false, false);
            ApplyLabelResources(resources, lblEscAddress, "lblEscAddress", "lblEscAddress", null, false, false);
            ApplyLabelResources(resources, lblEscalationRepeats, "lblEscalationRepeats", keyEscalationRepeats, "4024", false, true);
            ApplyTextBoxResources(resources, txtEscalationRepeats, "txtEscalationRepeats", "txtEscalationRepeats", null);
            txtEscalationRepeats.Validating += new System.ComponentModel.CancelEventHandler(txtEscalationRepeats_Validating);
            ApplyCheckBoxResources(resources, ckEscalationType, "ckEscalationType", keyEscalationType, "4022",
                new EventHandler(ckEscalationType_Click));
            ApplyComboBoxResources(resources, cbEscalationVia_4, "cbEscalationVia_4", "cbEscalationVia_4", null,
                new EventHandler(cbEscalationVia_4_SelectedIndexChanged));
            ApplyComboBoxResources(resources, cbEscalationVia_3, "cbEscalationVia_3", "cbEscalationVia_3", null,
                new EventHandler(cbEscalationVia_3_SelectedIndexChanged));
            ApplyComboBoxResources(resources, cbEscalationVia_2, "cbEscalationVia_2", "cbEscalationVia_2", null,
                new EventHandler(cbEscalationVia_2_SelectedIndexChanged));
            ApplyComboBoxResources(resources, cbEscalationVia_1, "cbEscalationVia_1", "cbEscalationVia_1", null,
                new EventHandler(cbEscalationVia_1_SelectedIndexChanged));
            ApplyComboBoxResources(resources, cbEscalationMessageAlertType1, "cbEscalationMessageAlertType1", "cbEscalationMessageAlertType1", "4013",
                new EventHandler(cbEscalationMessageAlertType1_SelectedIndexChanged));
            ApplyLabelResources(resources, lblEscalationMessageAlertType, "lblEscalationMessageAlertType", "lblEscalationMessageAlertType", "4012", false, true);
            ApplyLabelResources(resources, lblEscalationViaRS232_4, "lblEscalationViaRS232_4", keyEscVia4, null, false, true);
            ApplyLabelResources(resources, lblEscalationViaRS232_3, "lblEscalationViaRS232_3", keyEscVia3, null, false, true);
            ApplyLabelResources(resources, lblEscalationViaRS232_2, "lblEscalationViaRS232_2", keyEscVia2, null, false, true);
            ApplyLabelResources(resources, lblEscalationViaRS232_1, "lblEscalationViaRS232_1", keyEscVia1, null, false, true);
            ApplyTextBoxResources(resources, edEscalation4, "edEscalation4", "edEscalation4", "3");
            edEscalation4.Validating += new System.ComponentModel.CancelEventHandler(edEscalation4_Validating);
            edEscalation4.TextChanged += new EventHandler(edEscalation4_TextChanged);
            ApplyTextBoxResources(resources, edEscalation3, "edEscalation3", "edEscalation3", "2");
            edEscalation3.Validating += new System.ComponentModel.CancelEventHandler(edEscalation3_Validating);
            edEscalation3.TextChanged += new EventHandler(edEscalation3_TextChanged);
            ApplyTextBoxResources(resources, edEscalation2, "edEscalation2", "edEscalation2", "1");
            edEscalation2.Validating += new System.ComponentModel.CancelEventHandler(edEscalation2_Validating);
            edEscalation2.TextChanged += new EventHandler(edEscalation2_TextChanged);
            ApplyTextBoxResources(resources, edEscalation1, "edEscalation1", "edEscalation1", "0");
            edEscalation1.Validating += new System.ComponentModel.CancelEventHandler(edEscalation1_Validating);
            edEscalation1.TextChanged += new EventHandler(edEscalation1_TextChanged);
            ApplyTextBoxResources(resources, txtEscalationDelay, "txtEscalationDelay", "txtEscalationDelay", null);
            txtEscalationDelay.Validating += new System.ComponentModel.CancelEventHandler(txtEscalationDelay_Validating);
            txtEscalationDelay.TextChanged += new EventHandler(txtEscalationDelay_TextChanged);
            ApplyLabelResources(resources, lblEscalationDelay, "lblEscalationDelay", keyEscalationDelay, "4010", false, true);

            // Recipients group
            ApplyGroupBoxResources(resources, groupBoxRecipients, "groupBoxRecipients", keyRecipient, "", new Control[] {
                lblActivationTime,
                cbActivationMessageAlertType4,
                cbActivationMessageAlertType3,
                cbActivationMessageAlertType2,
                lblDestSendVia,
                lblDestAddress,
                cbDestinationVia_4,
                cbDestinationVia_3,
                cbDestinationVia_2,
                cbDestinationVia_1,
                cbActivationMessageAlertType1,
                lblActivationMessageAlertType,
                lblDestinationViaRS232_4,
                lblDestinationViaRS232_3,
                lblDestinationViaRS232_2,
                lblDestinationViaRS232_1,
                edDestination4,
                edDestination3,
                edDestination2,
                edDestination1,
                txtActivationDelay,
                lblActivationDelay });
            ApplyLabelResources(resources, lblActivationTime, "lblActivationTime", "lblActivationTime", null, false, false);
            ApplyComboBoxResources(resources, cbActivationMessageAlertType4, "cbActivationMessageAlertType4", "cbActivationMessageAlertType4", "4013",
                new EventHandler(cbActivationMessageAlertType4_SelectedIndexChanged));
            ApplyComboBoxResources(resources, cbActivationMessageAlertType3, "cbActivationMessageAlertType3", "cbActivationMessageAlertType3", "4013",
                new EventHandler(cbActivationMessageAlertType3_SelectedIndexChanged));
            ApplyComboBoxResources(resources, cbActivationMessageAlertType2, "cbActivationMessageAlertType2", "cbActivationMessageAlertType2", "4013",
                new EventHandler(cbActivationMessageAlertType2_SelectedIndexChanged));
            ApplyLabelResources(resources, lblDestSendVia, "lblDestSendVia", keyLabelDestSendVia, null, false, false);
            ApplyLabelResources(resources, lblDestAddress, "lblDestAddress", keyLabelDestAddress, null, false, false);
            ApplyComboBoxResources(resources, cbDestinationVia_4, "cbDestinationVia_4", "cbDestinationVia_4", null,
                new EventHandler(cbDestinationVia_4_SelectedIndexChanged));
            ApplyComboBoxResources(resources, cbDestinationVia_3, "cbDestinationVia_3", "cbDestinationVia_3", null,
                new EventHandler(cbDestinationVia_3_SelectedIndexChanged));
            ApplyComboBoxResources(resources, cbDestinationVia_2, "cbDestinationVia_2", "cbDestinationVia_2", null,
                new EventHandler(cbDestinationVia_2_SelectedIndexChanged));
            ApplyComboBoxResources(resources, cbDestinationVia_1, "cbDestinationVia_1", "cbDestinationVia_1", null,
                new EventHandler(cbDestinationVia_1_SelectedIndexChanged));
            ApplyComboBoxResources(resources, cbActivationMessageAlertType1, "cbActivationMessageAlertType1", "cbActivationMessageAlertType1", "4013",
                new EventHandler(cbActivationMessageAlertType1_SelectedIndexChanged));
            ApplyLabelResources(resources, lblActivationMessageAlertType, "lblActivationMessageAlertType", "lblActivationMessageAlertType", "4012", false, true);
            ApplyLabelResources(resources, lblDestinationViaRS232_4, "lblDestinationViaRS232_4", keyDestVia4, null, false, true);
            ApplyLabelResources(resources, lblDestinationViaRS232_3, "lblDestinationViaRS232_3", keyDestVia3, null, false, true);
            ApplyLabelResources(resources, lblDestinationViaRS232_2, "lblDestinationViaRS232_2", keyDestVia2, null, false, true);
            ApplyLabelResources(resources, lblDestinationViaRS232_1, "lblDestinationViaRS232_1", keyDestVia1, null, false, true);
            ApplyTextBoxResources(resources, edDestination4, "edDestination4", "edDestination4", "3");
            edDestination4.Validating += new System.ComponentModel.CancelEventHandler(edDestination4_Validating);
            edDestination4.TextChanged += new EventHandler(edDestination4_TextChanged);
            ApplyTextBoxResources(resources, edDestination3, "edDestination3", "edDestination3", "2");
            edDestination3.Validating += new System.ComponentModel.CancelEventHandler(edDestination3_Validating);
            edDestination3.TextChanged += new EventHandler(edDestination3_TextChanged);
            ApplyTextBoxResources(resources, edDestination2, "edDestination2", "edDestination2", "1");
            edDestination2.Validating += new System.ComponentModel.CancelEventHandler(edDestination2_Validating);
            edDestination2.TextChanged += new EventHandler(edDestination2_TextChanged);
            ApplyTextBoxResources(resources, edDestination1, "edDestination1", "edDestination1", "0");
            edDestination1.Validating += new System.ComponentModel.CancelEventHandler(edDestination1_Validating);
            edDestination1.TextChanged += new EventHandler(edDestination1_TextChanged);
            ApplyTextBoxResources(resources, txtActivationDelay, "txtActivationDelay", keyActivationDelayTip, null);
            txtActivationDelay.Validating += new System.ComponentModel.CancelEventHandler(txtActivationDelay_Validating);
            ApplyLabelResources(resources, lblActivationDelay, "lblActivationDelay", keyActivationDelay, "4003", false, true);

            // Description
            ApplyTextBoxResources(resources, txtMessageDescription, "txtMessageDescription", "txtMessageDescription", null);
            txtMessageDescription.TextChanged += new EventHandler(txtMessageDescription_TextChanged);
            ApplyLabelResources(resources, lblConfigDescription, "lblConfigDescription", keyDescription, "4001", true, true);

            // Alarm management group
            ApplyGroupBoxResources(resources, groupBoxAlarmManagement, "groupBoxAlarmManagement", keyAlarmManagement, null, new Control[] {
                ckSendResets,
                ckThreePressInputEnable,
                ckLatching });
            ApplyCheckBoxResources(resources, ckSendResets, "ckSendResets", keySendReset, "4023",
                new EventHandler(ckSendResets_Click));
            ApplyCheckBoxResources(resources, ckThreePressInputEnable, "ckThreePressInputEnable", keyPulseInput, "4018",
                new EventHandler(ckThreePressInputEnable_Click));
            ApplyCheckBoxResources(resources, ckLatching, "ckLatching", keyLatching, "4019",
                new EventHandler(ckLatching_Click));

            // Error provider
            errorProvider.BlinkRate = 1000;
            errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            errorProvider.ContainerControl = this;
            errorProvider.Icon = (System.Drawing.Icon)resources.GetObject("errorProvider.Icon");

            // Panel
            AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            AccessibleName = resources.GetString("$this.AccessibleName");
            AutoScroll = (bool)resources.GetObject("$this.AutoScroll");
            AutoScrollMargin = (System.Drawing.Size)resources.GetObject("$this.AutoScrollMargin");
            AutoScrollMinSize = (System.Drawing.Size)resources.GetObject("$this.AutoScrollMinSize");
            BackColor = System.Drawing.SystemColors.Control;
            BackgroundImage = (System.Drawing.Image)resources.GetObject("$this.BackgroundImage");
            Controls.Add(groupBoxAlarmManagement);
            Controls.Add(lblActivationType);
            Controls.Add(cbActivationType);
            Controls.Add(groupBoxEscalation);
            Controls.Add(groupBoxRecipients);
            Controls.Add(txtMessageDescription);
            Controls.Add(lblConfigDescription);
            Enabled = (bool)resources.GetObject("$this.Enabled");
            errorProvider.SetError(this, resources.GetString("$this.Error"));
            Font = (System.Drawing.Font)resources.GetObject("$this.Font");
            errorProvider.SetIconAlignment(this, (ErrorIconAlignment)resources.GetObject("$this.IconAlignment"));
            errorProvider.SetIconPadding(this, (int)resources.GetObject("$this.IconPadding"));
            ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("$this.ImeMode");
            Location = (System.Drawing.Point)resources.GetObject("$this.Location");
            Name = "InputOptionPanel";
            RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject("$this.RightToLeft");
            Size = (System.Drawing.Size)resources.GetObject("$this.Size");
            toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            groupBoxEscalation.ResumeLayout(false);
            groupBoxRecipients.ResumeLayout(false);
            groupBoxAlarmManagement.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Applies the localized settings of a label.
        /// </summary>
        private void ApplyLabelResources(System.Resources.ResourceManager resources, Label label, string resourceKey, string name, object tag, bool transparent, bool flat)
        {
            // Every property is read from resourceKey plus "." plus the property name. GetObject
            // returns null for a missing entry, and casting null to bool, int or an enum throws
            // NullReferenceException, so the resources need every key used here.
            label.AccessibleDescription = resources.GetString(resourceKey + ".AccessibleDescription");
            label.AccessibleName = resources.GetString(resourceKey + ".AccessibleName");
            label.Anchor = (AnchorStyles)resources.GetObject(resourceKey + ".Anchor");
            label.AutoSize = (bool)resources.GetObject(resourceKey + ".AutoSize");
            // Set only for captions that sit directly on the panel, which InitializeComponent
            // passes with transparent true.
            if (transparent)
                label.BackColor = System.Drawing.Color.Transparent;
            label.Dock = (DockStyle)resources.GetObject(resourceKey + ".Dock");
            label.Enabled = (bool)resources.GetObject(resourceKey + ".Enabled");
            // errorProvider must already exist, which is why InitializeComponent creates it before
            // the first Apply call.
            errorProvider.SetError(label, resources.GetString(resourceKey + ".Error"));
            if (flat)
                label.FlatStyle = FlatStyle.Flat;
            label.Font = (System.Drawing.Font)resources.GetObject(resourceKey + ".Font");
            errorProvider.SetIconAlignment(label, (ErrorIconAlignment)resources.GetObject(resourceKey + ".IconAlignment"));
            errorProvider.SetIconPadding(label, (int)resources.GetObject(resourceKey + ".IconPadding"));
            label.Image = (System.Drawing.Image)resources.GetObject(resourceKey + ".Image");
            label.ImageAlign = (System.Drawing.ContentAlignment)resources.GetObject(resourceKey + ".ImageAlign");
            label.ImageIndex = (int)resources.GetObject(resourceKey + ".ImageIndex");
            label.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject(resourceKey + ".ImeMode");
            label.Location = (System.Drawing.Point)resources.GetObject(resourceKey + ".Location");
            // The control's Name comes from the name argument, not from resourceKey. For example,
            // lblEscalationViaRS232_1 is named keyEscVia1.
            label.Name = name;
            label.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject(resourceKey + ".RightToLeft");
            label.Size = (System.Drawing.Size)resources.GetObject(resourceKey + ".Size");
            label.TabIndex = (int)resources.GetObject(resourceKey + ".TabIndex");
            // A null tag leaves the existing Tag in place.
            if (tag != null)
                label.Tag = tag;
            // For controls that localise captions, this resource text lasts only until localise
            // runs from the constructor.
            label.Text = resources.GetString(resourceKey + ".Text");
            label.TextAlign = (System.Drawing.ContentAlignment)resources.GetObject(resourceKey + ".TextAlign");
            toolTip.SetToolTip(label, resources.GetString(resourceKey + ".ToolTip"));
            label.Visible = (bool)resources.GetObject(resourceKey + ".Visible");
        }

        /// <summary>
        /// Applies the localized settings of a drop-down list.
        /// </summary>
        private void ApplyComboBoxResources(System.Resources.ResourceManager resources, ComboBox combo, string resourceKey, string name, object tag, EventHandler selectedIndexChanged)
        {
            combo.AccessibleDescription = resources.GetString(resourceKey + ".AccessibleDescription");
            combo.AccessibleName = resources.GetString(resourceKey + ".AccessibleName");
            combo.Anchor = (AnchorStyles)resources.GetObject(resourceKey + ".Anchor");
            combo.BackgroundImage = (System.Drawing.Image)resources.GetObject(resourceKey + ".BackgroundImage");
            combo.Dock = (DockStyle)resources.GetObject(resourceKey + ".Dock");
            // A drop-down list accepts only its listed entries, which keeps the selected index in
            // step with the index-based fields.
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Enabled = (bool)resources.GetObject(resourceKey + ".Enabled");
            errorProvider.SetError(combo, resources.GetString(resourceKey + ".Error"));
            combo.Font = (System.Drawing.Font)resources.GetObject(resourceKey + ".Font");
            errorProvider.SetIconAlignment(combo, (ErrorIconAlignment)resources.GetObject(resourceKey + ".IconAlignment"));
            errorProvider.SetIconPadding(combo, (int)resources.GetObject(resourceKey + ".IconPadding"));
            combo.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject(resourceKey + ".ImeMode");
            combo.IntegralHeight = (bool)resources.GetObject(resourceKey + ".IntegralHeight");
            combo.ItemHeight = (int)resources.GetObject(resourceKey + ".ItemHeight");
            combo.Location = (System.Drawing.Point)resources.GetObject(resourceKey + ".Location");
            combo.MaxDropDownItems = (int)resources.GetObject(resourceKey + ".MaxDropDownItems");
            combo.MaxLength = (int)resources.GetObject(resourceKey + ".MaxLength");
            combo.Name = name;
            combo.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject(resourceKey + ".RightToLeft");
            combo.Size = (System.Drawing.Size)resources.GetObject(resourceKey + ".Size");
            combo.TabIndex = (int)resources.GetObject(resourceKey + ".TabIndex");
            // Alert type lists get a tag and via lists get none. A null tag leaves the existing
            // Tag in place.
            if (tag != null)
                combo.Tag = tag;
            combo.Text = resources.GetString(resourceKey + ".Text");
            toolTip.SetToolTip(combo, resources.GetString(resourceKey + ".ToolTip"));
            combo.Visible = (bool)resources.GetObject(resourceKey + ".Visible");
            // Subscribed last, so setting the properties above cannot run the handler while the
            // control is still being set up.
            combo.SelectedIndexChanged += selectedIndexChanged;
        }

        /// <summary>
        /// Applies the localized settings of a text box.
        /// </summary>
        private void ApplyTextBoxResources(System.Resources.ResourceManager resources, TextBox box, string resourceKey, string name, object tag)
        {
            // Same key scheme and missing-key behaviour as ApplyLabelResources. Validating and
            // TextChanged handlers are attached by the caller afterwards.
            box.AccessibleDescription = resources.GetString(resourceKey + ".AccessibleDescription");
            box.AccessibleName = resources.GetString(resourceKey + ".AccessibleName");
            box.Anchor = (AnchorStyles)resources.GetObject(resourceKey + ".Anchor");
            box.AutoSize = (bool)resources.GetObject(resourceKey + ".AutoSize");
            box.BackgroundImage = (System.Drawing.Image)resources.GetObject(resourceKey + ".BackgroundImage");
            box.Dock = (DockStyle)resources.GetObject(resourceKey + ".Dock");
            box.Enabled = (bool)resources.GetObject(resourceKey + ".Enabled");
            errorProvider.SetError(box, resources.GetString(resourceKey + ".Error"));
            box.Font = (System.Drawing.Font)resources.GetObject(resourceKey + ".Font");
            errorProvider.SetIconAlignment(box, (ErrorIconAlignment)resources.GetObject(resourceKey + ".IconAlignment"));
            errorProvider.SetIconPadding(box, (int)resources.GetObject(resourceKey + ".IconPadding"));
            box.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject(resourceKey + ".ImeMode");
            box.Location = (System.Drawing.Point)resources.GetObject(resourceKey + ".Location");
            box.MaxLength = (int)resources.GetObject(resourceKey + ".MaxLength");
            box.Multiline = (bool)resources.GetObject(resourceKey + ".Multiline");
            box.Name = name;
            // The stored value must be a boxed char; any other type throws InvalidCastException
            // here.
            box.PasswordChar = (char)resources.GetObject(resourceKey + ".PasswordChar");
            box.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject(resourceKey + ".RightToLeft");
            box.ScrollBars = (ScrollBars)resources.GetObject(resourceKey + ".ScrollBars");
            box.Size = (System.Drawing.Size)resources.GetObject(resourceKey + ".Size");
            box.TabIndex = (int)resources.GetObject(resourceKey + ".TabIndex");
            // The slot boxes get tags "0" to "3" in slot order, and the other text boxes keep
            // their existing Tag.
            if (tag != null)
                box.Tag = tag;
            box.Text = resources.GetString(resourceKey + ".Text");
            box.TextAlign = (HorizontalAlignment)resources.GetObject(resourceKey + ".TextAlign");
            toolTip.SetToolTip(box, resources.GetString(resourceKey + ".ToolTip"));
            box.Visible = (bool)resources.GetObject(resourceKey + ".Visible");
            box.WordWrap = (bool)resources.GetObject(resourceKey + ".WordWrap");
        }

        /// <summary>
        /// Applies the localized settings of a check box.
        /// </summary>
        private void ApplyCheckBoxResources(System.Resources.ResourceManager resources, CheckBox box, string resourceKey, string name, object tag, EventHandler click)
        {
            // Same key scheme and missing-key behaviour as ApplyLabelResources. FlatStyle here
            // comes from the resources, unlike labels and group boxes.
            box.AccessibleDescription = resources.GetString(resourceKey + ".AccessibleDescription");
            box.AccessibleName = resources.GetString(resourceKey + ".AccessibleName");
            box.Anchor = (AnchorStyles)resources.GetObject(resourceKey + ".Anchor");
            box.Appearance = (Appearance)resources.GetObject(resourceKey + ".Appearance");
            box.BackgroundImage = (System.Drawing.Image)resources.GetObject(resourceKey + ".BackgroundImage");
            box.CheckAlign = (System.Drawing.ContentAlignment)resources.GetObject(resourceKey + ".CheckAlign");
            box.Dock = (DockStyle)resources.GetObject(resourceKey + ".Dock");
            box.Enabled = (bool)resources.GetObject(resourceKey + ".Enabled");
            errorProvider.SetError(box, resources.GetString(resourceKey + ".Error"));
            box.FlatStyle = (FlatStyle)resources.GetObject(resourceKey + ".FlatStyle");
            box.Font = (System.Drawing.Font)resources.GetObject(resourceKey + ".Font");
            errorProvider.SetIconAlignment(box, (ErrorIconAlignment)resources.GetObject(resourceKey + ".IconAlignment"));
            errorProvider.SetIconPadding(box, (int)resources.GetObject(resourceKey + ".IconPadding"));
            box.Image = (System.Drawing.Image)resources.GetObject(resourceKey + ".Image");
            box.ImageAlign = (System.Drawing.ContentAlignment)resources.GetObject(resourceKey + ".ImageAlign");
            box.ImageIndex = (int)resources.GetObject(resourceKey + ".ImageIndex");
            box.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject(resourceKey + ".ImeMode");
            box.Location = (System.Drawing.Point)resources.GetObject(resourceKey + ".Location");
            box.Name = name;
            box.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject(resourceKey + ".RightToLeft");
            box.Size = (System.Drawing.Size)resources.GetObject(resourceKey + ".Size");
            box.TabIndex = (int)resources.GetObject(resourceKey + ".TabIndex");
            if (tag != null)
                box.Tag = tag;
            box.Text = resources.GetString(resourceKey + ".Text");
            box.TextAlign = (System.Drawing.ContentAlignment)resources.GetObject(resourceKey + ".TextAlign");
            toolTip.SetToolTip(box, resources.GetString(resourceKey + ".ToolTip"));
            box.Visible = (bool)resources.GetObject(resourceKey + ".Visible");
            // Subscribed to Click, which is raised by a user click but not by setting Checked from
            // code.
            box.Click += click;
        }

        /// <summary>
        /// Applies the localized settings of a group box and adds its child controls.
        /// </summary>
        private void ApplyGroupBoxResources(System.Resources.ResourceManager resources, GroupBox group, string resourceKey, string name, object tag, Control[] children)
        {
            // Same key scheme and missing-key behaviour as ApplyLabelResources, with BackColor,
            // FlatStyle and TabStop fixed in code.
            group.AccessibleDescription = resources.GetString(resourceKey + ".AccessibleDescription");
            group.AccessibleName = resources.GetString(resourceKey + ".AccessibleName");
            group.Anchor = (AnchorStyles)resources.GetObject(resourceKey + ".Anchor");
            group.BackColor = System.Drawing.Color.Transparent;
            group.BackgroundImage = (System.Drawing.Image)resources.GetObject(resourceKey + ".BackgroundImage");
            // Children are added in array order before the group's own layout is set. The caller
            // suspends layout around this and resumes it afterwards.
            foreach (Control child in children)
            {
                group.Controls.Add(child);
            }
            group.Dock = (DockStyle)resources.GetObject(resourceKey + ".Dock");
            group.Enabled = (bool)resources.GetObject(resourceKey + ".Enabled");
            errorProvider.SetError(group, resources.GetString(resourceKey + ".Error"));
            group.FlatStyle = FlatStyle.Flat;
            group.Font = (System.Drawing.Font)resources.GetObject(resourceKey + ".Font");
            errorProvider.SetIconAlignment(group, (ErrorIconAlignment)resources.GetObject(resourceKey + ".IconAlignment"));
            errorProvider.SetIconPadding(group, (int)resources.GetObject(resourceKey + ".IconPadding"));
            group.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject(resourceKey + ".ImeMode");
            group.Location = (System.Drawing.Point)resources.GetObject(resourceKey + ".Location");
            group.Name = name;
            group.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject(resourceKey + ".RightToLeft");
            group.Size = (System.Drawing.Size)resources.GetObject(resourceKey + ".Size");
            group.TabIndex = (int)resources.GetObject(resourceKey + ".TabIndex");
            // The group itself takes no focus; its children keep their own tab order.
            group.TabStop = false;
            if (tag != null)
                group.Tag = tag;
            group.Text = resources.GetString(resourceKey + ".Text");
            toolTip.SetToolTip(group, resources.GetString(resourceKey + ".ToolTip"));
            group.Visible = (bool)resources.GetObject(resourceKey + ".Visible");
        }

        #endregion
    }
}
