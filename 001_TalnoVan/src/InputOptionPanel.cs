using System;
using System.Windows.Forms;

using MITEVEX.APM.Core.Expression;
using MITEVEX.APM.Core.Helpers;
using MITEVEX.APM.Core.Literals;
using MITEVEX.APM.Core.Localization;

using ApplicationConstants = MITEVEX.APM.Core.Constants.Application;
using MessageHandlingConstants = MITEVEX.APM.Core.Constants.MessageHandling;
using APMRangeConstants = MITEVEX.APM.Core.Constants.LabelRanges.APMConfig;

namespace TalnoVan
{
    /// <summary>
    /// This user controlpanel can display Alarm configurations
    /// </summary>
    public partial class InputOptionPanel : UserControl
    {
        // String constants //
        private const string keyActivationType = "lblActivationType";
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

        /// <summary>
        /// Message keys are the root prefix followed by the label key. Renaming lblActivationDelay,
        /// lblEscalationDelay or lblEscalationRepeats therefore changes the message key as well.
        /// </summary>
        private const string messageDelayErrorPrefix = MessageHandlingConstants.MessageRootPrefix + keyActivationDelay;
        private const string escalationDelayErrorPrefix = MessageHandlingConstants.MessageRootPrefix + keyEscalationDelay;
        private const string escalationRepeatsErrorPrefix = MessageHandlingConstants.MessageRootPrefix + keyEscalationRepeats;

        // ***********************************************************************
        // Properties
        // ***********************************************************************
        #region Properties

        /// <summary>
        /// Gets or sets the activation type.
        /// </summary>
        /// <value>The activation type.</value>
        public string ActivationType
        {
            // Text of the current selection; empty while nothing is selected.
            get { return cbActivationType.Text; }
            set { cbActivationType.Text = value; }
        }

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
            // The index follows the item order added in InputOptionPanel_Load: 0 active high, 1
            // active low, 2 to 5 input voltage tone 1 to 4. -1 clears the selection. Any other
            // index outside the item range throws ArgumentOutOfRangeException, and before Load has
            // added the items that is every value except -1.
            get { return cbActivationType.SelectedIndex; }
            set { cbActivationType.SelectedIndex = value; }
        }

        /// <summary>
        /// Gets or sets the activation delay.
        /// </summary>
        /// <value>The activation delay.</value>
        public string ActivationDelay
        {
            get { return txtActivationDelay.Text; }
            set { txtActivationDelay.Text = value; }
        }

        /// <summary>
        /// Gets or sets the activation delay in seconds.
        /// </summary>
        /// <value>The activation delay in seconds.</value>
        public int ActivationDelaySec
        {
            get
            {
                int valInMs = n_ActivationDelay;
                // EVENT_MAX_DELAY is returned unconverted, matching the setter, which shows the
                // maximum as is. Every other stored value is doubled and then converted.
                return (valInMs == APMRangeConstants.EVENT_MAX_DELAY) ? valInMs
                                    : (int)CommonFunctions.Realtime.CtlStart2min(2 * valInMs);
            }
            // In an unchecked context the (UInt16) cast wraps rather than clamps: 70000 becomes
            // 4464 and -1 becomes 65535. The clamp below therefore only sees what is left after
            // wrapping. The clamp runs before the display text is built, so a clamped value is
            // shown as EVENT_MAX_DELAY itself instead of being passed through the conversion.
            set
            {
                // given in seconds so need to convert to the least amount of resolution possible. in this case ms.
                // because the value is to be stored in n_ActivationDelay as a value in seconds
                n_ActivationDelay = (int)CommonFunctions.Realtime.CtlStart2min(2 * (UInt16)value);
                // however if n_ActivationDelay exceeds the maximum value then set it to the maximum,
                if (n_ActivationDelay > APMRangeConstants.EVENT_MAX_DELAY)
                    n_ActivationDelay = APMRangeConstants.EVENT_MAX_DELAY;
                // for display in (seconds) checking if value is maximum, if so - show it's maximum for local . if not convert for display.
                ActivationDelay = (n_ActivationDelay == APMRangeConstants.EVENT_MAX_DELAY) ? n_ActivationDelay.ToString()
                                                        : CommonFunctions.Realtime.CtlStart2min(2 * n_ActivationDelay).ToString();
            }
        }

        /// <summary>
        /// Gets or sets the n_activation delay.
        /// </summary>
        /// <value>The n_ activation delay.</value>
        /// <remarks>
        /// From cVT7SS.cpp, <c>UpdateMessageConfig</c> method, the n_ActivationDelay field 
        /// is the direct value input value divided by 2. The conversion methods also divide
        /// by two and multiply by 2. So, basically, direct access with this value...
        /// </remarks>
        public int n_ActivationDelay
        {
            // Reads and writes ACTIVATION_DELAY directly: no conversion, no clamp to
            // EVENT_MAX_DELAY and no update of the text box. Use ActivationDelaySec when the
            // displayed text must follow the stored value.
            get { return MessageConfigBaseInfo.ACTIVATION_DELAY; }
            set { MessageConfigBaseInfo.ACTIVATION_DELAY = value; } 
        }

        /// <summary>
        /// Gets or sets the destination.
        /// </summary>
        /// <value>The destination.</value>
        public string Destination
        {
            // Reads and writes the recipient box at the MSG_DEST_FAX index of ed_Destination.
            get { return ed_Destination[APMRangeConstants.MSG_DEST_FAX].Text; }
            set { ed_Destination[APMRangeConstants.MSG_DEST_FAX].Text = value; }
        }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        public string Message
        {
            get { return txtMessageDescription.Text; }
            set { txtMessageDescription.Text = value; }
        }

        /// <summary>
        /// Gets or sets the escalation type.
        /// </summary>
        /// <value>The escalation type.</value>
        public int EscalationType
        {
            // Only 1 checks the box; 0, 2 and every other value clear it. Assigning Checked from
            // code does not raise Click, so ckEscalationType_Click does not run and the escalation
            // delay and repeats controls keep their current Enabled state.
            get { return ckEscalationType.Checked ? 1 : 0; }
            set { ckEscalationType.Checked = (value == 1); }
        }

