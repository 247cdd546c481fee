/*
 * Provides a user control that edits serial port output settings: protocol, baud rate, data bits,
 * parity, stop bits, flow control, an external modem flag with a phone number, and a serial code
 * page. Settings live in fields as combo positions or enum values. The update methods push those
 * fields into the combos, and the SelectedIndexChanged handlers pull user choices back. Choosing a
 * protocol runs selectProtocol, which applies that protocol's port defaults, shows or hides the
 * modem fields, enables or disables the port combos and then raises Notify. Combo items and texts
 * come from a string Hashtable passed to localise, falling back to built-in defaults; the port
 * combos stay empty until localise fills them.
 */
using System;
using System.Text;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace TalnoVan {	
	/// <summary>
	/// Summary description for PortOptionPanel.
	/// Coding convention
	///		prefix ComboBox with cb   e.g. cbCommOptionBaudRate
	///		prefix Label    with lbl  e.g. lblCommOptionBaudRate
	/// </summary>
	public partial class PortOptionPanel : System.Windows.Forms.UserControl {
		
		/// <summary>
		/// Positions of each protocol in DefaultProtocolNames and DefaultProtocolOutputs. The
		/// protocol combo's selected index is cast straight to EProtocols and back, so the combo
		/// item order is taken to follow the EProtocols values.
		/// </summary>
		private const int DEFAULT_PROTOCOL_KIRK = 0;
		private const int DEFAULT_PROTOCOL_SMS = 1;
		private const int DEFAULT_PROTOCOL_TAP = 2;
		private const int DEFAULT_PROTOCOL_SCOPEIN = 3;
		private const int DEFAULT_PROTOCOL_SPECTRALINK = 4;

	  /// <summary>
	  /// Number of entries fillDefaultCodePageSelections reads from defaultCodePageList. The loop
	  /// uses this count rather than the array length, so it must not exceed the array's 14
	  /// entries.
	  /// </summary>
	  private const int NUM_DEFAULT_CODE_PAGES = 14;
	  /// <summary>
	  /// Code page numbers offered before the user asks for the full list. Any that the runtime
	  /// rejects are skipped, which shifts the positions of the later entries.
	  /// </summary>
	  private int[] defaultCodePageList = {936, 1200, 1201, 1250, 1251, 1252, 1253, 1254, 1255, 1256, 1257, 1258, 20127, 65001};


		// key used in the 'label' name in the .dat file

		private const string portProtocolLoadPrefix = "cbPortOutputConfigProtocol";
		/// <summary>
		/// Hashtable key prefixes for combo items. loadComboBox appends the item position, so the
		/// third baud entry is read from cbPortOutputConfigBaudRate2.
		/// </summary>
		private const string baudRateLoadPrefix = "cbPortOutputConfigBaudRate";
		private const string dataBitsLoadPrefix = "cbPortOutputConfigDataBits";
		private const string parityLoadPrefix = "cbPortOutputConfigParity";
		private const string stopBitsLoadPrefix = "cbPortOutputConfigStopBits";
		private const string flowControlLoadPrefix = "cbPortOutputConfigFlowControl";


		private const string keyPortProtocol = "lblPortOutputConfigProtocol";
		private const string defaultPortProtocol = "Protocol";
		private string protocolLabel;
		/// <summary>
		/// Built-in protocol names, used when the Hashtable gives no protocol count. Position i
		/// matches the DEFAULT_PROTOCOL_* constants.
		/// </summary>
		private string[] DefaultProtocolNames = { "Kirk", "SMS", "TAP", "Scope In", "Spectralink" };
		/// <summary>
		/// Whether each default protocol counts as an output, exposed through isProtocolOutput.
		/// Scope In, at position 3, is the only entry set to false.
		/// </summary>
		private bool[] DefaultProtocolOutputs = { true, true, true, false, true };

		/// <summary>
		/// Key whose value is the number of protocol items in the Hashtable. The default count "0"
		/// makes loadComboBox use loadDefaultOutputProtocols instead.
		/// </summary>
		private const string keyNumPortProtocols = "numPortOutputConfigProtocols"; //UID
		private const string defaultNumPortProtocols = "0";

		private const string keyPortBaud = "lblPortOutputConfigBaudRate";
		private const string defaultPortBaud = "Baud Rate";
		private string baudRateLabel;

		/// <summary>
		/// localise looks this key up with the default "0", which loads the built-in rate list.
		/// </summary>
		private const string keyNumPortBauds = "numPortOutputConfigBaudRates"; //UID
		private const string defaultNumPortBauds = "0";


		private const string keyPortDataBits = "lblPortOutputConfigDataBits";
		private const string defaultPortDataBits = "Data Bits";
		private string dataBitsLabel;
		private const string keyNumPortDataBits = "numPortOutputConfigDataBits"; //UID
		private const string defaultNumPortDataBits = "0";

		private const string keyPortParity = "lblPortOutputConfigParity";
		private const string defaultPortParity = "Parity";
		private string parityLabel;

		private const string keyNumPortParities = "numPortOutputConfigParity"; //UID
		private const string defaultNumPortParities = "0";

		private const string keyPortStopBits = "lblPortOutputConfigStopBits";
		private const string defaultPortStopBits = "Stop Bits";
		private string stopBitsLabel;
		private const string keyNumPortStopBits = "numPortOutputConfigStopBits"; //UID
		private const string defaultNumPortStopBits = "0";

		private const string keyPortFlowControl = "lblPortOutputConfigFlowControl";
		private const string defaultPortFlowControl = "Flow Control";
		private string flowControlLabel;
		private const string keyNumPortFlowControls = "numPortOutputConfigFlowControl"; //UID
		private const string defaultNumPortFlowControls = "0";

		private const string keyPortModem = "lblPortOutputConfigExternalModem";
		private const string defaultPortModem = "External Modem";
		private string externalModemLabel;

		private const string keyPhoneNumber = "lblPhoneNumber";
		private const string defaultPhoneNumber = "Phone Number";
		private string phoneNumberLabel;


		/// <summary>
		/// Button caption shown while no full code page scan is running. fillCodePageCombo compares
		/// the button text with the cancel caption to tell the two states apart.
		/// </summary>
		private const string keyFillCharSet = "DeviceFillCharSet";
		private const string defaultFillCharSet = "Fill Selection";
		private string txtFillCharSet;

		/// <summary>
		/// Caption on btnCharSet during the full code page scan. The two captions must differ, or
		/// the button cannot tell a start click from a cancel click.
		/// </summary>
		private const string keyFillCharSetCancel = "DeviceFillCharSetCancel";
		private const string defaultFillCharSetCancel = "Cancel";
		private string txtFillCharSetCancel;

		private const string keyFillSerialCodePage = "FillSerialCodePage";
		private const string defaultFillSerialCodePage = "Serial Code Page";
		private string txtFillSerialCodePage;


		private const string keyPortProtocolTip = "PortProtocolTip";
		private const string defaultPortProtocolTip = "Protocol";
		private string portProtocolTip;

		private const string keyPortBaudRateTip = "PortBaudRateTip";
		private const string defaultPortBaudRateTip = "Baud Rate";
		private string portBaudTip;

		private const string keyPortDataBitsTip = "PortDataBitsTip";
		private const string defaultPortDataBitsTip = "Data Bits";
		private string portDataBitsTip;

		private const string keyPortParityTip = "PortParityTip";
		private const string defaultPortParityTip = "Parity";
		private string portParityTip;

		private const string keyPortStopBitsTip = "PortStopBitsTip";
		private const string defaultPortStopBitsTip = "Stop Bits";
		private string portStopBitsTip;

		private const string keyPortFlowControlTip = "PortFlowControlTip";
		private const string defaultPortFlowControlTip = "Flow Control";
		private string portFlowControlTip;

		private const string keyPortModemTip = "PortExternalModemTip";
		private const string defaultPortModemTip = "External Modem";
		private string portModemTip;

		private const string keyPortPhoneNumberTip = "PortPhoneNumberTip";
		private const string defaultPortPhoneNumberTip = "Phone Number";
		private string portPhoneNumberTip;

		private const string keyFillCharSetTip = "DeviceFillCharSetTip";
		private const string defaultFillCharSetTip = "Fill Selection";
		private string fillCharSetTip;

		private const string keyFillSerialCodePageTip = "FillSerialCodePageTip";
		private const string defaultFillSerialCodePageTip = "Serial Code Page";
		private string fillSerialCodePageTip;


		/// <summary>
		/// Selected protocol; its numeric value doubles as the protocol combo position.
		/// </summary>
		private EProtocols	protocol;
		private string		protocolName;
		private bool		protocolIsOutput;

		/// <summary>
		/// Holds a position in the baud rate combo, not a rate. With the default list, 19200 is
		/// stored as 2 and 9600 as 3.
		/// </summary>
		private int			baudRate;
		/// <summary>
		/// Also a combo position: 8 data bits is stored as 0 and 7 as 1.
		/// </summary>
		private int			dataBits;
		private EParities	parity;
		private EStopBits	stopBits;
		private EFlowControls	flowControl;
		private bool		externalModem;
		private string		phoneNumber;

		/// <summary>
		/// Remembered baud positions for the protocols whose rate the user may change, so switching
		/// away and back restores each one's last choice. Kirk has none because its rate is fixed
		/// at 19200.
		/// </summary>
		private int			smsBaudRate;
		private int			tapBaudRate;
		private int			spectralinkBaudrate;
		private int			scopeInBaudrate;
		/// <summary>
		/// Code page chosen for serial text, updated whenever cbSerialCharSet's selection changes.
		/// </summary>
		private int			codePageSerial;

		/// <summary>
		/// Cancel request set by a second btnCharSet click while fillCodePageCombo is scanning; the
		/// loop clears it when it stops.
		/// </summary>
		private bool fillCharSet_quit = false;

		/// <summary>
		/// Builds the designer controls first so the defaults below can be written into them, then
		/// sets the Kirk settings and a 9600 baud position for each other protocol. The port combos
		/// stay empty here; only the code page combo is filled, and selecting its default entry
		/// also sets codePageSerial through its handler.
		/// </summary>
		public PortOptionPanel() {
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// default labels
			protocolLabel = defaultPortProtocol;
			baudRateLabel = defaultPortBaud;
			dataBitsLabel = defaultPortDataBits;
			parityLabel = defaultPortParity;
			stopBitsLabel = defaultPortStopBits;
			flowControlLabel = defaultPortFlowControl;
			externalModemLabel = defaultPortModem;
			phoneNumberLabel = defaultPhoneNumber;
			txtFillCharSet = defaultFillCharSet;
			txtFillCharSetCancel = defaultFillCharSetCancel;
			txtFillSerialCodePage = defaultFillSerialCodePage;

			portProtocolTip = defaultPortProtocolTip;
			portBaudTip = defaultPortBaudRateTip;
			portDataBitsTip = defaultPortDataBitsTip;
			portParityTip = defaultPortParityTip;
			portStopBitsTip = defaultPortStopBitsTip;
			portFlowControlTip = defaultPortFlowControlTip;
			portModemTip = defaultPortModemTip;
			portPhoneNumberTip = defaultPortPhoneNumberTip;
			fillCharSetTip = defaultFillCharSetTip;
			fillSerialCodePageTip = defaultFillSerialCodePageTip;

			// ... this panel's controls
			protocol		= EProtocols.protocolKirk;
			baudRate		= portBaudGetIndex(19200);
			dataBits		= portDataBitsGetIndex(8);
			parity			= EParities.PARITY_NONE;
			stopBits		= EStopBits.STOP_BITS_1;
			flowControl		= EFlowControls.FLOW_CONTROL_NONE;

			smsBaudRate		= portBaudGetIndex(9600);
			tapBaudRate		= portBaudGetIndex(9600);
			spectralinkBaudrate = portBaudGetIndex(9600);
            scopeInBaudrate = portBaudGetIndex(9600);

			externalModem	= false;
			phoneNumber		= "";

			// Taken from the built-in names because the protocol combo has no items yet.
			protocolName = outputProtocolGetDefaultName((int)protocol);
			protocolIsOutput = protocolGetDefaultIsOutput((int)protocol);

            fillDefaultCodePageSelections();
			refreshControls();
		}

        #region Notification
        /// <summary>
        /// Raised only from protocolChange. It fires when the protocol is chosen by the user or set
        /// through Protocol or localise, not when other port settings change.
        /// </summary>
        [Description("Notifies listeners whenever the control state changes.")]
        public event EventHandler Notify;

        protected virtual void OnNotify(EventArgs e)
        {
            if (Notify != null)
            {
                Notify(this, e);
            }
        }

        private void notify()
        {
            EventArgs e = new EventArgs();
            OnNotify(e);
        }
#endregion

        #region Utility functions
		/// <summary>
		/// Returns the Hashtable string for key, or defaultValue when the key is absent; a present
		/// key holding a non-string value makes the cast throw.
		/// </summary>
		string stringsGetEntry(Hashtable ht, string key, string defaultValue) {
			string ret = defaultValue;

			if (ht.ContainsKey (key)) {
				ret = (string)ht[key];
			}
			return (ret);
		}

        /// <summary>
        /// Load a combo box.  If the hashtable has entries, remove the entries and fill in the labels
        /// from labels entered in the hashtable.
        /// If nothing in the hashtable, call the load default for this combo box, which will enter
        /// the default local items into the combo box.
        /// </summary>
        /// <param name="cb"></param>
        /// <param name="ht"></param>
        /// <param name="key"></param>
        /// <param name="dflt"></param>
        /// <param name="loadPrefix"></param>
        /// <param name="load"></param>
        private delegate void comboLoadDefaultDelegate(ComboBox cb);
        /// <summary>
        /// Clears the combo, then reads the item count from key. A count of 0 loads the built-in
        /// items; otherwise it looks up loadPrefix plus 0 to count-1 and adds each non-empty one.
        /// For example, count "3" with only prefix0 and prefix2 present gives two items, so the
        /// later position shifts down by one. A non-numeric count makes int.Parse throw after the
        /// items were cleared.
        /// </summary>
        private void loadComboBox(ComboBox cb, Hashtable ht, string key, string dflt, string loadPrefix, comboLoadDefaultDelegate load)
        {
            cb.BeginUpdate();
            cb.Items.Clear();

            string numEntriesStr = stringsGetEntry(ht, key, dflt);
            int numEntries = int.Parse(numEntriesStr);
            if (numEntries == 0)
            {
                load(cb);
            }
            else
            {
                for (int i = 0; i < numEntries; i++)
                {
                    // key is reused here for the item key, since the count key is no longer
                    // needed.
                    key = string.Format(loadPrefix + "{0}", i);
                    string item = stringsGetEntry(ht, key, "");
                    if (item != "")
                    {
                        cb.Items.Add(item);
                    }
                }
            }
            cb.EndUpdate();
        }
        /// <summary>
        /// Adds the built-in texts under their keys so a caller can collect the defaults.
        /// Hashtable.Add throws if a key is already present, so the table must not hold these keys
        /// yet.
        /// </summary>
        public void localiseDefault(Hashtable ht)
        {
            ht.Add(keyPortProtocol, defaultPortProtocol);
            ht.Add(keyNumPortProtocols, defaultNumPortProtocols);
            ht.Add(keyPortBaud, defaultPortBaud);
            ht.Add(keyPortDataBits, defaultPortDataBits);
            ht.Add(keyPortParity, defaultPortParity);
            ht.Add(keyNumPortParities, defaultNumPortParities);
            ht.Add(keyPortStopBits, defaultPortStopBits);
            ht.Add(keyNumPortStopBits, defaultNumPortStopBits);
            ht.Add(keyPortFlowControl, defaultPortFlowControl);
            ht.Add(keyNumPortFlowControls, defaultNumPortFlowControls);
            ht.Add(keyPortModem, defaultPortModem);
            ht.Add(keyPhoneNumber, defaultPhoneNumber);
            ht.Add(keyFillCharSet, defaultFillCharSet);
            ht.Add(keyFillCharSetCancel, defaultFillCharSetCancel);
            ht.Add(keyFillSerialCodePage, defaultFillSerialCodePage);

            ht.Add(keyPortProtocolTip, defaultPortProtocolTip);
            ht.Add(keyPortBaudRateTip, defaultPortBaudRateTip);
            ht.Add(keyPortDataBitsTip, defaultPortDataBitsTip);
            ht.Add(keyPortParityTip, defaultPortParityTip);
            ht.Add(keyPortStopBitsTip, defaultPortStopBitsTip);
            ht.Add(keyPortFlowControlTip, defaultPortFlowControlTip);
            ht.Add(keyPortModemTip, defaultPortModemTip);
            ht.Add(keyPortPhoneNumberTip, defaultPortPhoneNumberTip);
            ht.Add(keyFillCharSetTip, defaultFillCharSetTip);
            ht.Add(keyFillSerialCodePageTip, defaultFillSerialCodePageTip);
        }
        /// <summary>
        /// Reads each label and tooltip text, falling back to the built-in one, and reloads the six
        /// port combos. Reloading clears their selections, so refreshControls and then
        /// updateControls run last. They show the texts and reselect the stored positions, which
        /// also reapplies the current protocol and raises Notify.
        /// </summary>
        public void localise(Hashtable ht)
        {
            protocolLabel = stringsGetEntry(ht, keyPortProtocol, defaultPortProtocol);
            loadComboBox(cbPortOutputConfigProtocol, ht, keyNumPortProtocols, defaultNumPortProtocols,
                portProtocolLoadPrefix, loadDefaultOutputProtocols);

            baudRateLabel = stringsGetEntry(ht, keyPortBaud, defaultPortBaud);
            loadComboBox(cbPortOutputConfigBaudRate, ht, keyNumPortBauds, defaultNumPortBauds,
                baudRateLoadPrefix, loadDefaultPortBaudRates);

            dataBitsLabel = stringsGetEntry(ht, keyPortDataBits, defaultPortDataBits);
            loadComboBox(cbPortOutputConfigDataBits, ht, keyNumPortDataBits, defaultNumPortDataBits,
                dataBitsLoadPrefix, loadDefaultPortDataBits);

            parityLabel = stringsGetEntry(ht, keyPortParity, defaultPortParity);
            loadComboBox(cbPortOutputConfigParity, ht, keyNumPortParities, defaultNumPortParities,
                parityLoadPrefix, loadDefaultPortParity);

            stopBitsLabel = stringsGetEntry(ht, keyPortStopBits, defaultPortStopBits);
            loadComboBox(cbPortOutputConfigStopBits, ht, keyNumPortStopBits, defaultNumPortStopBits,
                stopBitsLoadPrefix, loadDefaultPortStopBits);

            flowControlLabel = stringsGetEntry(ht, keyPortFlowControl, defaultPortFlowControl);
            loadComboBox(cbPortOutputConfigFlowControl, ht, keyNumPortFlowControls, defaultNumPortFlowControls,
                flowControlLoadPrefix, loadDefaultPortFlowControl);

            externalModemLabel = stringsGetEntry(ht, keyPortModem, defaultPortModem);
            phoneNumberLabel = stringsGetEntry(ht, keyPhoneNumber, defaultPhoneNumber);
            txtFillCharSet = stringsGetEntry(ht, keyFillCharSet, defaultFillCharSet);
            txtFillCharSetCancel = stringsGetEntry(ht, keyFillCharSetCancel, defaultFillCharSetCancel);
            txtFillSerialCodePage = stringsGetEntry(ht, keyFillSerialCodePage, defaultFillSerialCodePage);

            portProtocolTip = stringsGetEntry(ht, keyPortProtocolTip, defaultPortProtocolTip);
            portBaudTip = stringsGetEntry(ht, keyPortBaudRateTip, defaultPortBaudRateTip);
            portDataBitsTip = stringsGetEntry(ht, keyPortDataBitsTip, defaultPortDataBitsTip);
            portParityTip = stringsGetEntry(ht, keyPortParityTip, defaultPortParityTip);
            portStopBitsTip = stringsGetEntry(ht, keyPortStopBitsTip, defaultPortStopBitsTip);
            portFlowControlTip = stringsGetEntry(ht, keyPortFlowControlTip, defaultPortFlowControlTip);
            portModemTip = stringsGetEntry(ht, keyPortModemTip, defaultPortModemTip);
            portPhoneNumberTip = stringsGetEntry(ht, keyPortPhoneNumberTip, defaultPortPhoneNumberTip);
            fillCharSetTip = stringsGetEntry(ht, keyFillCharSetTip, defaultFillCharSetTip);
            fillSerialCodePageTip = stringsGetEntry(ht, keyFillSerialCodePageTip, defaultFillSerialCodePageTip);

            refreshControls();
            updateControls();
        }
        #endregion

        /// <summary>
        /// Adds the five built-in names in the order of the DEFAULT_PROTOCOL_* positions.
        /// </summary>
        private void loadDefaultOutputProtocols(ComboBox cb)
        {
            cb.Items.Add(DefaultProtocolNames[DEFAULT_PROTOCOL_KIRK]);
            cb.Items.Add(DefaultProtocolNames[DEFAULT_PROTOCOL_SMS]);
            cb.Items.Add(DefaultProtocolNames[DEFAULT_PROTOCOL_TAP]);
            cb.Items.Add(DefaultProtocolNames[DEFAULT_PROTOCOL_SCOPEIN]);
            cb.Items.Add(DefaultProtocolNames[DEFAULT_PROTOCOL_SPECTRALINK]);
        }

        /// <summary>
        /// Returns "" for a position past the end of DefaultProtocolNames.
        /// </summary>
        private string outputProtocolGetDefaultName(int protocolIndex)
        {
            string ret = "";
            if (protocolIndex < DefaultProtocolNames.GetLength(0))
            {
                ret = DefaultProtocolNames[protocolIndex];
            }
            return ret;
        }
        /// <summary>
        /// Returns false for a position past the end of DefaultProtocolOutputs.
        /// </summary>
        private bool protocolGetDefaultIsOutput(int protocolIndex) {
            bool ret = false;
            if (protocolIndex < DefaultProtocolOutputs.GetLength(0))
            {
                ret = DefaultProtocolOutputs[protocolIndex];
            }
            return ret;
        }
        /// <summary>
        /// The item order here fixes the positions portBaudGetIndex returns, so the two must change
        /// together.
        /// </summary>
        private void loadDefaultPortBaudRates(ComboBox cb) {
			cb.Items.Add("57600");
			cb.Items.Add("38400");
			cb.Items.Add("19200");
			cb.Items.Add("9600");
			cb.Items.Add("4800");
			cb.Items.Add("2400");
			cb.Items.Add("1200");
		}
		/// <summary>
		/// Maps a rate to its built-in combo position; for example, 4800 gives 4. A rate not listed
		/// gives -1, which leaves the combo with no selection.
		/// </summary>
		private int portBaudGetIndex(int speed) {
			int ret = -1;
            if (speed == 57600) ret = 0;
            else if (speed == 38400) ret = 1;
            else if (speed == 19200) ret = 2;
            else if (speed == 9600) ret = 3;
            else if (speed == 4800) ret = 4;
            else if (speed == 2400) ret = 5;
            else if (speed == 1200) ret = 6;
			return ret;
		}

		private void loadDefaultPortDataBits(ComboBox cb) {
			cb.Items.Add("8");
			cb.Items.Add("7");
		}
		/// <summary>
		/// Position 0 is 8 data bits and 1 is 7; any other value gives -1.
		/// </summary>
		private int portDataBitsGetIndex(int dataBits) {
			int ret = -1;
			switch (dataBits) {
				case 8: ret = 0; break;
				case 7: ret = 1; break;
			}
			return ret;
		}

		private void loadDefaultPortParity(ComboBox cb) {
			cb.Items.Add("None");
			cb.Items.Add("Odd");
			cb.Items.Add("Even");
		}
		/// <summary>
		/// Maps the enum to the built-in item order None, Odd, Even; unlisted values give -1.
		/// </summary>
		private int portParityGetIndex(EParities parity) {
			int ret = -1;
			switch (parity) {
				case EParities.PARITY_NONE	: ret = 0;	break;
				case EParities.PARITY_ODD	: ret = 1;	break;
				case EParities.PARITY_EVEN	: ret = 2;	break;
			}
			return ret;
		}

		private void loadDefaultPortStopBits(ComboBox cb) {
			cb.Items.Add("1");
			cb.Items.Add("2");
		}
		/// <summary>
		/// Maps to the built-in order 1 then 2; unlisted values give -1.
		/// </summary>
		private int portStopBitsGetIndex(EStopBits stopBits) {
			int ret = -1;
			switch (stopBits) {
				case EStopBits.STOP_BITS_1	: ret = 0;	break;
				case EStopBits.STOP_BITS_2	: ret = 1;	break;
			}
			return ret;
		}

		private void loadDefaultPortFlowControl(ComboBox cb) {
			cb.Items.Add("None");
			cb.Items.Add("Rts/Cts");
		}
		/// <summary>
		/// Maps to the built-in order None then Rts/Cts; unlisted values give -1.
		/// </summary>
		private int portFlowControlGetIndex(EFlowControls flow) {
			int ret = -1;
			switch (flow) {
				case EFlowControls.FLOW_CONTROL_NONE	: ret = 0;	break;
				case EFlowControls.FLOW_CONTROL_HW		: ret = 1;	break;
			}
			return ret;
		}
		/// <summary>
		/// Inverse of portFlowControlGetIndex for the built-in list. Every position other than 1,
		/// including -1 for no selection, means no flow control.
		/// </summary>
		private EFlowControls portFlowControlGetMode (int idx) {
			EFlowControls ret = EFlowControls.FLOW_CONTROL_NONE;
			if (idx == 1) {
				ret = EFlowControls.FLOW_CONTROL_HW;
			}
			return ret;
		}

		/// <summary>
		/// With no selection, it falls back to the code page of Encoding.GetEncoding(0), the
		/// runtime's default encoding. Otherwise it reads the wrapper's code page, which is 0 only
		/// if the wrapper holds no encoding.
		/// </summary>
		private int getSelectedSerialCodePage() {
			int ret = cbSerialCharSet.SelectedIndex;
			if (ret < 0) {
				Encoding enc = Encoding.GetEncoding(0);
				ret = enc.CodePage;
			}
			else {
				EncodingComboWrapper s = (EncodingComboWrapper) cbSerialCharSet.SelectedItem;
				if (s != null) {
					ret = s.getCodePage();
				}
			}
			return ret;
		}

        /// <summary>
        /// Selects the first item with a matching code page. If none matches, it creates that
        /// encoding and appends it, so a stored code page outside the current list still shows.
        /// </summary>
        private void setSelectedSerialCodePage(int codePage)
        {
            for (int i = 0; i < cbSerialCharSet.Items.Count; i++)
            {
                EncodingComboWrapper s = (EncodingComboWrapper)cbSerialCharSet.Items[i];
                if (s != null && codePage == s.getCodePage())
                {
                    cbSerialCharSet.SelectedIndex = i;
                    return;
                }
            }

            // GetEncoding throws here for a code page the runtime does not support.
            Encoding enc = Encoding.GetEncoding(codePage);
            cbSerialCharSet.SelectedIndex = cbSerialCharSet.Items.Add(new EncodingComboWrapper(enc));
        }

        /// <summary>
        /// Adds a wrapper for each default code page the runtime can supply, skipping the others
        /// silently, then selects position 5. With every entry loaded, that is 1252, the sixth in
        /// defaultCodePageList. The selection raises SelectedIndexChanged, which sets
        /// codePageSerial.
        /// </summary>
        private void fillDefaultCodePageSelections()
        {
            for (int i = 0; i < NUM_DEFAULT_CODE_PAGES; i++)
            {
                int codePage = defaultCodePageList[i];
                try
                {
                    Encoding enc = Encoding.GetEncoding(codePage);
                    EncodingComboWrapper s = new EncodingComboWrapper(enc);
                    cbSerialCharSet.Items.Add(s);
                }
                catch
                {
                }
            }
            cbSerialCharSet.SelectedIndex = 5;
        }
		private void setToolTipText(ToolTip tip, Control ctrl, string tipText) {
			Utils.setToolTipText(tip, ctrl, tipText);
		}

		/// <summary>
		/// Copies the current label and tooltip texts onto the controls, with each combo and its
		/// label sharing one tooltip. It changes no settings, so it can run before the combos are
		/// filled.
		/// </summary>
		private void refreshControls() {
			lblPortOutputConfigProtocol.Text = protocolLabel;
			lblPortOutputConfigBaudRate.Text = baudRateLabel;
			lblPortOutputConfigDataBits.Text = dataBitsLabel;
			lblPortOutputConfigParity.Text = parityLabel;
			lblPortOutputConfigStopBits.Text = stopBitsLabel;
			lblPortOutputConfigFlowControl.Text = flowControlLabel;
			lblPortOutputConfigExternalModem.Text = externalModemLabel;
			lblPhoneNumber.Text = phoneNumberLabel;
			btnCharSet.Text = txtFillCharSet;
			lblFillSerialCodePage.Text = txtFillSerialCodePage;


			setToolTipText(toolTip1, cbPortOutputConfigProtocol, portProtocolTip);
			setToolTipText(toolTip1, lblPortOutputConfigProtocol, portProtocolTip);
			setToolTipText(toolTip1, cbPortOutputConfigBaudRate, portBaudTip);
			setToolTipText(toolTip1, lblPortOutputConfigBaudRate, portBaudTip);
			setToolTipText(toolTip1, cbPortOutputConfigDataBits, portDataBitsTip);
			setToolTipText(toolTip1, lblPortOutputConfigDataBits, portDataBitsTip);
			setToolTipText(toolTip1, cbPortOutputConfigParity, portParityTip);
			setToolTipText(toolTip1, lblPortOutputConfigParity, portParityTip);
			setToolTipText(toolTip1, cbPortOutputConfigStopBits, portStopBitsTip);
			setToolTipText(toolTip1, lblPortOutputConfigStopBits, portStopBitsTip);
			setToolTipText(toolTip1, cbPortOutputConfigFlowControl, portFlowControlTip);
			setToolTipText(toolTip1, lblPortOutputConfigFlowControl, portFlowControlTip);
			setToolTipText(toolTip1, ckPortOutputConfigExternalModem, portModemTip);
			setToolTipText(toolTip1, lblPortOutputConfigExternalModem, portModemTip);
			setToolTipText(toolTip1, txtPhoneNumber, portPhoneNumberTip);
			setToolTipText(toolTip1, lblPhoneNumber, portPhoneNumberTip);
			setToolTipText(toolTip1, btnCharSet, fillCharSetTip);
			setToolTipText(toolTip1, cbSerialCharSet, fillSerialCodePageTip);
		}
		/// <summary>
		/// Applies the current protocol: reads its display name from the combo, or "Undefined"
		/// while the combo is empty, then sets port defaults and visibility. Kirk forces 19200, 8,
		/// None, 1 stop bit and no flow control, and disables those combos. The other protocols
		/// restore their remembered baud position and keep the user's other settings. Only TAP
		/// shows the modem fields, and their enable state follows externalModem.
		/// </summary>
		private void selectProtocol() {
			protocolName = "Undefined";
			if (cbPortOutputConfigProtocol.Items.Count > 0) {
				// Combo position and protocol value are treated as the same number here, so the
				// protocol value must be below the item count for the indexer.
				protocolName = (string) cbPortOutputConfigProtocol.Items[(int)protocol];
			}
			switch (protocol) {
				case EProtocols.protocolKirk: {
					// protocol default port settings
					protocolIsOutput = DefaultProtocolOutputs[DEFAULT_PROTOCOL_KIRK];
					baudRate = portBaudGetIndex(19200);
					dataBits = portDataBitsGetIndex(8);
					parity = EParities.PARITY_NONE;
					stopBits = EStopBits.STOP_BITS_1;
					flowControl = EFlowControls.FLOW_CONTROL_NONE;
					// Pushes the forced values into the combos before disabling them, so the
					// disabled combos show what Kirk uses.
					updatePortParams();
					showModemOption(false);
					enablePortOption(false);
					break;
				}
				case EProtocols.protocolSMS: {
					// protocol default port settings
					protocolIsOutput = DefaultProtocolOutputs[DEFAULT_PROTOCOL_SMS];
					baudRate = smsBaudRate;
					updatePortParams();
					showModemOption(false);
					enablePortOption(true);
					break;
				}
				case EProtocols.protocolTAP: {
					// protocol default port settings
					protocolIsOutput = DefaultProtocolOutputs[DEFAULT_PROTOCOL_TAP];
					baudRate = tapBaudRate;
					updatePortParams();
					showModemOption(true);
					// TAP keeps the phone field usable only while the external modem box is
					// ticked.
					enableModemOption(externalModem);
					enablePortOption(true);
					break;
				}
				case EProtocols.protocolScopeIn: {
					// protocol default port settings
					protocolIsOutput = DefaultProtocolOutputs[DEFAULT_PROTOCOL_SCOPEIN];
					baudRate = scopeInBaudrate;
					updatePortParams();
					showModemOption(false);
					enablePortOption(true);
					break;
				}
				case EProtocols.protocolSpectralink: {
					protocolIsOutput = DefaultProtocolOutputs[DEFAULT_PROTOCOL_SPECTRALINK];
					baudRate = spectralinkBaudrate;
					updatePortParams();
					showModemOption(false);
					enablePortOption(true);
					break;
				}
			}
		}

		/// <summary>
		/// Each protocol switch goes through here, so Notify is raised after the new defaults are
		/// in place.
		/// </summary>
		private void protocolChange() {
			selectProtocol();
			notify();
		}

		/// <summary>
		/// Replaces the list with each code page from 0 to 65535 that GetEncoding accepts. The
		/// button doubles as a cancel: Application.DoEvents lets a second click re-enter this
		/// method, which then only sets fillCharSet_quit, and the loop stops at its next check. The
		/// first item is then selected, which updates codePageSerial through its handler.
		/// </summary>
		private void fillCodePageCombo() {
			if (btnCharSet.Text == txtFillCharSetCancel) {
				fillCharSet_quit = true;
				return;
			}

			this.Cursor = Cursors.WaitCursor;
			// Clearing drops the current selection; position 0 is selected at the end rather than
			// the previous code page.
			cbSerialCharSet.Items.Clear();
			btnCharSet.Text = txtFillCharSetCancel;
			for (int i = 0; i < 65536; i++) {
				if (fillCharSet_quit == true) {
					fillCharSet_quit = false;
					break;
				}
				try {
					Encoding enc = Encoding.GetEncoding(i);
					EncodingComboWrapper s = new EncodingComboWrapper(enc);
					cbSerialCharSet.Items.Add(s);
				}
				catch {
				}
				// i % 256 == 0 holds at 0, 256, 512 and so on, so the UI is pumped 256 times over
				// the whole scan.
				if (i%256 == 0) {
					Application.DoEvents();
				}
			}
			cbSerialCharSet.SelectedIndex = 0;
			this.Cursor = Cursors.Default;
			btnCharSet.Text = txtFillCharSet;
		}

		/// <summary>
		/// Selects sel, clamping a value past the end to the last item; with 3 items, 5 becomes 2.
		/// A negative sel clears the selection, and an empty combo is left alone. When the position
		/// changes, setting SelectedIndex raises SelectedIndexChanged, so the handlers copy the
		/// value back into the fields.
		/// </summary>
		private void updateOneCombo(ComboBox cb, int sel) {
			cb.BeginUpdate();
			if (cb.Items.Count > 0) {
				if (cb.Items.Count <= sel) {
					sel = cb.Items.Count - 1;
				}
				cb.SelectedIndex = sel;
			}
			cb.EndUpdate();
		}
		/// <summary>
		/// Selecting the protocol can already run protocolChange through the combo handler if the
		/// position changed. It runs again here so the defaults and Notify apply even when the
		/// position did not change.
		/// </summary>
		private void updateProtocolControl() {
			updateOneCombo(cbPortOutputConfigProtocol, (int)protocol);
			protocolChange();
		}
		/// <summary>
		/// For Kirk, the position is reset to 19200's. For the others, the current position is
		/// stored as that protocol's remembered rate before the combo is updated. For example,
		/// setting BaudRate to 3 under TAP stores tapBaudRate 3, which shows 9600 in the built-in
		/// list.
		/// </summary>
		private void updateBaudRateControl() {
			switch (protocol) {
				case EProtocols.protocolKirk: {
					baudRate = portBaudGetIndex(19200);
					break;
				}
				case EProtocols.protocolSMS: {
					smsBaudRate = baudRate;
					break;
				}
				case EProtocols.protocolTAP: {
					tapBaudRate = baudRate;
					break;
				}
				case EProtocols.protocolScopeIn: {
					scopeInBaudrate = baudRate;
					break;
				}
				case EProtocols.protocolSpectralink: {
					spectralinkBaudrate = baudRate;
					break;
				}
			}
			updateOneCombo(cbPortOutputConfigBaudRate, baudRate);
		}
		/// <summary>
		/// Kirk always uses 8 data bits, so a stored value is overwritten while Kirk is the
		/// protocol. The same rule repeats below for parity, stop bits and flow control.
		/// </summary>
		private void updateDataBitsControl() {
			if (protocol == EProtocols.protocolKirk) {
				dataBits = portDataBitsGetIndex(8);
			}
			updateOneCombo(cbPortOutputConfigDataBits, dataBits);
		}
		private void updateParityControl() {
			if (protocol == EProtocols.protocolKirk) {
				parity = EParities.PARITY_NONE;
			}
			updateOneCombo(cbPortOutputConfigParity, portParityGetIndex(parity));
		}
		private void updateStopBitsControl() {
			if (protocol == EProtocols.protocolKirk) {
				stopBits = EStopBits.STOP_BITS_1;
			}
			updateOneCombo(cbPortOutputConfigStopBits, portStopBitsGetIndex(stopBits));
		}
		private void updateFlowControlControl() {
			if (protocol == EProtocols.protocolKirk) {
				flowControl = EFlowControls.FLOW_CONTROL_NONE;
			}
			updateOneCombo(cbPortOutputConfigFlowControl, portFlowControlGetIndex(flowControl));
		}
		/// <summary>
		/// Setting Checked does not raise the Click handler, so the phone field's enable state is
		/// not changed here.
		/// </summary>
		private void updateUseModemControl() {
			ckPortOutputConfigExternalModem.Checked = externalModem;
		}

		private void updatePhoneNumberControl() {
			txtPhoneNumber.Text = phoneNumber;
		}
		/// <summary>
		/// Writes each port field into its control; selectProtocol calls it after setting the
		/// protocol defaults.
		/// </summary>
		private void updatePortParams() {
			updateBaudRateControl();
			updateDataBitsControl();
			updateParityControl();
			updateStopBitsControl();
			updateFlowControlControl();
			updateUseModemControl();
			updatePhoneNumberControl();
		}

		// call to update all controls
		private void updateControls() {
			// For each of the five protocols, updateProtocolControl already ends in
			// updatePortParams through selectProtocol; this call writes the same fields again.
			updateProtocolControl();
			updatePortParams();
		}


		private void updateCodePageSerialControl() {
            setSelectedSerialCodePage(codePageSerial);
		}

		// Set the enable state of all port option controls in the control.
		public void setPortOptionEnableState(bool state) {
			// Sets the protocol, port and modem controls at once and leaves the code page combo
			// and button untouched. A later protocol change re-enables or disables the port and
			// phone controls by its own rules.
			cbPortOutputConfigProtocol.Enabled = state;
			cbPortOutputConfigBaudRate.Enabled = state;
			cbPortOutputConfigDataBits.Enabled = state;
			cbPortOutputConfigParity.Enabled = state;
			cbPortOutputConfigStopBits.Enabled = state;
			cbPortOutputConfigFlowControl.Enabled = state;
			ckPortOutputConfigExternalModem.Enabled = state;
			txtPhoneNumber.Enabled = state;
			lblPhoneNumber.Enabled = state;
		}

		// Show or hide external modem options.
		private void showModemOption(bool showState) {
			lblPortOutputConfigExternalModem.Visible = showState;
			ckPortOutputConfigExternalModem.Visible = showState;
			lblPhoneNumber.Visible = showState;
			txtPhoneNumber.Visible = showState;
		}
		private void enableModemOption(bool enableState) {
			txtPhoneNumber.Enabled = enableState;
			lblPhoneNumber.Enabled = enableState;
		}
		// Enable / Disable port options
		private void enablePortOption(bool enableState) {
			// Leaves the protocol combo enabled, so the user can still switch away from a protocol
			// with fixed settings.
			cbPortOutputConfigBaudRate.Enabled = enableState;
			cbPortOutputConfigDataBits.Enabled = enableState;
			cbPortOutputConfigParity.Enabled = enableState;
			cbPortOutputConfigStopBits.Enabled = enableState;
			cbPortOutputConfigFlowControl.Enabled = enableState;
		}

		#region Get/Set Properties
		/// <summary>
		/// The setter casts any int to EProtocols, selects it in the combo, applies that protocol's
		/// defaults and raises Notify.
		/// </summary>
		[Browsable(false)]
		public int Protocol {
			get { return (int)protocol; }
			set {
				protocol = (EProtocols) value;
				updateProtocolControl();
			}
		}
		[Browsable(false)]
		public string ProtocolName {
			get { return (protocolName); }
		}
		[Browsable(false)]
		public bool isProtocolOutput {
			get { return(protocolIsOutput); }
		}
		/// <summary>
		/// Gets and sets a combo position, not a rate; see baudRate.
		/// </summary>
		[Browsable(false)]
		public int BaudRate {
			get { return baudRate; }
			set {
				baudRate = value;
				updateBaudRateControl();
			}
		}
		/// <summary>
		/// A position: 0 for 8 bits and 1 for 7 in the built-in list.
		/// </summary>
		[Browsable(false)]
		public int DataBits {
			get { return dataBits; }
			set {
				dataBits = value;
				updateDataBitsControl();
			}
		}
		/// <summary>
		/// Exposes the EParities number, while the combo uses portParityGetIndex positions. The
		/// handler casts the position back, so the two agree only when the enum numbers are None 0,
		/// Odd 1, Even 2.
		/// </summary>
		[Browsable(false)]
		public int Parity {
			get { return (int)parity; }
			set {
				parity = (EParities)value;
				updateParityControl();
			}
		}
		[Browsable(false)]
		public int StopBits {
			get { return (int)stopBits; }
			set {
				stopBits = (EStopBits)value;
				updateStopBitsControl();
			}
		}
		[Browsable(false)]
        public int FlowControl
        {
			get { return (int)flowControl; }
			set {
				flowControl = (EFlowControls)value;
				updateFlowControlControl();
			}
		}
		[Browsable(false)]
		public bool ExternalModem {
			get { return externalModem; }
			set {
				externalModem = value;
				updateUseModemControl();
			}
		}
		/// <summary>
		/// The getter returns the last validated text, since phoneNumber is copied from the box
		/// only in txtPhoneNumber_Validated.
		/// </summary>
		[Browsable(false)]
		public string PhoneNumber {
			get { return phoneNumber; }
			set {
				phoneNumber = value;
				updatePhoneNumberControl();
			}
		}
		/// <summary>
		/// Setting selects or appends that code page in cbSerialCharSet. An unsupported code page
		/// makes GetEncoding throw after the field has already been set.
		/// </summary>
		[Browsable(false)]
		public int CodePageSerial {
			get { return codePageSerial; }
			set {
				codePageSerial = value;
				updateCodePageSerialControl();
			}
		}
		#endregion

		/// <summary>
		/// Wraps an Encoding as a combo item, so the list shows the text from ToString and
		/// getCodePage recovers the number.
		/// </summary>
		private class EncodingComboWrapper {
			Encoding	encoding;
			public EncodingComboWrapper(Encoding enc) {
				encoding = enc;
			}
			public int getCodePage() {
				int ret = 0;
				if (encoding != null) {
					ret = encoding.CodePage;
				}
				return ret;
			}
			public override string ToString() {
				string ret = "Undefined";
				if (encoding != null) {
					// Displays as the code page in brackets, a dash, then the encoding name.
					ret = "(" + encoding.CodePage + ") - " + encoding.EncodingName;
				}
				return ret;
			}
		}
		#region User events
		private void PortOptionPanel_Load(object sender, System.EventArgs e) {
		}
		/// <summary>
		/// Position i becomes EProtocols value i; the defaults and Notify follow.
		/// </summary>
		private void cbPortOutputConfigProtocol_SelectedIndexChanged(object sender, System.EventArgs e) {
			protocol =  (EProtocols)cbPortOutputConfigProtocol.SelectedIndex;
			protocolChange();
		}
		/// <summary>
		/// Stores the new position as the current protocol's remembered rate. Kirk has no slot,
		/// since its combo is disabled and its rate fixed.
		/// </summary>
		private void cbPortOutputConfigBaudRate_SelectedIndexChanged(object sender, System.EventArgs e) {
			baudRate = cbPortOutputConfigBaudRate.SelectedIndex;
			switch (protocol) {
				case EProtocols.protocolSMS:				smsBaudRate = baudRate;		break;
				case EProtocols.protocolTAP:				tapBaudRate = baudRate;		break;
				case EProtocols.protocolScopeIn:			scopeInBaudrate = baudRate;		break;
				case EProtocols.protocolSpectralink:		spectralinkBaudrate = baudRate;	break;
			}
		}

		private void cbPortOutputConfigDataBits_SelectedIndexChanged(object sender, System.EventArgs e) {
			dataBits = cbPortOutputConfigDataBits.SelectedIndex;
		}
		private void cbPortOutputConfigParity_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Casts the position straight to EParities, unlike updateParityControl, which maps
			// through portParityGetIndex.
			parity = (EParities)cbPortOutputConfigParity.SelectedIndex;
		}
		private void cbPortOutputConfigStopBits_SelectedIndexChanged(object sender, System.EventArgs e) {
			stopBits = (EStopBits)cbPortOutputConfigStopBits.SelectedIndex;
		}
		private void cbPortOutputConfigFlowControl_SelectedIndexChanged(object sender, System.EventArgs e) {
			int idx = cbPortOutputConfigFlowControl.SelectedIndex;
			flowControl = portFlowControlGetMode(idx);
		}
		/// <summary>
		/// Uses Click rather than a checked-change event, so only user clicks update externalModem
		/// and the phone field's enable state.
		/// </summary>
		private void ckPortOutputConfigExternalModem_Click(object sender, System.EventArgs e) {
			externalModem = ckPortOutputConfigExternalModem.Checked;
			enableModemOption(externalModem);
		}

		/// <summary>
		/// Keeps digits, a comma anywhere but the first position, and a plus only at the first
		/// position. Positions refer to the raw text: "+1-555,12" becomes "+1555,12", and "-,5"
		/// keeps its comma because it sat at position 1. The caret is moved to the end after Text
		/// is replaced.
		/// </summary>
		private void txtPhoneNumber_TextChanged(object sender, System.EventArgs e) {
			string	newstr = "";
			string str = txtPhoneNumber.Text;
			for (int i = 0; i < str.Length; i++) {
				switch (str[i]) {
					case '0': case '1': case '2': case '3': case '4':
					case '5': case '6': case '7': case '8': case '9': {
						newstr = newstr + str[i];
						break;
					}
					case ',': {
						if (i > 0) {
							newstr = newstr + str[i];
						}
						break;
					}
					case '+': {
						if (i == 0) {
							newstr = newstr + str[i];
						}
						break;
					}
				}
			}
			txtPhoneNumber.Text = newstr;
			txtPhoneNumber.SelectionStart = newstr.Length;
		}
		/// <summary>
		/// Only here does the typed number reach phoneNumber, so PhoneNumber lags the box until
		/// validation runs.
		/// </summary>
		private void txtPhoneNumber_Validated(object sender, System.EventArgs e) {
			phoneNumber = txtPhoneNumber.Text;
		}

		/// <summary>
		/// Any selection change, including ones made in code, updates codePageSerial. With no
		/// selection, it gets the default encoding's code page.
		/// </summary>
		private void cbSerialCharSet_SelectedIndexChanged(object sender, System.EventArgs e) {
			codePageSerial = getSelectedSerialCodePage();
		}
		/// <summary>
		/// A click while the scan runs re-enters fillCodePageCombo and acts as a cancel.
		/// </summary>
		private void btnCharSet_Click(object sender, System.EventArgs e) {
			fillCodePageCombo();
		}
		#endregion
	}
}
