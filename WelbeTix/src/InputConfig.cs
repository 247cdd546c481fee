/*
 * Holds the settings of each input: enable flag, description strings, message and activation
 * types, delays, escalation options and four destination and four escalation addresses. Settings
 * move between a prefixed key/value ListDictionary, an MITEVEXConfig, and callers that edit them
 * through licence-gated setters. InputConfigCollection owns sixteen InputConfig instances, and its
 * LicensedInputs setter decides which of them accept edits. localise must fill the message fields
 * from a string table before validate is used, because validate builds its error text from those
 * fields. validate checks the combination of options and collects messages, which
 * getValidationErrors then copies out.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Specialized;
using TalnoVan;

namespace WelbeTix
{
    public class InputConfig
    {
        /// <summary>
        /// Size of every per-address array. All address loops here, saving and loading included,
        /// run from 0 to this count, so changing it also changes the set of keys saveData writes.
        /// </summary>
        const int NUM_ADDRESSES = 4;

        //message types
        private const int messageTypeAlphanumeric = 0;
        private const int messageTypeNumeric = 1;
        private const int messageTypeToneOnly = 2;

        ///Activation Type
        public const int activationTypeNO = 0; //normally open
        public const int activationTypeNC = 1; //normally closed
        /// <summary>
        /// Only this value is tested by the shown code: isStateChange treats it as the state-change
        /// mode that most validation rules conflict with.
        /// </summary>
        public const int activationTypeToggle = 2;

        ///Strings

        private const string keyValidationInput = "ValidationInput";
        /// <summary>
        /// Each key/default pair below is used twice: localiseDefault registers the default under
        /// the key, and localise reads the key back and falls back to the default when the table
        /// lacks it.
        /// </summary>
        private const string defaultValidationInput
            = "Input";

        private const string keyValidationLatchAndReset = "ValidationLatchAndReset";
        private const string defaultValidationLatchAndReset
            = "Latching defined but latch reset also defined";

        private const string keyValidationLatchAndPulse = "ValidationLatchAndPulse";
        private const string defaultValidationLatchAndPulse
            = "Latching defined but Pulsing also defined";

        private const string keyValidationLatchAndDisable = "ValidationLatchAndDisable";
        private const string defaultValidationLatchAndDisable
            = "Latching defined but Disable also defined";

        private const string keyValidationToggleAndSendReset = "ValidationToggleAndSendReset";
        private const string defaultValidationToggleAndSendReset
            = "Input defined as State Change but Send Reset also defined";

        private const string keyValidationToggleAndLatching = "ValidationToggleAndLatching";
        private const string defaultValidationToggleAndLatching
            = "Input defined as State Change but Latching also defined";

        private const string keyValidationToggleAndPulsing = "ValidationToggleAndPulsing";
        private const string defaultValidationToggleAndPulsing
            = "Input defined as State Change but Pulsing also defined";

        private const string keyValidationToggleAndEscalate = "ValidationToggleAndEscalate";
        private const string defaultValidationToggleAndEscalate
            = "Input defined as State Change but also defined as Escalating";

        private const string keyValidationResetLatchAndDisable = "ValidationResetLatchAndDisable";
        private const string defaultValidationResetLatchAndDisable
            = "Input defined as Latch Reset but Disable Messaging also defined";

        private const string keyValidationDisableAndToggle = "ValidationDisableAndToggle";
        private const string defaultValidationDisableAndToggle
            = "Input defined as Disable Messaging but State Change also defined";

        private const string keyValidationNoDestinationAddresses = "ValidationNoDestinationAddresses";
        private const string defaultValidationNoDestinationAddresses
            = "No destination address supplied";

        private const string keyValidationNoEscalationAddresses = "ValidationNoEscalationAddresses";
        private const string defaultValidationNoEscalationAddresses
            = "No escalation address supplied";

        //Key names used when writing to file
        private const string inputEnabled = "Enabled";
        /// <summary>
        /// The description key is suffixed with the entry index, so prefix P gives P +
        /// Description0, P + Description1 and so on, one per entry of the encoded description.
        /// </summary>
        private const string inputDescription = "Description";
        private const string inputMessageType = "MessageType";
        /// <summary>
        /// The alert-type keys are also suffixed with the address index, with no separator, e.g.
        /// ActivationMessageAlertType2 for the third address slot.
        /// </summary>
        private const string inputActivationMessageAlertType = "ActivationMessageAlertType";
        private const string inputEscalationMessageAlertType = "EscalationMessageAlertType";
        private const string inputActivationType = "ActivationType";
        private const string inputActivationDelay = "ActivationDelay";
        private const string inputEscalationDelay = "EscalationDelay";
        private const string inputEscalationRepeats = "EscalationRepeats";
        private const string inputEscalationType = "EscalationType";
        private const string inputSendResets = "SendResets";
        private const string inputThreePressInputEnable = "ThreePressInputEnable";
        private const string inputLatching = "Latching";
        private const string inputLatchResetAll = "LatchResetAll";
        private const string inputDisableMessaging = "DisableMessaging";
        /// <summary>
        /// Names ending in an underscore get the address index 0..3 appended, so with prefix P the
        /// first destination is stored under P + DestinationAddress_0.
        /// </summary>
        private const string inputDestinationAddress = "DestinationAddress_";
        private const string inputDestViaPocsag = "DestViaPocsag_";
        private const string inputEscalationAddress = "EscalationAddress_";
        private const string inputEscViaPocsag = "EscViaPocsag_";


        /// <summary>
        /// These fields stay null until localise runs. validate concatenates them into its error
        /// lines, so on an unlocalised instance the lines carry only the input number and no text.
        /// </summary>
        private string ValidationInput;
        private string ValidationLatchAndReset;
        private string ValidationLatchAndPulse;
        private string ValidationLatchAndDisable;
        private string ValidationToggleAndSendReset;
        private string ValidationToggleAndLatching;
        private string ValidationToggleAndPulsing;
        private string ValidationToggleAndEscalate;
        private string ValidationResetLatchAndDisable;
        private string ValidationDisableAndToggle;
        private string ValidationNoDestinationAddresses;
        private string ValidationNoEscalationAddresses;

        //is this input licensed?
        private bool licensed = false;

        //is this input enabled?
        private bool enabled = false;

        //Message strings
        private MITEVEXEncodedString description = new MITEVEXEncodedString();

        //Message Type
        //Pager output protocol
        private int messageType = messageTypeAlphanumeric;

        //Input activation type
        private int activationType = activationTypeNO;

        //Activation delay in centiseconds
        private int activationDelay = 0;

        //Number type for each published address
        private int[] activationMessageAlertType = new int[NUM_ADDRESSES];
        /// <summary>
        /// Indexed like the address arrays: the same index ties an address to its alert type and
        /// its Pocsag flag.
        /// </summary>
        private int[] escalationMessageAlertType = new int[NUM_ADDRESSES];

        //Destination addresses
        private string[] destinationAddress = new string[NUM_ADDRESSES];

        //Pocsag instead of FLEX (for EU)
        private bool[] destViaPocsag = new bool[NUM_ADDRESSES];

        //Other pagers to optionally escalate to
        private string[] escalationAddress = new string[NUM_ADDRESSES];

        //Pocsag instead of FLEX (for EU)
        private bool[] escViaPocsag = new bool[NUM_ADDRESSES];

        //Escalate? delay in centiseconds
        private int escalationDelay = 0;

        //No of repeats for each escalation event
        private int escalationRepeats = 0;

        //escalate to just published or all?
        private bool escalationType = false;

        //On an input being triggered, send resets to all outputs, that are not on?
        private bool sendResets = false;

        //Three press input enable was input enable
        //Interpretation
        //single == Single Press
        //double == Multiple Press (may require press to send to different address)
        //triple == Held Message
        private bool threePressInputEnable = false;

	//Send Set triggered till reset or new input change
	private bool latching = false;

	//Send reset msg in published addresses (and associated output addresses) is published
	private bool latchResetAll = false;

	//Disable messaging of this input
	private bool disableMessaging = false;

        //Validation errors
        private StringCollection validationErrors = new StringCollection();

 
        //CONSTRUCTORS

        public InputConfig()
        {
            // Resetting here overrides the field initializers, so a new instance starts with
            // escalationRepeats at 1 and every Pocsag flag true, not the declared 0 and false.
            clearData();
        }

        //Member Functions

        public void clearData()
        {
            // This also drops the licence flag. After clearData the gated setters ignore writes
            // until Licensed is set again, e.g. by InputConfigCollection.LicensedInputs.
            licensed = false;
            enabled = false;
            description[0] = "";
            description[1] = "";
            messageType = messageTypeAlphanumeric;
            activationType = activationTypeNO;
            activationDelay = 0;
            escalationDelay = 0;
            escalationRepeats = 1;
            escalationType = false;
	    sendResets = false;
            threePressInputEnable = false;
	    latching = false;
	    latchResetAll = false;
	    disableMessaging = false;

            for (int i = 0; i < NUM_ADDRESSES; i++)
            {
                activationMessageAlertType[i] = 0;
                escalationMessageAlertType[i] = 0;
                destinationAddress[i] = "";
                destViaPocsag[i] = true;
                escalationAddress[i] = "";
                escViaPocsag[i] = true;
            }
        }


        /// <summary>
        /// Returns true only when '#' is the first character. "# x" counts as a comment but "x # y"
        /// does not, and an empty string gives IndexOf -1 and so false.
        /// </summary>
        private bool commentLine(string s)
        {
            //Find the location of an eventual comment char
            int commentIndex = s.IndexOf('#');

            //comments allowed only from the first column
            if (commentIndex == 0)
            {
                return (true);
            };

            return (false);
        }

        /// <summary>
        /// Returns the value stored under key, cast to string, or defaultValue when the key is
        /// absent. A present key whose value is not a string throws InvalidCastException.
        /// </summary>
        private string stringsGetEntry(System.Collections.Hashtable ht, string key, string defaultValue)
        {
            string value = defaultValue;
            if (ht.ContainsKey(key))
            {
                value = (string)ht[key];
            }
            return value;
        }

        /// <summary>
        /// Adds every validation key with its English default, so a caller can build a complete
        /// table. Hashtable.Add throws ArgumentException if a key is already present, so call it
        /// once per table.
        /// </summary>
        public void localiseDefault(System.Collections.Hashtable ht)
        {
            ht.Add(keyValidationInput, defaultValidationInput);
            ht.Add(keyValidationLatchAndReset, defaultValidationLatchAndReset);
            ht.Add(keyValidationLatchAndPulse, defaultValidationLatchAndPulse);
            ht.Add(keyValidationLatchAndDisable, defaultValidationLatchAndDisable);
            ht.Add(keyValidationToggleAndSendReset, defaultValidationToggleAndSendReset);
            ht.Add(keyValidationToggleAndLatching, defaultValidationToggleAndLatching);
            ht.Add(keyValidationToggleAndPulsing, defaultValidationToggleAndPulsing);
            ht.Add(keyValidationToggleAndEscalate, defaultValidationToggleAndEscalate);
            ht.Add(keyValidationResetLatchAndDisable, defaultValidationResetLatchAndDisable);
            ht.Add(keyValidationDisableAndToggle, defaultValidationDisableAndToggle);
            ht.Add(keyValidationNoDestinationAddresses, defaultValidationNoDestinationAddresses);
            ht.Add(keyValidationNoEscalationAddresses, defaultValidationNoEscalationAddresses);
        }

        /// <summary>
        /// Copies each validation message from ht into its field, using the default for any missing
        /// key. It must run before validate so that error lines carry text.
        /// </summary>
        public void localise(System.Collections.Hashtable ht)
        {
            ValidationInput = stringsGetEntry(ht, keyValidationInput, defaultValidationInput);
            ValidationLatchAndReset = stringsGetEntry(ht, keyValidationLatchAndReset, defaultValidationLatchAndReset);
            ValidationLatchAndPulse = stringsGetEntry(ht, keyValidationLatchAndPulse, defaultValidationLatchAndPulse);
            ValidationLatchAndDisable = stringsGetEntry(ht, keyValidationLatchAndDisable, defaultValidationLatchAndDisable);
            ValidationToggleAndSendReset = stringsGetEntry(ht, keyValidationToggleAndSendReset, defaultValidationToggleAndSendReset);
            ValidationToggleAndLatching = stringsGetEntry(ht, keyValidationToggleAndLatching, defaultValidationToggleAndLatching);
            ValidationToggleAndPulsing = stringsGetEntry(ht, keyValidationToggleAndPulsing, defaultValidationToggleAndPulsing);
            ValidationToggleAndEscalate = stringsGetEntry(ht, keyValidationToggleAndEscalate, defaultValidationToggleAndEscalate);
            ValidationResetLatchAndDisable = stringsGetEntry(ht, keyValidationResetLatchAndDisable, defaultValidationResetLatchAndDisable);
            ValidationDisableAndToggle = stringsGetEntry(ht, keyValidationDisableAndToggle, defaultValidationDisableAndToggle);
            ValidationNoDestinationAddresses = stringsGetEntry(ht, keyValidationNoDestinationAddresses, defaultValidationNoDestinationAddresses);
            ValidationNoEscalationAddresses = stringsGetEntry(ht, keyValidationNoEscalationAddresses, defaultValidationNoEscalationAddresses);
        }

        /// <summary>
        /// True only when activationType equals activationTypeToggle. Normally open, normally
        /// closed and any other stored number count as not state change.
        /// </summary>
        private bool isStateChange()
        {
            if (activationType == activationTypeToggle) return true;
            else return false;
        }

        /// <summary>
        /// Called by validate only when Latching is set. One combined test decides failure, then
        /// each conflicting option adds its own line. A latching toggle input with three-press
        /// enabled gets two lines, LatchAndPulse then ToggleAndLatching.
        /// </summary>
        private bool checkLatchingInput(string prefix)
        {
            bool retval = true;

            //Ensure there are no conflicting options selected
            if (isStateChange() || ThreePressInputEnable || LatchResetAll || disableMessaging)
            {
                retval = false;

                //pulsing
                if (ThreePressInputEnable) validationErrors.Add(prefix + ValidationLatchAndPulse);

                //Latch reset All
                if (LatchResetAll) validationErrors.Add(prefix + ValidationLatchAndReset);

                //'Disable Messaging=Yes'
                if (disableMessaging) validationErrors.Add(prefix + ValidationLatchAndDisable);

                //ON IF OFF && OFF IF ON != NO DELAY - Toggle active
                if (isStateChange()) validationErrors.Add(prefix + ValidationToggleAndLatching);
            }

            return retval;
        }

        /// <summary>
        /// Called only when LatchResetAll is set. It fails with one message when disable messaging
        /// is also on.
        /// </summary>
        private bool checkResetLatchInput(string prefix)
        {
            bool retval = true;

            //Latch reset msg and Disable Messaging are incompatible
            if (disableMessaging)
            {
                retval = false;
                validationErrors.Add(prefix + ValidationResetLatchAndDisable);
            }

            return retval;
        }

        /// <summary>
        /// Called only when DisableMessaging is set. State-change activation is the one conflict it
        /// reports.
        /// </summary>
        private bool checkDisableMessagingInput(string prefix)
        {
            bool retval = true;

            if (isStateChange())
            {
                retval = false;
                validationErrors.Add(prefix + ValidationDisableAndToggle);
            }

            return retval;
        }

        /// <summary>
        /// Called only when ThreePressInputEnable is set. A latching toggle input with three-press
        /// gets ToggleAndLatching from checkLatchingInput and also ToggleAndPulsing from here.
        /// </summary>
        private bool checkThreePressInput(string prefix)
        {
            bool retval = true;

            if (isStateChange())
            {
                validationErrors.Add(prefix + ValidationToggleAndPulsing);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Called only when SendResets is set. It rejects resets on state-change inputs.
        /// </summary>
        private bool checkSendResetsInput(string prefix)
        {
            bool retval = true;

            if (isStateChange())
            {
                validationErrors.Add(prefix + ValidationToggleAndSendReset);
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// An input counts as escalating only when both delay and repeats are positive. Delay 300
        /// with repeats 1 escalates; delay 300 with repeats 0, or delay 0 with repeats 5, does not.
        /// It adds no message itself, so validate decides what to report.
        /// </summary>
        private bool checkEscalating()
        {
            bool retval = true;

            //Escalate delay and repeats must be non-zero
            if (this.escalationDelay <= 0 ||
                this.escalationRepeats <= 0)
                retval = false;

            return retval;
        }

        /// <summary>
        /// Stops at the first slot holding at least one character, so even a single-space address
        /// counts as supplied. Every slot must be non-null because Length is read directly.
        /// </summary>
        private bool checkDestinationAddress()
        {
            bool retval = false;

            //At least one address must be supplied
            for (int i = 0; i < destinationAddress.Length; i++)
            {
                if (destinationAddress[i].Length > 0)
                {
                    retval = true;
                    break;
                }
            }

            return retval;
        }

        /// <summary>
        /// Runs the same scan as checkDestinationAddress, over escalationAddress. validate consults
        /// it only for escalating inputs.
        /// </summary>
        private bool checkEscalationAddress()
        {
            bool retval = false;

            //At least one address must be supplied
            for (int i = 0; i < escalationAddress.Length; i++)
            {
                if (escalationAddress[i].Length > 0)
                {
                    retval = true;
                    break;
                }
            }

            return retval;
        }

        /// <summary>
        /// Clears earlier errors, then runs every check on an enabled input without stopping at the
        /// first failure, so all conflicts are listed in one pass. A disabled input returns true
        /// with an empty list. inputNum is zero-based: with ValidationInput "Input" and inputNum 0,
        /// every line starts "Input 1: ".
        /// </summary>
        public bool validate(int inputNum)
        {
            bool retval = true;
            validationErrors.Clear();

            if (this.Enabled)
            {
                string prefix = ValidationInput + " " + (inputNum + 1).ToString() + ": ";

                // The && short-circuits, so each helper runs only when its option is on. The
                // helpers add their messages as a side effect.
                if (this.Latching && !checkLatchingInput(prefix))
                    retval = false;

                if (this.LatchResetAll && !checkResetLatchInput(prefix))
                    retval = false;

                if (this.DisableMessaging && !checkDisableMessagingInput(prefix))
                    retval = false;

                if (this.ThreePressInputEnable && !checkThreePressInput(prefix))
                    retval = false;

                if (this.SendResets && !checkSendResetsInput(prefix))
                    retval = false;

                // Escalation settings on a state-change input are rejected here. The message is
                // added inline because checkEscalating only reports the delay and repeat test.
                if (isStateChange() && checkEscalating())
                {
                    retval = false;
                    validationErrors.Add(prefix + ValidationToggleAndEscalate);
                }

                // Every enabled input needs at least one destination, whatever its other options.
                if (!checkDestinationAddress())
                {
                    retval = false;
                    validationErrors.Add(prefix + ValidationNoDestinationAddresses);
                }

                // Escalation addresses are demanded only when delay and repeats together make the
                // input escalating.
                if (checkEscalating() && !checkEscalationAddress())
                {
                    retval = false;
                    validationErrors.Add(prefix + ValidationNoEscalationAddresses);
                }

            }

            return retval;
        }

        /// <summary>
        /// Returns a new array holding the messages from the last validate call, so the caller can
        /// keep it while a later validate clears the collection. It is empty before any validate
        /// and after a disabled or passing input.
        /// </summary>
        public string[] getValidationErrors()
        {
            string[] retVal = new string[validationErrors.Count];
            validationErrors.CopyTo(retVal, 0);
            return retVal;
        }

        /// <summary>
        /// Returns the stored value when the key exists, otherwise the given default. loadData
        /// passes the current field as default, so keys missing from the list leave fields
        /// unchanged.
        /// </summary>
        private string loadStringEntry(ListDictionary list, string key, string defaultValue)
        {
            string retval = defaultValue;
            if (list.Contains(key))
                retval = (string)list[key];
            return retval;
        }

        /// <summary>
        /// Goes through a string so both boxed ints from saveData and numeric strings parse.
        /// Non-numeric text throws FormatException, and a null value becomes an empty string, which
        /// also throws.
        /// </summary>
        private int loadIntEntry(ListDictionary list, string key, int defaultValue)
        {
            int retval = defaultValue;
            if (list.Contains(key))
                retval = int.Parse(Convert.ToString(list[key]));
            return retval;
        }

        /// <summary>
        /// bool.Parse accepts "True" or "False" in any case, which matches how Convert.ToString
        /// formats the booleans saveData stores; other text throws FormatException.
        /// </summary>
        private bool loadBoolEntry(ListDictionary list, string key, bool defaultValue)
        {
            bool retval = defaultValue;
            if (list.Contains(key))
                retval = bool.Parse(Convert.ToString(list[key]));
            return retval;
        }

        /// <summary>
        /// Builds each key as prefix plus a name, with an index suffix for description entries and
        /// address slots. It writes fields directly, so the Licensed gate of the setters does not
        /// apply and licensed itself is left unchanged. Missing keys keep current values, so call
        /// clearData first to get defaults instead of leftovers.
        /// </summary>
        public void loadData(ListDictionary list, string prefix)
        {
            string key = prefix + inputEnabled;
            enabled = loadBoolEntry(list, key, enabled);

            for (int i = 0; i < description.strings.Length; i++)
            {
                key = prefix + inputDescription + i.ToString();
                description[i] = loadStringEntry(list, key, description[i]);
            }

            key = prefix + inputMessageType;
            messageType = loadIntEntry(list, key, messageType);

            key = prefix + inputActivationType;
            activationType = loadIntEntry(list, key, activationType);

            key = prefix + inputActivationDelay;
            activationDelay = loadIntEntry(list, key, activationDelay);

            key = prefix + inputEscalationDelay;
            escalationDelay = loadIntEntry(list, key, escalationDelay);

            key = prefix + inputEscalationRepeats;
            escalationRepeats = loadIntEntry(list, key, escalationRepeats);

            key = prefix + inputEscalationType;
            escalationType = loadBoolEntry(list, key, escalationType);

            key = prefix + inputSendResets;
            sendResets = loadBoolEntry(list, key, sendResets);

            key = prefix + inputThreePressInputEnable;
            threePressInputEnable = loadBoolEntry(list, key, threePressInputEnable);

            key = prefix + inputLatching;
            latching = loadBoolEntry(list, key, latching);

            key = prefix + inputLatchResetAll;
            latchResetAll = loadBoolEntry(list, key, latchResetAll);

            key = prefix + inputDisableMessaging;
            disableMessaging = loadBoolEntry(list, key, disableMessaging);

            for (int i = 0; i < NUM_ADDRESSES; i++)
            {
                string sIdx = i.ToString();

                key = prefix + inputActivationMessageAlertType + sIdx;
                activationMessageAlertType[i] = loadIntEntry(list, key, activationMessageAlertType[i]);

                key = prefix + inputEscalationMessageAlertType + sIdx;
                escalationMessageAlertType[i] = loadIntEntry(list, key, escalationMessageAlertType[i]);

                key = prefix + inputDestinationAddress + sIdx;
                destinationAddress[i] = loadStringEntry(list, key, destinationAddress[i]);

                key = prefix + inputDestViaPocsag + sIdx;
                destViaPocsag[i] = loadBoolEntry(list, key, destViaPocsag[i]);

                key = prefix + inputEscalationAddress + sIdx;
                escalationAddress[i] = loadStringEntry(list, key, escalationAddress[i]);

                key = prefix + inputEscViaPocsag + sIdx;
                escViaPocsag[i] = loadBoolEntry(list, key, escViaPocsag[i]);
            }
        }


        /// <summary>
        /// Fills every field from the config for this input number, address slot by address slot.
        /// Like the list version, it bypasses the Licensed gate and does not touch licensed.
        /// </summary>
        public void loadData(int inputNum, MITEVEXConfig config)
        {
            enabled = config.getInputEnabled(inputNum);

            for (int i = 0; i < description.strings.Length; i++)
            {
                description[i] = config.getInputMessage(inputNum, i);
            }

            messageType = config.getInputMessageType(inputNum);

            activationType = config.getInputActivationType(inputNum);
            activationDelay = config.getInputActivationDelay(inputNum);
            escalationDelay = config.getInputEscalationDelay(inputNum);
            escalationRepeats = config.getInputEscalationRepeats(inputNum);
            escalationType = config.getInputEscalationType(inputNum);
            sendResets = config.getInputSendResets(inputNum);
            threePressInputEnable = config.getInputThreePressInputEnable(inputNum);
            latching = config.getInputLatching(inputNum);
            latchResetAll = config.getInputLatchResetAll(inputNum);
            disableMessaging = config.getInputDisableMessaging(inputNum);

            for (int i = 0; i < NUM_ADDRESSES; i++)
            {
                activationMessageAlertType[i] = config.getInputActivationMessageAlertType(inputNum, i);
                escalationMessageAlertType[i] = config.getInputEscalationMessageAlertType(inputNum, i);
                destinationAddress[i] = config.getInputDestinationAddress(inputNum, i);
                destViaPocsag[i] = config.getInputDestinationViaPocsag(inputNum, i);
                escalationAddress[i] = config.getInputEscalationAddress(inputNum, i);
                escViaPocsag[i] = config.getInputEscalationViaPocsag(inputNum, i);
            }
        }


        /// <summary>
        /// Writes the same keys that the list overload of loadData reads, storing ints and bools
        /// boxed. ListDictionary.Add throws ArgumentException on a duplicate key, so each input
        /// needs its own prefix, and saving the same input twice into one list fails.
        /// </summary>
        public void saveData(ListDictionary list, string prefix)
        {
            list.Add(prefix + inputEnabled, enabled);
           
            for (int i = 0; i < description.strings.Length; i++)
            {
                list.Add(prefix + inputDescription + i.ToString(), description[i]);
            }

            list.Add(prefix + inputMessageType, this.messageType);

            list.Add(prefix + inputActivationType, this.activationType);
            list.Add(prefix + inputActivationDelay, this.activationDelay);
            list.Add(prefix + inputEscalationDelay, this.escalationDelay);
            list.Add(prefix + inputEscalationRepeats, this.escalationRepeats);
            list.Add(prefix + inputEscalationType, this.escalationType);
            list.Add(prefix + inputSendResets, this.sendResets);
            list.Add(prefix + inputThreePressInputEnable, this.threePressInputEnable);
            list.Add(prefix + inputLatching, this.latching);
            list.Add(prefix + inputLatchResetAll, this.latchResetAll);
            list.Add(prefix + inputDisableMessaging, this.disableMessaging);

            for (int i = 0; i < NUM_ADDRESSES; i++)
            {
                string sIdx = i.ToString();

                list.Add(prefix + inputActivationMessageAlertType + sIdx, activationMessageAlertType[i]);
                list.Add(prefix + inputEscalationMessageAlertType + sIdx, escalationMessageAlertType[i]);
                list.Add(prefix + inputDestinationAddress + sIdx, destinationAddress[i]);
                list.Add(prefix + inputDestViaPocsag + sIdx, destViaPocsag[i]);
                list.Add(prefix + inputEscalationAddress + sIdx, escalationAddress[i]);
                list.Add(prefix + inputEscViaPocsag + sIdx, escViaPocsag[i]);
            }
        }


        /// <summary>
        /// Pushes every field except licensed to the config for inputNum. It is the counterpart of
        /// the config overload of loadData.
        /// </summary>
        public void saveData(int inputNum, MITEVEXConfig config)
        {
            config.setInputEnabled(inputNum, enabled);
            
            for (int i = 0; i < description.strings.Length; i++)
            {
                config.setInputMessage(inputNum, i, description[i]);
            }

            config.setInputMessageType(inputNum, messageType);

            config.setInputActivationType(inputNum, activationType);
            config.setInputActivationDelay(inputNum, activationDelay);
            config.setInputEscalationDelay(inputNum, escalationDelay);
            config.setInputEscalationRepeats(inputNum, escalationRepeats);
            config.setInputEscalationType(inputNum, escalationType);
            config.setInputSendResets(inputNum, sendResets);
            config.setInputThreePressInputEnable(inputNum, threePressInputEnable);
            config.setInputLatching(inputNum, latching);
            config.setInputLatchResetAll(inputNum, latchResetAll);
            config.setInputDisableMessaging(inputNum, disableMessaging);

            for (int i = 0; i < NUM_ADDRESSES; i++)
            {
                config.setInputActivationMessageAlertType(inputNum, i, activationMessageAlertType[i]);
                config.setInputEscalationMessageAlertType(inputNum, i, escalationMessageAlertType[i]);
                config.setInputDestinationAddress(inputNum, i, destinationAddress[i]);
                config.setInputDestinationViaPocsag(inputNum, i, destViaPocsag[i]);
                config.setInputEscalationAddress(inputNum, i, escalationAddress[i]);
                config.setInputEscalationViaPocsag(inputNum, i, escViaPocsag[i]);
            }
        }

        /// <summary>
        /// Lets callers size per-address loops without access to the private constant.
        /// </summary>
        public int NumAddresses()
        {
            return NUM_ADDRESSES;
        }

        //Properties

        public bool Licensed
        {
            get { return
                    this.licensed;
            }
            // The only setter without a gate. Every other setter, setDescription included, ignores
            // writes while this is false and silently keeps the old value.
            set { this.licensed =
                      value;
            }
        }

        public bool Enabled
        {
            get { return
                    this.enabled;
            }
            // When unlicensed, the assignment is dropped. An input already enabled by loadData
            // stays enabled and validate still checks it.
            set { if (this.Licensed) this.enabled =
                      value;
            }
        }

        /// <summary>
        /// Ignored while unlicensed, like the other setters; getDescription has no gate.
        /// </summary>
        public void setDescription(int index, string s)
        {
            if (this.Licensed)
                this.description[index] = s;
        }

        public string getDescription(int index)
        {
            return this.description[index];
        }

        public int MessageType
        {
            get
            {
                return this.messageType;
            }
            set
            {
                // Any int is accepted; nothing here checks the value against the message type
                // constants.
                if (this.Licensed) this.messageType = value;
            }
        }

        public int ActivationType
        {
            get
            {
                return this.activationType;
            }

            set
            {
                // No range check is made. Values other than the three activation constants are
                // stored, and isStateChange treats them as not state change.
                if (this.Licensed) this.activationType = value;
            }
        }

        public bool EscalationType
        {
            get
            {
                return this.escalationType;
            }
            set
            {
                if (this.Licensed) this.escalationType = value;
            }
        }

        public int ActivationDelay
        {
            get
            {
                return this.activationDelay;
            }
            set
            {
                if (this.Licensed) this.activationDelay = value;
            }
        }

        public int EscalationDelay
        {
            get
            {
                return this.escalationDelay;
            }
            set
            {
                // A zero or negative delay makes checkEscalating false, which also removes the
                // escalation address requirement in validate.
                if (this.Licensed) this.escalationDelay = value;
            }
        }

        public int EscalationRepeats
        {
            get
            {
                return this.escalationRepeats;
            }
            set
            {
                // Like the delay, zero or fewer repeats means the input does not escalate, and
                // then no escalation address is needed.
                if (this.Licensed) this.escalationRepeats = value;
            }
        }

        public bool SendResets
        {
            get
            {
                return this.sendResets;
            }
            set
            {
                if (this.Licensed)
                    this.sendResets = value;
            }
        }

        public bool ThreePressInputEnable
            {
                get
                {
                    return this.threePressInputEnable;
                }
                set
                {
                    if (this.Licensed) this.threePressInputEnable = value;
                }
            }

        public bool Latching
        {
            get
            {
                return this.latching;
            }
            set
            {
                // Setting this makes validate run checkLatchingInput. That check rejects latching
                // together with state change, three-press, latch reset all or disable messaging.
                if (this.Licensed) this.latching = value;
            }
        }

        public bool LatchResetAll
        {
            get
            {
                return this.latchResetAll;
            }
            set
            {
                if (this.Licensed) this.latchResetAll = value;
            }
        }

        public bool DisableMessaging
        {
            get
            {
                return this.disableMessaging;
            }
            set
            {
                if (this.Licensed) this.disableMessaging = value;
            }
        }

        /// <summary>
        /// idx must lie in 0..NumAddresses()-1, or the array access throws
        /// IndexOutOfRangeException. The same holds for every indexed getter and setter below;
        /// setters obey Licensed and getters do not.
        /// </summary>
        public void setActivationMessageAlertType(int idx, int alertType)
        {
            if (this.Licensed)
                this.activationMessageAlertType[idx] = alertType;
        }

        public int getActivationMessageAlertType(int idx)
        {
            return this.activationMessageAlertType[idx];
        }

        public void setEscalationMessageAlertType(int idx, int alertType)
        {
            if (this.Licensed)
                this.escalationMessageAlertType[idx] = alertType;
        }

        public int getEscalationMessageAlertType(int idx)
        {
            return this.escalationMessageAlertType[idx];
        }

        /// <summary>
        /// An empty string marks an unused slot for checkDestinationAddress.
        /// </summary>
        public void setDestinationAddress(int idx, string destinationAddress)
        {
            if (this.Licensed)
                this.destinationAddress[idx] = destinationAddress;
        }

        public string getDestinationAddress(int idx)
        {
            return this.destinationAddress[idx];
        }

        public void setDestViaPocsag(int idx, bool destViaPocsag)
        {
            if (this.Licensed)
                this.destViaPocsag[idx] = destViaPocsag;
        }

        public bool getDestViaPocsag(int idx)
        {
            return this.destViaPocsag[idx];
        }

        /// <summary>
        /// An empty string marks an unused slot for checkEscalationAddress, which is consulted only
        /// when the input escalates.
        /// </summary>
        public void setEscalationAddress(int idx, string escalationAddress)
        {
            if (this.Licensed)
                this.escalationAddress[idx] = escalationAddress;
        }

        public string getEscalationAddress(int idx)
        {
            return this.escalationAddress[idx];
        }

        public void setEscViaPocsag(int idx, bool escViaPocsag)
        {
            if (this.Licensed)
                this.escViaPocsag[idx] = escViaPocsag;
        }

        public bool getEscViaPocsag(int idx)
        {
            return this.escViaPocsag[idx];
        }

    }

    /// <summary>
    /// Holds a fixed array of sixteen inputs, each created in the constructor, with a licence count
    /// that decides which of them accept edits.
    /// </summary>
    public class InputConfigCollection
    {
        const int NUM_PHYSICAL_INPUTS = 16;
        /// <summary>
        /// Starts at sixteen, but the constructor does not apply it. Every input begins unlicensed,
        /// because clearData clears licensed, until LicensedInputs is assigned.
        /// </summary>
        private int numLicensedInputs = NUM_PHYSICAL_INPUTS;

        InputConfig[] inputs = new InputConfig[NUM_PHYSICAL_INPUTS];

        /// Constructors

        public InputConfigCollection()
        {
            for (int i = 0; i < inputs.Length; i++)
            {
                inputs[i] = new InputConfig();
            }
        }

        //member functions

        public InputConfig this[int index]
        {
            // index is zero-based, 0..15; any other value throws IndexOutOfRangeException. The
            // setter stores the given instance as is, without applying the licence count to it.
            get
            {
                return inputs[index];
            }
            set
            {
                inputs[index] = value;
            }
        }

        //properties

        public int LicensedInputs
        {
            get
            {
                return this.numLicensedInputs;
            }
            set
            {

                // The count is stored first because the loop compares against LicensedInputs.
                // Value 4 licenses inputs 0 to 3 and unlicenses 4 to 15; 16 or more licenses all,
                // and 0 or less licenses none.
                this.numLicensedInputs = value;

                for (int i = 0; i < this.NumInputs(); i++)
                {
                    if (i < this.LicensedInputs)
                        this[i].Licensed = true;
                    else
                        this[i].Licensed = false;
                }
            }
        }

        /// <summary>
        /// Always sixteen, the physical input count, however many are licensed.
        /// </summary>
        public int NumInputs()
        {
            return NUM_PHYSICAL_INPUTS;
        }
    }
}