        /// <summary>
        /// Gets or sets the escalation delay.
        /// </summary>
        /// <value>The escalation delay.</value>
        public string EscalationDelay
        {
            get { return txtEscalationDelay.Text; }
            set { txtEscalationDelay.Text = value; }
        }
        /// <summary>
        /// Gets or sets the escalation delay sec.
        /// </summary>
        /// <value>The escalation delay sec.</value>
        public int EscalationDelaySec
        {
            get { return MessageConfigBaseInfo.ESCALATION_DELAY; }
            set
            {
                // The minimum is stored and shown without conversion. Any other value is stored
                // raw, cut to 16 bits, while the box shows the converted form. The getter
                // therefore returns the stored value, not what the box displays.
                if (value == APMRangeConstants.MIN_ESCALATION_DELAY)
                {
                    EscalationDelay = APMRangeConstants.MIN_ESCALATION_DELAY.ToString();
                    MessageConfigBaseInfo.ESCALATION_DELAY = APMRangeConstants.MIN_ESCALATION_DELAY;
                }
                else
                {
                    // Since this control is displaying escalation delay in minutes, convert seconds to minutes
                    EscalationDelay = CommonFunctions.Realtime.CtlStart2min(2 * (UInt16)value).ToString();
                    // The UInt16 cast keeps the low 16 bits in an unchecked context, so 70000 is
                    // stored as 4464.
                    MessageConfigBaseInfo.ESCALATION_DELAY = (UInt16)value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the escalation repeats.
        /// </summary>
        /// <value>The escalation repeats.</value>
        public string EscalationRepeats
        {
            get { return txtEscalationRepeats.Text; }
            set { txtEscalationRepeats.Text = value; }
        }
        /// <summary>
        /// Gets or sets the escalation repeats count.
        /// </summary>
        /// <value>The escalation repeats count.</value>
        public int EscalationRepeatsCount
        {
            get { return MessageConfigBaseInfo.ESCALATION_REPEATS; }
            set
            {
                // The box shows the full int while the stored value is cut to 16 bits. A value of
                // 70000 is displayed as 70000 but reads back as 4464 through the getter.
                EscalationRepeats = value.ToString();
                MessageConfigBaseInfo.ESCALATION_REPEATS = (UInt16)value;
            }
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
            // As with EscalationType, only 1 checks the box. Setting it from code skips
            // ckLatching_Click, so ALARM_TYPE is not written and ckSendResets is not cleared; both
            // boxes can end up checked this way.
            get { return ckLatching.Checked ? 1 : 0; }
            set { ckLatching.Checked = (value == 1); }
        }

        /// <summary>
        /// Gets or sets the send reset.
        /// </summary>
        /// <value>The send reset.</value>
        public int SendReset
        {
            // Only 1 checks the box. Setting it from code skips ckSendResets_Click, so ALARM_TYPE
            // is not updated and ckLatching is not cleared.
            get { return ckSendResets.Checked ? 1 : 0; }
            set { ckSendResets.Checked = (value == 1); }
        }

        /// <summary>
        /// Gets or sets the three press input enable.
        /// </summary>
        /// <value>The three press input enable.</value>
        public int ThreePressInputEnable
        {
            // Only 1 checks the box; every other value clears it.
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
        // Helper functions
        // ***********************************************************************
        #region Event Handlers

        /// <summary>
        /// Sets up alert type 
        /// </summary>
        /// <param name="alert"></param>
        ///
        /// <param name="id"></param>
        private static void SetupAlertType(ComboBox alert, MessagingRoot.Id id)
        {
            // Begin adding load entries
            alert.BeginUpdate();

            // Add no load entry
            alert.Items.Add(LiteralsTable[MessagingRoot.PhoneNoLoadText]);

            // If this is the pager
            if (id == MessagingRoot.Id.PAGER)
            {
                // Add coded/tone load entries
                alert.Items.Add(LiteralsTable[MessagingRoot.PhoneCodedLoadText].Replace(MessagingRoot.Tag, LiteralsTable[MessagingRoot.PhoneCodedIdText + id]));
            
                // Both pager entries fill MessagingRoot.Tag in a template with an id-specific
                // literal. The literal key is the base key followed by the enum name, for example
                // PhoneToneIdText followed by "PAGER".
                alert.Items.Add(LiteralsTable[MessagingRoot.PhoneToneLoadText].Replace(MessagingRoot.Tag, LiteralsTable[MessagingRoot.PhoneToneIdText + id]));
            }            
            
            // If this is a modem
            if (id == MessagingRoot.Id.MODEM)
            {
                // Moved from GatewayUI...
                AddComboItem(alert, "0028");
                // Modem entries are appended after the no-load entry, and the drop-down lists them
                // in exactly this order. Nothing here clears the list, so a second call on the
                // same list adds every entry again.
                AddComboItem(alert, "0067");
                AddComboItem(alert, "0081");
                AddComboItem(alert, "0082");
                AddComboItem(alert, "0083");
                AddComboItem(alert, "0038");
                AddComboItem(alert, "0084");
                AddComboItem(alert, "0029");
                AddComboItem(alert, "0085");
                AddComboItem(alert, "0013");
                AddComboItem(alert, "0023");
                AddComboItem(alert, "0024");
                AddComboItem(alert, "0034");
                AddComboItem(alert, "0039");
                AddComboItem(alert, "0059");
                AddComboItem(alert, "0058");
                AddComboItem(alert, "0086");
                AddComboItem(alert, "0087");
                AddComboItem(alert, "0014");
                AddComboItem(alert, "0022");
                AddComboItem(alert, "0030");
                AddComboItem(alert, "0033");
                AddComboItem(alert, "0088");
                AddComboItem(alert, "0035");
                AddComboItem(alert, "0036");
                AddComboItem(alert, "0037");
                AddComboItem(alert, "0040");
                AddComboItem(alert, "0041");
                AddComboItem(alert, "0042");
                AddComboItem(alert, "0043");
                AddComboItem(alert, "0044");
                AddComboItem(alert, "0045");
                AddComboItem(alert, "0046");
                AddComboItem(alert, "0047");
                AddComboItem(alert, "0048");
                AddComboItem(alert, "0049");
                AddComboItem(alert, "0050");
                AddComboItem(alert, "0051");
                AddComboItem(alert, "0052");
                AddComboItem(alert, "0053");
                AddComboItem(alert, "0054");
                AddComboItem(alert, "0055");
                AddComboItem(alert, "0056");
                AddComboItem(alert, "0069");
                AddComboItem(alert, "0060");
                AddComboItem(alert, "0061");
                AddComboItem(alert, "0068");
                AddComboItem(alert, "0089");
                AddComboItem(alert, "0090");
                AddComboItem(alert, "0091");
                AddComboItem(alert, "0092");
                AddComboItem(alert, "0070");
                AddComboItem(alert, "0071");
                AddComboItem(alert, "0072");
                AddComboItem(alert, "0078");
                AddComboItem(alert, "0063");
                AddComboItem(alert, "0102");
                AddComboItem(alert, "0118");
                AddComboItem(alert, "0137");
                AddComboItem(alert, "64*");
                AddComboItem(alert, "0092");
                AddComboItem(alert, "0093");
                AddComboItem(alert, "0073");
                AddComboItem(alert, "0074");
                AddComboItem(alert, "0075");
                AddComboItem(alert, "0090");
                AddComboItem(alert, "0091");
                AddComboItem(alert, "0095");
                AddComboItem(alert, "0096");
                AddComboItem(alert, "0097");
                AddComboItem(alert, "0101");
                AddComboItem(alert, "0109");
                AddComboItem(alert, "0110");
                AddComboItem(alert, "0120");
                AddComboItem(alert, "0121");
                AddComboItem(alert, "0125");
                AddComboItem(alert, "0122");
                AddComboItem(alert, "0126");
                AddComboItem(alert, "0130");
                AddComboItem(alert, "0129");
                AddComboItem(alert, "0124");
                AddComboItem(alert, "0127");
                AddComboItem(alert, "0128");
                AddComboItem(alert, "0153");
                AddComboItem(alert, "0154");
                AddComboItem(alert, "0131");
                AddComboItem(alert, "0132");
                AddComboItem(alert, "0133");
                AddComboItem(alert, "0134");
                AddComboItem(alert, "0135");
                AddComboItem(alert, "0136");
                AddComboItem(alert, "0062");
                AddComboItem(alert, "0156");
                AddComboItem(alert, "0144");
                AddComboItem(alert, "0142");
                AddComboItem(alert, "0143");
                AddComboItem(alert, "0080");
                AddComboItem(alert, "0104");
                AddComboItem(alert, "0105");
                AddComboItem(alert, "0106");
                AddComboItem(alert, "0155");
                AddComboItem(alert, "0119");
                AddComboItem(alert, "0145");
                AddComboItem(alert, "0148");
                AddComboItem(alert, "0157");
                AddComboItem(alert, "0160");
                AddComboItem(alert, "0146");
                AddComboItem(alert, "0179");
                AddComboItem(alert, "0180");
                AddComboItem(alert, "0182");
                AddComboItem(alert, "0181");
                AddComboItem(alert, "0106");
                AddComboItem(alert, "0107");
                AddComboItem(alert, "0111");
                AddComboItem(alert, "0112");
                AddComboItem(alert, "0113");
                AddComboItem(alert, "0114");
                AddComboItem(alert, "0115");
                AddComboItem(alert, "0116");
                AddComboItem(alert, "0141");
                AddComboItem(alert, "0165");
                AddComboItem(alert, "0166");
                AddComboItem(alert, "0167");
                AddComboItem(alert, "0192");
                AddComboItem(alert, "0170");
                AddComboItem(alert, "0171");
                AddComboItem(alert, "0172");
                AddComboItem(alert, "0173");
                AddComboItem(alert, "0174");
                AddComboItem(alert, "0175");
                AddComboItem(alert, "0176");
                AddComboItem(alert, "0190");
                AddComboItem(alert, "0193");
                AddComboItem(alert, "0194");
                AddComboItem(alert, "0202");
                AddComboItem(alert, "0209");
                AddComboItem(alert, "0210");
                AddComboItem(alert, "0214");
                AddComboItem(alert, "0194");
                // Modem Support 
                AddComboItem(alert, "0203");
                AddComboItem(alert, "0215");
                AddComboItem(alert, "0216");
                AddComboItem(alert, "0152");
                AddComboItem(alert, "0158");
                AddComboItem(alert, "0159");
                AddComboItem(alert, "0161");
                AddComboItem(alert, "0162");
                AddComboItem(alert, "0163");
                AddComboItem(alert, "0164");
                AddComboItem(alert, "0168");
                AddComboItem(alert, "0169");
                AddComboItem(alert, "0183");
                AddComboItem(alert, "0189");
                AddComboItem(alert, "0186");
                AddComboItem(alert, "0191");
                AddComboItem(alert, "0197");
                AddComboItem(alert, "0147");
                AddComboItem(alert, "0185");
                AddComboItem(alert, "0204");
                AddComboItem(alert, "0221");
                AddComboItem(alert, "0220");
                AddComboItem(alert, "0222");
                AddComboItem(alert, "0227");
                AddComboItem(alert, "0633");
                AddComboItem(alert, "0229");
                AddComboItem(alert, "0231");
                AddComboItem(alert, "0233");
                AddComboItem(alert, "0235");
                AddComboItem(alert, "0236");
                AddComboItem(alert, "0230");
                AddComboItem(alert, "0206");
                AddComboItem(alert, "0198");
                AddComboItem(alert, "0199");
                AddComboItem(alert, "0195");
                AddComboItem(alert, "0200");
                AddComboItem(alert, "0201");
                AddComboItem(alert, "0207");
                AddComboItem(alert, "0208");
                AddComboItem(alert, "0213");
                AddComboItem(alert, "0223");
                AddComboItem(alert, "0224");
                AddComboItem(alert, "0225");
                AddComboItem(alert, "0226");
                AddComboItem(alert, "0244");
                AddComboItem(alert, "4019");
            }

            // Finish adding entries
            alert.EndUpdate();
        }

        /// <summary>
        /// Handles the Load event of the InputOptionPanel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void InputOptionPanel_Load(object sender, EventArgs e)
        {
            int i = 0;

            // The description comes from the alarm point and overwrites any text set earlier
            // through Description.
            lblConfigDescription.Text = CommonFunctions.AlarmPoints.GetDescription(MessageConfigBaseInfo.POINT_ID);
            // ALARM_TYPE is compared for equality, not tested as bits. A value holding both
            // latchBit and sendResetBit, or any other value, leaves both boxes clear. At most one
            // box ends up checked as long as the two constants differ.
            ckLatching.Checked = MessageConfigBaseInfo.ALARM_TYPE == ApplicationConstants.latchBit;
            ckSendResets.Checked = MessageConfigBaseInfo.ALARM_TYPE == ApplicationConstants.sendResetBit;
            
            // Always display third line
            {
                // Copies the MSG_DEST_FAX recipient text into the HID_PAGER_3 box, so both indexes
                // must lie inside ed_Destination.
                ed_Destination[(int)Literal.HID_PAGER_3].Text = Destination;
                ckEscalationType.Checked = EscalationType == 1;
                txtEscalationDelay.Text = EscalationDelay;
                txtEscalationRepeats.Text = EscalationRepeats;

                // Activation Type Combo (populate & set selected index)
            
                // Load the activation types for the MITEVEX
                cbActivationType.Items.Add(LiteralsTable[FieldsRoot.ActiveHighText]);
                // Item order fixes the meaning of InputPin, so new types go at the end to keep
                // stored indexes pointing at the same type. The tone entries are looked up under
                // InputVoltageToneText followed by "1" to "4".
                cbActivationType.Items.Add(LiteralsTable[FieldsRoot.ActiveLowText]);
                cbActivationType.Items.Add(LiteralsTable[FieldsRoot.InputVoltageToneText + "1"]);
                cbActivationType.Items.Add(LiteralsTable[FieldsRoot.InputVoltageToneText + "2"]);
                cbActivationType.Items.Add(LiteralsTable[FieldsRoot.InputVoltageToneText + "3"]);
                cbActivationType.Items.Add(LiteralsTable[FieldsRoot.InputVoltageToneText + "4"]);
            
                // Select the activation type (InputPin corresponds to the ordering above)
                cbActivationType.SelectedIndex = InputPin;
            }
            

            // BEGIN: --- Populates controls with information from MessageConfigBaseInfo and EscalationConfigBaseInfo. ---
            
            // UpdateControls .... Populate comboboxes with appropriate alert types for visible controls
            int j = 0;
            i = 0;
            int n;
            //Fill the stock and escalation alert type controls with appropriate information
            ComboBox[] AlertTypeComboList = cbActivationMessageAlertType;

            // edsteios.Length sets the row count. cbActivationMessageAlertType,
            // cbEscalationMessageAlertType, ed_Destination and esceios each need at least that
            // many elements.
            for (i = j; i < edsteios.Length; ++i)
            {
                // BEGIN: ---------------------------------
                cbActivationMessageAlertType[i].Items.Clear();
                cbEscalationMessageAlertType[i].Items.Clear();
                
                // AlertTypeComboList refers to the same array as cbActivationMessageAlertType, so
                // these four calls fill the activation list of the row.
                SetupAlertType(AlertTypeComboList[i], MessagingRoot.Id.HOST);
                SetupAlertType(AlertTypeComboList[i], MessagingRoot.Id.DISPLAY);
                SetupAlertType(AlertTypeComboList[i], MessagingRoot.Id.PAGER);
                SetupAlertType(AlertTypeComboList[i], MessagingRoot.Id.MODEM);

                // Only the STOCK configuration adds the per-route entries and fills the escalation
                // list. For every other type, the escalation list of the row stays empty after the
                // Clear above.
                switch (ConfigurationType)
                {
                    //Fill the stock comboboxes with appropriate literal text
                    case ACCTYP.STOCK:
                        SetupAlertType(cbActivationMessageAlertType[i], MessagingRoot.Id.HOST);
                        SetupAlertType(cbActivationMessageAlertType[i], MessagingRoot.Id.DISPLAY);
                        SetupAlertType(cbActivationMessageAlertType[i], MessagingRoot.Id.PAGER);
                        SetupAlertType(cbActivationMessageAlertType[i], MessagingRoot.Id.MODEM);
                        // Substring(0, 3) needs at least three characters. An empty or shorter
                        // recipient address throws ArgumentOutOfRangeException, which is not
                        // caught in this handler. A "649" prefix adds the AUDIBLE and SPEECH
                        // entries as well.
                        switch (ed_Destination[i].Text.Substring(0, 3))
                        {
                            case "649":
                                SetupAlertType(cbActivationMessageAlertType[i], MessagingRoot.Id.AUDIBLE);
                                SetupAlertType(cbActivationMessageAlertType[i], MessagingRoot.Id.SPEECH);
                                break;
                            default:
                                break;
                        }

                        SetupAlertType(cbEscalationMessageAlertType[i], MessagingRoot.Id.HOST);
                        SetupAlertType(cbEscalationMessageAlertType[i], MessagingRoot.Id.DISPLAY);
                        SetupAlertType(cbEscalationMessageAlertType[i], MessagingRoot.Id.PAGER);
                        SetupAlertType(cbEscalationMessageAlertType[i], MessagingRoot.Id.MODEM);
                        // The same three-character precondition applies to the escalation address
                        // in esceios.
                        switch (esceios[i].Text.Substring(0, 3))
                        {
                            case "649":
                                SetupAlertType(cbEscalationMessageAlertType[i], MessagingRoot.Id.AUDIBLE);
                                SetupAlertType(cbEscalationMessageAlertType[i], MessagingRoot.Id.SPEECH);
                                break;
                            default:
                                break;
                        } 
                        break;

                    default:
                        break;
                }

                // Set appropriate Alert Type entry for the outputs and escalations
                foreach (ComboBox Selected in cbActivationMessageAlertType)
                {
                    for (n = 0; n < cbActivationMessageAlertType[i].Items.Count; n++)
                    {
                        ComboItem item = (ComboItem) cbActivationMessageAlertType[i].Items[n];

                        // An entry is selected when its text is exactly four characters long and
                        // starts with the first three characters of the recipient address. The
                        // break makes the first such entry win.
                        if
                            (
                            ed_Destination[i].Text.Substring(0, 3) == item.stoID &&
                            (Selected.SelectedItem != null) &&
                            (((ComboItem) (Selected.SelectedItem))).stoID != item.stoID
                            )
                        {
                            continue;
                        }
                        else if
                            (
                            (cbActivationMessageAlertType[i].Items[n].ToString().Substring(0, 3) == ed_Destination[i].Text.Substring(0, 3)) &&
                            (cbActivationMessageAlertType[i].Items[n].ToString().Length == 4)
                            )
                        {
                            cbActivationMessageAlertType[i].SelectedIndex = n;
                            break;
                        }
                    }
                }

                // Set the default if one of the above loops did not find the correct alert type
                if (cbActivationMessageAlertType[i].SelectedItem == null)
                {
                    // Falls back to index 0, the no-load entry that SetupAlertType always adds
                    // first, so every row ends Load with a selection.
                    cbActivationMessageAlertType[i].SelectedIndex = 0;
                }

                // END: -----------------------------------
            }
            // END: --- Populates controls with information from MessageConfigBaseInfo and EscalationConfigBaseInfo. ---
        }

        
        /// <summary>
        /// Handles the Click event of the ckLatching control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ckLatching_Click(object sender, EventArgs e)
        {
            // Click fires after CheckBox has toggled Checked, so this sees the new state.
            // Unchecking leaves ALARM_TYPE as it was. Clearing ckSendResets from code does not
            // raise its Click, so the two handlers do not call each other.
            if (ckLatching.Checked)
            {
                //specify that latching is required
                MessageConfigBaseInfo.ALARM_TYPE = ApplicationConstants.latchBit;
                //the operator cannot choose to have send resets
                ckSendResets.Checked = false;
            }
        }

        /// <summary>
        /// Handles the Click event of the ckSendResets control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ckSendResets_Click(object sender, EventArgs e)
        {
            // Mirror of ckLatching_Click: the two options exclude each other, and unchecking
            // leaves ALARM_TYPE unchanged.
            if (ckSendResets.Checked)
            {
                //specify that send resets is required
                MessageConfigBaseInfo.ALARM_TYPE = ApplicationConstants.sendResetBit;
                //the operator cannot choose to have latching
                ckLatching.Checked = false;
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cbEscalationMessageAlertType1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cbEscalationMessageAlertType1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The reset to index 0 in the else branch raises SelectedIndexChanged again. That pass
            // takes the first branch, because CompareCBText never reports a clash at index 0.
            if (!CompareCBText(cbEscalationMessageAlertType[1], cbActivationMessageAlertType[1]))
            {
                // When there is no clash, the escalation delay and repeats boxes are emptied on
                // the first pass. If row 0 has no items, the loop body never runs and both boxes
                // keep their text.
                for (int i = 0; i < cbEscalationMessageAlertType[0].Items.Count; i++)
                {
                    this.txtEscalationDelay.Text = "";
                    this.txtEscalationRepeats.Text = "";
                    if (cbEscalationMessageAlertType[0].SelectedIndex == 0) break;
                }
            }
            else this.cbEscalationMessageAlertType[1].SelectedIndex = 0;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cbEscalationMessageAlertType2 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cbEscalationMessageAlertType2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!CompareCBText(cbEscalationMessageAlertType[1], cbActivationMessageAlertType[1]))
            {
                for (int i = 0; i < cbEscalationMessageAlertType[0].Items.Count; i++)
                {
                    this.txtEscalationDelay.Text = "";
                    this.txtEscalationRepeats.Text = "";
                    if (cbEscalationMessageAlertType[0].SelectedIndex == 0) break;
                }
            }
            else this.cbEscalationMessageAlertType[1].SelectedIndex = 0;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cbEscalationMessageAlertType3 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cbEscalationMessageAlertType3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!CompareCBText(cbEscalationMessageAlertType[1], cbActivationMessageAlertType[1]))
            {
                for (int i = 0; i < cbEscalationMessageAlertType[0].Items.Count; i++)
                {
                    this.txtEscalationDelay.Text = "";
                    this.txtEscalationRepeats.Text = "";
                    if (cbEscalationMessageAlertType[0].SelectedIndex == 0) break;
                }
            }
            else this.cbEscalationMessageAlertType[1].SelectedIndex = 0;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cbEscalationMessageAlertType4 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cbEscalationMessageAlertType4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!CompareCBText(cbEscalationMessageAlertType[1], cbActivationMessageAlertType[1]))
            {
                for (int i = 0; i < cbEscalationMessageAlertType[0].Items.Count; i++)
                {
                    this.txtEscalationDelay.Text = "";
                    this.txtEscalationRepeats.Text = "";
                    if (cbEscalationMessageAlertType[0].SelectedIndex == 0) break;
                }
            }
            else this.cbEscalationMessageAlertType[1].SelectedIndex = 0;
        }

        /// <summary>
        /// Handles the Click event of the ckEscalationType control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ckEscalationType_Click(object sender, EventArgs e)
        {
            // Disable escalation controls if checkbox unchecked
            lblEscalationTime.Enabled = ckEscalationType.Checked;
            // Only a click updates these. Setting EscalationType or ckEscalationType.Checked from
            // code leaves the Enabled state as it was.
            txtEscalationDelay.Enabled = ckEscalationType.Checked;
            lblEscalationRepeats.Enabled = ckEscalationType.Checked;
            txtEscalationRepeats.Enabled = ckEscalationType.Checked;
        }
        /// <summary>
        /// Handles the SelectedIndexChanged event of the cbEscalationVia_1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cbEscalationVia_1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clashes are checked against both cbEscalationMessageAlertType1 and the second
            // activation row. The reset to 0 re-enters this handler once, and that pass empties
            // the delay and repeats boxes.
            if(!CompareCBText(cbEscalationVia_1, cbEscalationMessageAlertType1) && !CompareCBText(cbEscalationVia_1, cbActivationMessageAlertType[1]))
            {
                for(int i = 0; i < cbEscalationVia_1.Items.Count; i++)
                {
                    this.txtEscalationDelay.Text = "";
                    this.txtEscalationRepeats.Text = "";
                    if(cbEscalationVia_1.SelectedIndex == 0) break;
                }
            }
            else this.cbEscalationVia_1.SelectedIndex = 0;
        }
        /// <summary>
        /// Handles the SelectedIndexChanged event of the cbEscalationVia_2 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cbEscalationVia_2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!CompareCBText(cbEscalationVia_2, cbEscalationMessageAlertType1) && !CompareCBText(cbEscalationVia_2, cbActivationMessageAlertType[1]))
            {
                for (int i = 0; i < cbEscalationVia_2.Items.Count; i++)
                {
                    this.txtEscalationDelay.Text = "";
                    this.txtEscalationRepeats.Text = "";
                    if (cbEscalationVia_2.SelectedIndex == 0) break;
                }
            }
            else this.cbEscalationVia_2.SelectedIndex = 0;
        }
        /// <summary>
        /// Handles the SelectedIndexChanged event of the cbEscalationVia_3 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cbEscalationVia_3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!CompareCBText(cbEscalationVia_3, cbEscalationMessageAlertType1) && !CompareCBText(cbEscalationVia_3, cbActivationMessageAlertType[1]))
            {
                for (int i = 0; i < cbEscalationVia_3.Items.Count; i++)
                {
                    this.txtEscalationDelay.Text = "";
                    this.txtEscalationRepeats.Text = "";
                    if (cbEscalationVia_3.SelectedIndex == 0) break;
                }
            }
            else this.cbEscalationVia_3.SelectedIndex = 0;
        }
        /// <summary>
        /// Handles the SelectedIndexChanged event of the cbEscalationVia_4 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cbEscalationVia_4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!CompareCBText(cbEscalationVia_4, cbEscalationMessageAlertType1) && !CompareCBText(cbEscalationVia_4, cbActivationMessageAlertType[1]))
            {
                for (int i = 0; i < cbEscalationVia_4.Items.Count; i++)
                {
                    this.txtEscalationDelay.Text = "";
                    this.txtEscalationRepeats.Text = "";
                    if (cbEscalationVia_4.SelectedIndex == 0) break;
                }
            }
            else this.cbEscalationVia_4.SelectedIndex = 0;
        }

        /// <summary>
        /// Handles the TextChanged event of the edEscalation1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void edEscalation1_TextChanged(object sender, EventArgs e)
        {
            // An eight-character address switches the route from index 0 to index 1. Any other
            // length switches it back, but only from index 1, so a route the user picked at
            // another index is left alone. Each switch raises
            // cbEscalationVia_1_SelectedIndexChanged.
            if ((esceios[0].Text.Length == 8) && (cbEscalationVia_1.SelectedIndex == 0)) cbEscalationVia_1.SelectedIndex = 1;
            else if ((esceios[0].Text.Length != 8) && (cbEscalationVia_1.SelectedIndex == 1)) cbEscalationVia_1.SelectedIndex = 0;
        }

        /// <summary>
        /// Handles the Validating event of the edEscalation1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void edEscalation1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // When the row has an alert type other than the no-load entry at index 0 and no
                // address, "64" is filled in. Its length is not 8, so edEscalation1_TextChanged
                // moves the route back to index 0 if it was at 1. e.Cancel is never set, so focus
                // always moves on.
                if (cbEscalationMessageAlertType[0].SelectedIndex > 0 && (esceios[0].Text.Length == 0)) esceios[0].Text = "64";
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the edEscalation2 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void edEscalation2_TextChanged(object sender, EventArgs e)
        {
            // Same switching rule as edEscalation1_TextChanged, for the second escalation row and
            // cbEscalationVia_2.
            if ((esceios[1].Text.Length == 8) && (cbEscalationVia_2.SelectedIndex == 0)) cbEscalationVia_2.SelectedIndex = 1;
            else if ((esceios[1].Text.Length != 8) && (cbEscalationVia_2.SelectedIndex == 1)) cbEscalationVia_2.SelectedIndex = 0;
        }

        /// <summary>
        /// Handles the Validating event of the edEscalation2 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void edEscalation2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Same fill rule as edEscalation1_Validating, for the second escalation row.
                if (cbEscalationMessageAlertType[1].SelectedIndex > 0 && (esceios[1].Text.Length == 0)) esceios[1].Text = "64";
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the edEscalation3 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void edEscalation3_TextChanged(object sender, EventArgs e)
        {
            // Same switching rule, for the third escalation row and cbEscalationVia_3.
            if ((esceios[2].Text.Length == 8) && (cbEscalationVia_3.SelectedIndex == 0)) cbEscalationVia_3.SelectedIndex = 1;
            else if ((esceios[2].Text.Length != 8) && (cbEscalationVia_3.SelectedIndex == 1)) cbEscalationVia_3.SelectedIndex = 0;
        }

        /// <summary>
        /// Handles the Validating event of the edEscalation3 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void edEscalation3_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Same fill rule, for the third escalation row.
                if (cbEscalationMessageAlertType[2].SelectedIndex > 0 && (esceios[2].Text.Length == 0)) esceios[2].Text = "64";
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Handles the TextChanged event of the edEscalation4 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void edEscalation4_TextChanged(object sender, EventArgs e)
        {
            // Same switching rule, for the fourth escalation row and cbEscalationVia_4.
            if ((esceios[3].Text.Length == 8) && (cbEscalationVia_4.SelectedIndex == 0)) cbEscalationVia_4.SelectedIndex = 1;
            else if ((esceios[3].Text.Length != 8) && (cbEscalationVia_4.SelectedIndex == 1)) cbEscalationVia_4.SelectedIndex = 0;
        }

        /// <summary>
        /// Handles the Validating event of the edEscalation4 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void edEscalation4_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Same fill rule, for the fourth escalation row.
                if (cbEscalationMessageAlertType[3].SelectedIndex > 0 && (esceios[3].Text.Length == 0)) esceios[3].Text = "64";
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cbActivationMessageAlertType1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cbActivationMessageAlertType1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!CompareCBText(cbActivationMessageAlertType[1], cbEscalationMessageAlertType1))
            {
                for (int i = 0; i < cbActivationMessageAlertType[0].Items.Count; i++)
                {
                    if (cbActivationMessageAlertType[0].SelectedIndex == 0) break;
                }
            }
            else this.cbActivationMessageAlertType[1].SelectedIndex = 0;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cbActivationMessageAlertType2 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cbActivationMessageAlertType2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!CompareCBText(cbActivationMessageAlertType[1], cbEscalationMessageAlertType1))
            {
                for (int i = 0; i < cbActivationMessageAlertType[0].Items.Count; i++)
                {
                    if (cbActivationMessageAlertType[0].SelectedIndex == 0) break;
                }
            }
            else this.cbActivationMessageAlertType[1].SelectedIndex = 0;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cbActivationMessageAlertType3 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cbActivationMessageAlertType3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!CompareCBText(cbActivationMessageAlertType[1], cbEscalationMessageAlertType1))
            {
                for (int i = 0; i < cbActivationMessageAlertType[0].Items.Count; i++)
                {
                    if (cbActivationMessageAlertType[0].SelectedIndex == 0) break;
                }
            }
            else this.cbActivationMessageAlertType[1].SelectedIndex = 0;
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cbActivationMessageAlertType4 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cbActivationMessageAlertType4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!CompareCBText(cbActivationMessageAlertType[1], cbEscalationMessageAlertType1))
            {
                for (int i = 0; i < cbActivationMessageAlertType[0].Items.Count; i++)
                {
                    if (cbActivationMessageAlertType[0].SelectedIndex == 0) break;
                }
            }
            else this.cbActivationMessageAlertType[1].SelectedIndex = 0;
        }

        /// <summary>
        /// Handles the TextChanged event of the txtActivationDelay control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void txtActivationDelay_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Assigning the filtered text inside TextChanged raises TextChanged again. The
                // recursion ends once filtering returns the text unchanged.
                txtActivationDelay.Text = CommonFunctions.Format.FilterNumeric(txtActivationDelay.Text);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Handles the Validating event of the txtActivationDelay control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void txtActivationDelay_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // e.Cancel is never set, so the user can always leave the box. The result only updates
            // the text; nothing is written to MessageConfigBaseInfo here.
            ActivationDelay = GetDelayText(ActivationDelay);
        }

        /// <summary>
        /// Validates Escalation Delay field to ensure a valid number is present
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void txtEscalationDelay_TextChanged(object sender, EventArgs e)
        {
            try
            {
                txtEscalationDelay.Text = CommonFunctions.Format.FilterNumeric(txtEscalationDelay.Text);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Handles the Validating event of the txtEscalationDelay control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void txtEscalationDelay_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Same as the activation delay: only the text changes, and focus always moves on.
            EscalationDelay = GetDelayText(EscalationDelay);
        }

        /// <summary>
        /// Handles the TextChanged event of the edDestination1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void edDestination1_TextChanged(object sender, EventArgs e)
        {
            // An eight-character recipient address moves the route from index 0 to 1, and any
            // other length moves it back from 1 to 0. Routes at other indexes are left as the user
            // set them.
            if ((edsteios[0].Text.Length == 8) && (cbDestinationVia_1.SelectedIndex == 0)) cbDestinationVia_1.SelectedIndex = 1;
            else if ((edsteios[0].Text.Length != 8) && (cbDestinationVia_1.SelectedIndex == 1)) cbDestinationVia_1.SelectedIndex = 0;
        }
        /// <summary>
        /// Handles the TextChanged event of the edDestination2 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void edDestination2_TextChanged(object sender, EventArgs e)
        {
            if ((edsteios[1].Text.Length == 8) && (cbDestinationVia_2.SelectedIndex == 0)) cbDestinationVia_2.SelectedIndex = 1;
            else if ((edsteios[1].Text.Length != 8) && (cbDestinationVia_2.SelectedIndex == 1)) cbDestinationVia_2.SelectedIndex = 0;
        }


        /// <summary>
        /// Handles the TextChanged event of the edDestination3 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void edDestination3_TextChanged(object sender, EventArgs e)
        {
            // Source always returns true, so this test never stops the switch to index 1.
            if ((edsteios[2].Text.Length == 8) && (Source) && (cbDestinationVia_3.SelectedIndex == 0)) cbDestinationVia_3.SelectedIndex = 1;
            else if ((edsteios[2].Text.Length != 8) && (cbDestinationVia_3.SelectedIndex == 1)) cbDestinationVia_3.SelectedIndex = 0;
        }

        /// <summary>
        /// Handles the TextChanged event of the edDestination4 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void edDestination4_TextChanged(object sender, EventArgs e)
        {
            if ((edsteios[3].Text.Length == 8) && (cbDestinationVia_4.SelectedIndex == 0)) cbDestinationVia_4.SelectedIndex = 1;
            else if ((edsteios[3].Text.Length != 8) && (cbDestinationVia_4.SelectedIndex == 1)) cbDestinationVia_4.SelectedIndex = 0;
        }

        /// <summary>
        /// Handles the Validating event of the edDestination1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void edDestination1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // With an alert type past the no-load entry and an empty address, "64" is filled
                // in. That text is not eight characters long, so the route falls back from index 1
                // to 0.
                if (cbActivationMessageAlertType[0].SelectedIndex > 0 && (edsteios[0].Text.Length == 0))
                    edsteios[0].Text = "64";
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Handles the Validating event of the edDestination2 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void edDestination2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (cbActivationMessageAlertType[1].SelectedIndex > 0 && (edsteios[1].Text.Length == 0))
                    edsteios[1].Text = "64";
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Handles the Validating event of the edDestination3 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void edDestination3_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (cbActivationMessageAlertType[2].SelectedIndex > 0 && (edsteios[2].Text.Length == 0)) edsteios[2].Text = "64";
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Handles the Validating event of the edDestination4 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void edDestination4_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (cbActivationMessageAlertType[3].SelectedIndex > 0 && (edsteios[3].Text.Length == 0)) edsteios[3].Text = "64";
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the cbDestinationVia_1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cbDestinationVia_1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A route that selects the same non-zero position as cbActivationMessageAlertType1 or
            // the second escalation row is reset to index 0. That reset re-enters this handler
            // once.
            if((!CompareCBText(cbDestinationVia_1, cbActivationMessageAlertType1)) && (!CompareCBText(cbDestinationVia_1, cbEscalationMessageAlertType[1])))
            {
                for (int i = 0; i < cbDestinationVia_1.Items.Count; i++)
                {
                    if (cbDestinationVia_1.SelectedIndex == 0) break;
                }
            }
            else this.cbDestinationVia_1.SelectedIndex = 0;
        }
        /// <summary>
        /// Handles the SelectedIndexChanged event of the cbDestinationVia_2 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cbDestinationVia_2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((!CompareCBText(cbDestinationVia_2, cbActivationMessageAlertType1)) && (!CompareCBText(cbDestinationVia_2, cbEscalationMessageAlertType[1])))
            {
                for (int i = 0; i < cbDestinationVia_2.Items.Count; i++)
                {
                    if (cbDestinationVia_2.SelectedIndex == 0) break;
                }
            }
            else this.cbDestinationVia_2.SelectedIndex = 0;
        }
        /// <summary>
        /// Handles the SelectedIndexChanged event of the cbDestinationVia_3 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cbDestinationVia_3_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When a change is made to this combobox,
            // the combo controlpanel grid on the NID directions tab should be updated
            //do not save the new value to the actual config immediately in case the user exits form without saving changes
            FormUpdater pFormUpdater = new FormUpdater(
                            FormUpdater.eGUIRelationship.HIGH__SYNCRONOUS_RELATIONSHIP_TO_MODEM
                            , cbDestinationVia_3.Text.Trim());
            // The updater runs before the clash check. When the else branch resets the index to 0,
            // it therefore runs once with the clashing text and again, on re-entry, with the text
            // at index 0.
            pFormUpdater.Updater();

            if ((!CompareCBText(cbDestinationVia_3, cbActivationMessageAlertType1)) && (!CompareCBText(cbDestinationVia_3, cbEscalationMessageAlertType[1])))
            {
                for (int i = 0; i < cbDestinationVia_3.Items.Count; i++)
                {
                    if (cbDestinationVia_3.SelectedIndex == 0) break;
                }
            }
            else this.cbDestinationVia_3.SelectedIndex = 0;
        }
        /// <summary>
        /// Handles the SelectedIndexChanged event of the cbDestinationVia_4 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void cbDestinationVia_4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((!CompareCBText(cbDestinationVia_4, cbActivationMessageAlertType1)) && (!CompareCBText(cbDestinationVia_4, cbEscalationMessageAlertType[1])))
            {
                for (int i = 0; i < cbDestinationVia_4.Items.Count; i++)
                {
                    if (cbDestinationVia_4.SelectedIndex == 0) break;
                }
            }
            else this.cbDestinationVia_4.SelectedIndex = 0;
        }
        /// <summary>
        /// Handles the TextChanged event of the txtMessageDescription control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void txtMessageDescription_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Compares the selected indexes of two combo boxes.
        /// </summary>
        /// <param name="mycombo"></param>
        /// <param name="myothercombo"></param>
        /// <returns></returns>
        private static bool CompareCBText(ComboBox mycombo, ComboBox myothercombo)
        {
            // Compares positions, not texts, so a match means the same entry only when both lists
            // are built in the same order. Index 0, the no-load entry, and -1, nothing selected,
            // never count as a clash.
            int index1 = mycombo.SelectedIndex;
            int index2 = myothercombo.SelectedIndex;
            if (index1 == index2 && index1 > 0 && mycombo.SelectedIndex > 0)
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Get the value for the delay (activation/escalation) as represented from the user.
        /// </summary>
        /// <param name="convertTxt">Value (can be seconds or minutes).</param>
        /// <returns>Returns the value.</returns>
        private static string GetDelayText(string convertTxt)
        {
            // Max value allowed for Activation and Escalation Delay expressed in milliseconds is 65535
            // Need to check to see if converted max value is below 65535
            // Using APMRangeConstants.EVENT_MAX_DELAY to hold maximum value of 32767 rather than type casting to UInt16 resulting in 16383_max possible value
            bool validValue = true;
            int maxValueAccepted = 0; // when 0, it means that maximum value accepted has not been set.
            int enteredValue;
            int.TryParse(convertTxt, out enteredValue);

            // Only the first matching branch runs. A value above PROGRAM_MAX, or outside the
            // 16-bit limits, shows a message but keeps the entered text, and that text still goes
            // through the conversion below. Only a value below PROGRAM_MIN has its text replaced,
            // by the converted EVENT_MIN_DELAY. Unparsable text reaches these tests as 0, because
            // TryParse leaves the out value at 0 when it fails.
            if (enteredValue > PROGRAM_MAX && validValue)
            {
                // if MessageBox on top of APM because -1 was passed into function relenquishes modality of APM Form
                MessageProcess.CallMessageBox(MessageProcess.Key.ENTRY_TOO_BIG_ERROR, APMRangeConstants.EVENT_MAX_DELAY);
            }
            else if (enteredValue < PROGRAM_MIN)
            {
                // always set Min value
                convertTxt = ((int)CommonFunctions.Realtime.CtlStart2min(2 * APMRangeConstants.EVENT_MIN_DELAY)).ToString();
            }
            else if (enteredValue > APMRangeConstants.U_16BIT_SLACK && validValue == true)
            {
                maxValueAccepted = APMRangeConstants.EVENT_MAX_DELAY;
                MessageProcess.CallMessageBox(MessageProcess.Key.ENTRY_TOO_BIG_ERROR, maxValueAccepted);
            }
            else if (enteredValue < APMRangeConstants.U_16BIT_MIN && validValue == true)
            {
                maxValueAccepted = APMRangeConstants.EVENT_MAX_DELAY;
                MessageProcess.CallMessageBox(MessageProcess.Key.ENTRY_TOO_BIG_ERROR, APMRangeConstants.EVENT_MIN_DELAY);
            }

            // Convert regardless to show user what the KLD will see minutes converted to miliseconds
            try
            {
                // 2 * UInt16 is computed in int, so even 65535 gives 131070 without overflow, and
                // only UInt16.Parse can throw here. It throws OverflowException for text outside 0
                // to 65535, such as "70000" or "-1". It throws FormatException for text that is
                // empty or not a plain integer. A converted result at or above U_16BIT_SLACK is
                // shown as EVENT_MAX_DELAY instead.
                int convertedVal = (int)(CommonFunctions.Realtime.CtlStart2min(2 * UInt16.Parse(convertTxt)));
                
                // check to make sure converted value is within range then display
                if (convertedVal < APMRangeConstants.U_16BIT_SLACK)
                    convertTxt = convertedVal.ToString();
                else
                    convertTxt = APMRangeConstants.EVENT_MAX_DELAY.ToString();
            }
            catch (System.OverflowException)
            {
                // The text that failed to parse is replaced by the maximum, so the box shows
                // EVENT_MAX_DELAY rather than the out-of-range entry.
                convertTxt = APMRangeConstants.EVENT_MAX_DELAY.ToString();
                MessageProcess.CallMessageBox(MessageProcess.Key.ENTRY_TOO_BIG_ERROR, APMRangeConstants.EVENT_MAX_DELAY);
            }
            catch (System.FormatException)
            {
            }
            finally
            {
                // The finally block also runs after the swallowed FormatException. Empty input
                // therefore comes back as EVENT_MIN_DELAY in raw form, without the conversion the
                // other paths apply. Non-empty unparsable text, such as a single space, is
                // returned unchanged.
                if (convertTxt.Length == 0)
                    convertTxt = APMRangeConstants.EVENT_MIN_DELAY.ToString();
            }

            // The returned text replaces the box contents, so a later Validating pass on the same
            // box feeds the already converted value through the conversion again.
            return (string)convertTxt;
        }

        /// <summary>
        /// Validates the escalation repeats_ validating.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        private void txtEscalationRepeats_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Any non-empty value shows the message with ESCALATION_MIN_REPEAT. The text is not
            // parsed, changed or stored, and e.Cancel stays false.
            if (txtEscalationRepeats.Text.Length > 0)
            {
                // if MessageBox on top of APM because -1 was passed into function relenquishes modality of APM Form
                MessageProcess.CallMessageBox(MessageProcess.Key.ESCALATION_REPEAT_CHANGED, APMRangeConstants.ESCALATION_MIN_REPEAT);
            }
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
            // GetString returns null for a missing key, which the string properties accept.
            // GetObject also returns null, and unboxing null into AnchorStyles, bool or int
            // throws. Every value-type key must therefore exist in the resources under this
            // resource key.
            label.AccessibleDescription = resources.GetString(resourceKey + ".AccessibleDescription");
            label.AccessibleName = resources.GetString(resourceKey + ".AccessibleName");
            label.Anchor = (AnchorStyles)resources.GetObject(resourceKey + ".Anchor");
            label.AutoSize = (bool)resources.GetObject(resourceKey + ".AutoSize");
            // The flags only switch BackColor and FlatStyle on. With false, the label keeps its
            // default, since neither value is read from the resources.
            if (transparent)
                label.BackColor = System.Drawing.Color.Transparent;
            label.Dock = (DockStyle)resources.GetObject(resourceKey + ".Dock");
            label.Enabled = (bool)resources.GetObject(resourceKey + ".Enabled");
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
            // The control's Name is the caller's key, not resourceKey. For example,
            // lblEscalationRepeats gets keyEscalationRepeats.
            label.Name = name;
            label.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject(resourceKey + ".RightToLeft");
            label.Size = (System.Drawing.Size)resources.GetObject(resourceKey + ".Size");
            label.TabIndex = (int)resources.GetObject(resourceKey + ".TabIndex");
            // A null tag leaves any existing Tag in place.
            if (tag != null)
                label.Tag = tag;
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
            // DropDownList is forced whatever the resources say, so the user can only pick listed
            // entries and Text follows the selection.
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
            if (tag != null)
                combo.Tag = tag;
            combo.Text = resources.GetString(resourceKey + ".Text");
            toolTip.SetToolTip(combo, resources.GetString(resourceKey + ".ToolTip"));
            combo.Visible = (bool)resources.GetObject(resourceKey + ".Visible");
            // The handler is attached last, so the property assignments above cannot run it during
            // InitializeComponent.
            combo.SelectedIndexChanged += selectedIndexChanged;
        }

        /// <summary>
        /// Applies the localized settings of a text box.
        /// </summary>
        private void ApplyTextBoxResources(System.Resources.ResourceManager resources, TextBox box, string resourceKey, string name, object tag)
        {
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
            box.PasswordChar = (char)resources.GetObject(resourceKey + ".PasswordChar");
            box.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject(resourceKey + ".RightToLeft");
            box.ScrollBars = (ScrollBars)resources.GetObject(resourceKey + ".ScrollBars");
            box.Size = (System.Drawing.Size)resources.GetObject(resourceKey + ".Size");
            box.TabIndex = (int)resources.GetObject(resourceKey + ".TabIndex");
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
            // Attached last for the same reason. The event is Click, not CheckedChanged, so
            // Checked changes made from code never reach the handler.
            box.Click += click;
        }

        /// <summary>
        /// Applies the localized settings of a group box and adds its child controls.
        /// </summary>
        private void ApplyGroupBoxResources(System.Resources.ResourceManager resources, GroupBox group, string resourceKey, string name, object tag, Control[] children)
        {
            group.AccessibleDescription = resources.GetString(resourceKey + ".AccessibleDescription");
            group.AccessibleName = resources.GetString(resourceKey + ".AccessibleName");
            group.Anchor = (AnchorStyles)resources.GetObject(resourceKey + ".Anchor");
            // The group background is always transparent; no resource key is read for it.
            group.BackColor = System.Drawing.Color.Transparent;
            group.BackgroundImage = (System.Drawing.Image)resources.GetObject(resourceKey + ".BackgroundImage");
            // Children are added in array order, and the first one added sits front-most in the
            // z-order.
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
            // Name comes from the caller, so a group can carry a label key: groupBoxEscalation is
            // named "lblEscalation" and groupBoxRecipients "lblRecipient". Any lookup by Name must
            // use those strings.
            group.Name = name;
            group.RightToLeft = (System.Windows.Forms.RightToLeft)resources.GetObject(resourceKey + ".RightToLeft");
            group.Size = (System.Drawing.Size)resources.GetObject(resourceKey + ".Size");
            group.TabIndex = (int)resources.GetObject(resourceKey + ".TabIndex");
            // The group itself takes no focus; its children keep their own tab settings.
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
