/*
 * Keeps one unit's settings in private fields and moves them between three places: a string-keyed
 * ListDictionary, a MITEVEXConfig object, and the public properties and get/set pairs. The
 * constructor calls clearData to set defaults. Each load method overwrites only the values it
 * finds, so loading onto a fresh object keeps the defaults for missing keys. Two sets of messages
 * and code pages are held side by side, one per encoding index. Every bulk operation also walks
 * the InputConfigCollection, passing each input either its index or an "Input<n>_" key prefix.
 * Call localise before validate, or the cross-input messages that validate adds are null.
 */
using System;
using System.Collections;
using System.Text;
using System.Collections.Specialized;

using TalnoVan;

namespace WelbeTix
{
	/// <summary>
	/// Holds one unit's settings. It copies them to and from a ListDictionary or an MITEVEXConfig,
	/// and checks the inputs against each other.
	/// </summary>
	public class ConfigData
	{
		//
		// number of encodings with which we deal
		//
		const int NUM_ENCODINGS = 2;
		/// <summary>
		/// Index values for the per-encoding arrays and MITEVEXEncodedString slots; NUM_ENCODINGS
		/// must cover both.
		/// </summary>
		const int ENCODING_POCSAG = 0;
		const int ENCODING_SERIAL = 1;

		//
		// global error message - these are the strings used, should they not exist
		// in the resource file
		//
		const string keyValidationLatchNoReset = "ValidationLatchNoReset";
		/// <summary>
		/// Fallback text used when the resource table given to localise lacks the matching key;
		/// localiseDefault also seeds a table with these key and text pairs.
		/// </summary>
		const string defaultValidationLatchNoReset = "One or more latching inputs, but there is no reset defined.";
		const string keyValidationDisablingTooMany = "ValidationDisablingTooMany";
		const string defaultValidationDisablingTooMany = "More than One Disable Messaging input defined.";

		//
		// ListDictionary constant keys
		//
		const string configCodePage = "CodePage";
		/// <summary>
		/// Keys in the ListDictionary form. The per-encoding ones get the encoding index appended,
		/// so configCodePage becomes "CodePage0" and "CodePage1".
		/// </summary>
		const string configResetPrefixMessage = "ResetPrefixMessage";
		const string configEscalationMessage = "EscalationMessage";
		const string configThreePressPrefixMessage = "ThreePressPrefixMessage";
		const string configPortProtocol = "PortProtocol";
		const string configPortBaudRate = "PortBaudRate";
		const string configPortDataBits = "PortDataBits";
		const string configPortParity = "PortParity";
		const string configPortStopBits = "PortStopBits";
		const string configPortFlowControl = "PortFlowControl";
		const string configPortIsModem = "PortIsModem";
		const string configPortPhoneNumber = "PortPhoneNumber";
		const string configTransmitterProtocol = "TransmitterProtocol";
		const string configTransmitterType = "TransmitterType";
		const string configPocsagSpeed = "PocsagSpeed";
		const string configPocsagDataInvert = "PocsagDataInvert";
		const string configPocsagPttInvert = "PocsagPttInvert";
		const string configBusyDetectEnable = "BusyDetectEnable";
		const string configBusyDetectInvert = "BusyDetectInvert";
		const string configLicenseKey = "LicenseKey";
		const string configPortProtocolTAPPassword = "TAPPassword";
		const string configPortProtocolTAPMaxMessages = "TAPMaxMessages";
		const string configPortProtocolTAPSessionTimeout = "TAPSessionTimeout";
		const string configPortProtocolKirkMSFSetupII = "KirkMSFSetupII";
		/// <summary>
		/// Prefix for input keys: input 3 is handed "Input3_" and adds its own names after it.
		/// </summary>
		const string configInputs = "Input";

		/// <summary>
		/// Each holds one string per encoding index, read and written with [0] and [1], like
		/// codePage below.
		/// </summary>
		MITEVEXEncodedString resetPrefixMessage = new MITEVEXEncodedString ();
		MITEVEXEncodedString escalationMessage = new MITEVEXEncodedString ();
		MITEVEXEncodedString threePressPrefixMessage = new MITEVEXEncodedString ();
		/// <summary>
		/// Code page per encoding index, saved as decimal text in the ListDictionary form.
		/// </summary>
		int[] codePage = new int[NUM_ENCODINGS];

		int portProtocol;
		int portBaudRate;
		int portDataBits;
		int portParity;
		int portStopBits;
		int portFlowControl;
		bool portIsModem;
		string portPhoneNumber;

		int transmitterProtocol;
		int transmitterType;
		int pocsagSpeed;
		bool pocsagDataInvert;
		bool pocsagPttInvert;
		bool busyDetectEnable;
		bool busyDetectInvert;

		/// <summary>
		/// Created once here. clearData resets the existing inputs rather than replacing them, and
		/// the Inputs setter can swap in another collection, which every later loop then uses.
		/// </summary>
		InputConfigCollection inputs = new InputConfigCollection ();

		string licenseKey;
		int nodeID;

		// TAP protocol settings
		string portProtocolTAPPassword;
		int portProtocolTAPMaxMessages;
		int portProtocolTAPSessionTimeout;

		// kirk protocol settings
		bool portProtocolKirkMSFSetupII;

		/// <summary>
		/// Rebuilt by each validate call; getValidationErrors hands out a copy of it.
		/// </summary>
		System.Collections.Specialized.StringCollection validationErrors = new StringCollection ();

		// and the corresponding validation error messages
		string ValidationLatchNoReset;
		/// <summary>
		/// Null until localise runs; validate adds whatever value is here.
		/// </summary>
		string ValidationDisablingTooMany;

		public ConfigData()
		{
			// Fills every field with its default, so a load that finds no entries still leaves
			// every field set.
			clearData ();
		}

		/// <summary>
		/// Restores defaults in place. Both encodings get the code page reported by
		/// Encoding.GetEncoding(0) and fixed English message prefixes. Numeric port and transmitter
		/// settings become 0, flags become false, strings become empty and the TAP limits become
		/// 10. Each input then clears itself.
		/// </summary>
		public void clearData ()
		{
			for (int i = 0; i < NUM_ENCODINGS; i++)
			{
				codePage [i] = Encoding.GetEncoding (0).CodePage;
				resetPrefixMessage [i] = "Reset ";
				escalationMessage [i] = "Esc ";
				threePressPrefixMessage [i] = "Urgent ";
			}

			portProtocol = 0;
			portBaudRate = 0;
			portDataBits = 0;
			portParity = 0;
			portStopBits = 0;
			portFlowControl = 0;
			portIsModem = false;
			portPhoneNumber = "";

			transmitterProtocol = 0;
			transmitterType = 0;
			pocsagSpeed = 0;
			pocsagDataInvert = false;
			pocsagPttInvert = false;
			busyDetectEnable = false;
			busyDetectInvert = false;

			licenseKey = "";
			nodeID = -1;

			portProtocolTAPPassword = "";
			// The TAP limits default to 10, not to 0 like the other numbers.
			portProtocolTAPMaxMessages = 10;
			portProtocolTAPSessionTimeout = 10;
			portProtocolKirkMSFSetupII = false;

			for (int i = 0; i < inputs.NumInputs (); i++)
			{
				inputs [i].clearData ();
			}
		}

		private bool commentLine (string s)
		{
			s = s.Trim ();
			int j = s.IndexOf ('#');
			if (j == 0)
			{
				return true;
			}
			return false;
		}

		// retrieves a value from a hash table, or returns a default if not found
		private string stringsGetEntry (Hashtable ht, string key, string defaultValue)
		{
			string s = defaultValue;
			if (ht.ContainsKey (key))
			{
				// The cast throws InvalidCastException if the table holds a non-string under this
				// key.
				s = (string)ht[key];
			}
			return s;
		}

		// used to localise the defaults from one fixed set of resource file strings,
		// so that we can provide new default versions of the languages when the apm
		// programmer or monitor is configured for a different language
		public void localiseDefault (Hashtable ht)
		{
			// Hashtable.Add throws ArgumentException if either key is already in the table, so the
			// table passed in must not yet hold them.
			ht.Add (keyValidationLatchNoReset, defaultValidationLatchNoReset);
			ht.Add (keyValidationDisablingTooMany, defaultValidationDisablingTooMany);

			for (int i = 0; i < inputs.NumInputs (); i++)
			{
				inputs[i].localiseDefault (ht);
				return;
			}
		}

		/// <summary>
		/// Looks up each message in the resource table, keeping the English default for a missing
		/// key, then lets every input localise its own strings. Run this before validate so its
		/// cross-input messages are set.
		/// </summary>
		public void localise (Hashtable ht)
		{
			ValidationLatchNoReset = stringsGetEntry (ht, keyValidationLatchNoReset, defaultValidationLatchNoReset);
			ValidationDisablingTooMany = stringsGetEntry (ht, keyValidationDisablingTooMany, defaultValidationDisablingTooMany);

			for (int i = 0; i < inputs.NumInputs (); i++)
			{
				inputs[i].localise (ht);
			}
		}

		/// <summary>
		/// Returns true only when every input passes its own check and the cross-input rules hold
		/// among the enabled inputs. Example: inputs 0 and 2 are enabled and latching and none is
		/// marked LatchResetAll, so resetLatches stays -1 and the result is false with the latch
		/// message. If any input fails its own check, its errors are added and the cross-input
		/// checks are skipped entirely, so the caller then sees only per-input errors.
		/// </summary>
		public bool validate ()
		{
			bool allOK = true;
			bool anyLatching = false;
			// Index of the last enabled input marked LatchResetAll, or -1 if there is none; only
			// the -1 test matters below.
			int resetLatches = -1;
			int disableMessaging = 0;

			// Errors from an earlier call are dropped first, so the list reflects only this run.
			validationErrors.Clear ();

			for (int i = 0; i < inputs.NumInputs (); i++)
			{
				if (!inputs [i].validate (i))
				{
					allOK = false;
					// AddRange takes the input's copied error array, so all of that input's
					// messages come before any cross-input ones.
					validationErrors.AddRange (inputs[i].getValidationErrors ());
				}
				else if (inputs[i].Enabled)
				{
					// Disabled inputs take no part in the latch and disable-messaging tallies,
					// even if their flags are set.
					if (inputs[i].Latching)
					{
						anyLatching = true;
					}

					if (inputs[i].LatchResetAll)
					{
						resetLatches = i;
					}

					if (inputs[i].DisableMessaging)
					{
						disableMessaging++;
					}
				}
			}

			// The cross-input rules run only when no input failed on its own, and both of them can
			// add a message in the same call.
			if (allOK)
			{
				// Any enabled latching input requires some enabled input that passed its own check
				// and is flagged LatchResetAll.
				if (anyLatching && (resetLatches == -1))
				{
					allOK = false;
					validationErrors.Add (ValidationLatchNoReset);
				}

				// Two or more enabled inputs with DisableMessaging fail; zero or one is accepted.
				if (disableMessaging > 1)
				{
					allOK = false;
					validationErrors.Add (ValidationDisablingTooMany);
				}
			}

			return allOK;
		}

		/// <summary>
		/// Copies the errors from the last validate into a new array. The array is empty before any
		/// validate, or after one that passed.
		/// </summary>
		public string [] getValidationErrors ()
		{
			string[] s = new string[validationErrors.Count];
			validationErrors.CopyTo (s, 0);
			return s;
		}

		#region Private methods to load and save values from the config data to the UI

		//
		// loading and saving data: this copies the values to/from some external structure
		//
		// strings are done differently, to avoid conflict with the base ListDictionary.add (string key, int value)
		// method, and to keep the code to insert and retrieve the values neat
		//
		private string loadStringEntry (ListDictionary list, string key, string defaultValue)
		{
			string s = defaultValue;
			if (list.Contains (key))
			{
				// The cast throws InvalidCastException if the stored value is not a string;
				// nothing catches it here.
				s = (string)list[key];
			}
			return s;
		}

		/// <summary>
		/// A key that is present must hold decimal integer text. Otherwise int.Parse throws
		/// FormatException or OverflowException, and loadData stops part way with earlier fields
		/// already updated.
		/// </summary>
		private int loadIntEntry (ListDictionary list, string key, int defaultValue)
		{
			int i = defaultValue;
			if (list.Contains (key))
			{
				i = int.Parse ((string)list[key]);
			}
			return i;
		}

		/// <summary>
		/// bool.Parse accepts "True" or "False" in any letter case, which matches what saveData
		/// writes with bool.ToString; other text throws FormatException.
		/// </summary>
		private bool loadBoolEntry (ListDictionary list, string key, bool defaultValue)
		{
			bool b = defaultValue;
			if (list.Contains (key))
			{
				b = bool.Parse ((string)list[key]);
			}
			return b;
		}
		#endregion

		/// <summary>
		/// Overwrites a field only when its key is present, passing the current value in as the
		/// default, so missing keys keep what clearData or an earlier load set. Example: with just
		/// "PortBaudRate"="9600" in the list, only portBaudRate changes, to 9600.
		/// </summary>
		public void loadData (ListDictionary list)
		{
			for (int i = 0; i < NUM_ENCODINGS; i++)
			{
				// Keys carry the encoding index: loop pass 1 reads "CodePage1",
				// "ResetPrefixMessage1" and so on.
				codePage [i] = loadIntEntry (list, configCodePage + i.ToString (), codePage [i]);
				resetPrefixMessage [i] = loadStringEntry (list, configResetPrefixMessage + i.ToString (), resetPrefixMessage [i]);
				escalationMessage [i] = loadStringEntry (list, configEscalationMessage + i.ToString (), escalationMessage [i]);
				threePressPrefixMessage [i] = loadStringEntry (list, configThreePressPrefixMessage + i.ToString (), threePressPrefixMessage [i]);
			}
			
			portProtocol = loadIntEntry (list, configPortProtocol, portProtocol);
			portBaudRate = loadIntEntry (list, configPortBaudRate, portBaudRate);
			portDataBits = loadIntEntry (list, configPortDataBits, portDataBits);
			portParity  = loadIntEntry (list, configPortParity, portParity);
			portStopBits  = loadIntEntry (list, configPortStopBits, portStopBits);
			portFlowControl = loadIntEntry (list, configPortFlowControl, portFlowControl);
			portIsModem = loadBoolEntry (list, configPortIsModem, portIsModem);
			portPhoneNumber = loadStringEntry (list, configPortPhoneNumber, portPhoneNumber);

			transmitterProtocol = loadIntEntry (list, configTransmitterProtocol, transmitterProtocol);
			transmitterType = loadIntEntry (list, configTransmitterType, transmitterType);
			pocsagSpeed = loadIntEntry (list, configPocsagSpeed, pocsagSpeed);
			pocsagDataInvert = loadBoolEntry (list, configPocsagDataInvert, pocsagDataInvert);
			pocsagPttInvert = loadBoolEntry (list, configPocsagPttInvert, pocsagPttInvert);
			busyDetectEnable = loadBoolEntry (list, configBusyDetectEnable, busyDetectEnable);
			busyDetectInvert = loadBoolEntry (list, configBusyDetectInvert, busyDetectInvert);

			licenseKey = loadStringEntry (list, configLicenseKey, licenseKey);

			portProtocolTAPPassword = loadStringEntry (list, configPortProtocolTAPPassword, portProtocolTAPPassword);
			portProtocolTAPMaxMessages = loadIntEntry (list, configPortProtocolTAPMaxMessages, portProtocolTAPMaxMessages);
			portProtocolTAPSessionTimeout = loadIntEntry (list, configPortProtocolTAPSessionTimeout, portProtocolTAPSessionTimeout);
			portProtocolKirkMSFSetupII = loadBoolEntry (list, configPortProtocolKirkMSFSetupII, portProtocolKirkMSFSetupII);

			// Each input reads its own keys under the "Input<n>_" prefix, for example "Input0_"
			// for the first.
			for (int i = 0; i < inputs.NumInputs (); i++)
			{
				inputs[i].loadData (list, configInputs + i.ToString () + "_");
			}
		}

		/// <summary>
		/// The license key is copied whatever state config is in. Every other setting, and every
		/// input, is copied only when config.configIsValid() returns true; otherwise the current
		/// values stay.
		/// </summary>
		public void loadData (TalnoVan.MITEVEXConfig config)
		{
			licenseKey = config.LicenseKey;

			if (config.configIsValid ())
			{
				for (int i = 0; i < NUM_ENCODINGS; i++)
				{
					codePage [i] = config.getCodePage (i);
					resetPrefixMessage [i] = config.getResetPrefixMessage (i);
					escalationMessage [i] = config.getEscalationMessage (i);
					threePressPrefixMessage [i] =config.getThreePressPrefixMessage (i);
				}

				portProtocol = config.PortProtocol;
				portBaudRate = config.PortBaudRate;
				portDataBits = config.PortDataBits;
				portParity = config.PortParity;
				portStopBits = config.PortStopBits;
				portFlowControl = config.PortFlowControl;
				portIsModem = config.PortIsModem;
				portPhoneNumber = config.PortPhoneNumber;

				transmitterProtocol = config.TransmitterProtocol;
				transmitterType = config.TransmitterType;
				pocsagSpeed = config.PocsagSpeed;
				pocsagDataInvert = config.PocsagDataInvert;
				pocsagPttInvert = config.PocsagPttInvert;
				busyDetectEnable = config.BusyDetectEnable;
				busyDetectInvert = config.BusyDetectInvert;

				portProtocolTAPPassword = config.TAPProtocolPassword;
				portProtocolTAPMaxMessages = config.TAPProtocolMaxMessages;
				portProtocolTAPSessionTimeout = config.TAPProtocolSessionTimeout;
				portProtocolKirkMSFSetupII = config.KirkProtocolMSFSetupII;

				for (int i = 0; i < inputs.NumInputs (); i++)
				{
					inputs[i].loadData (i, config);
				}
			}
		}

		/// <summary>
		/// Writes every setting as text under the same keys loadData reads, including the inputs
		/// under their "Input&lt;n&gt;_" prefixes. ListDictionary.Add throws ArgumentException on a
		/// key already present, so the list must not yet hold any of these keys, and a second
		/// saveData into the same list throws on its first key.
		/// </summary>
		public void saveData (ListDictionary list)
		{
			for (int i = 0; i < NUM_ENCODINGS; i++)
			{
				// Numbers and flags go in as ToString text (true becomes "True"), so loadIntEntry
				// and loadBoolEntry can parse them back.
				list.Add (configCodePage + i.ToString (), codePage [i].ToString ());
				list.Add (configResetPrefixMessage + i.ToString (), resetPrefixMessage [i]);
				list.Add (configEscalationMessage + i.ToString (), escalationMessage [i]);
				list.Add (configThreePressPrefixMessage + i.ToString (), threePressPrefixMessage [i]);
			}
			
			list.Add (configPortProtocol, portProtocol.ToString ());
			list.Add (configPortBaudRate, portBaudRate.ToString ());
			list.Add (configPortDataBits, portDataBits.ToString ());
			list.Add (configPortParity, portParity.ToString ());
			list.Add (configPortStopBits, portStopBits.ToString ());
			list.Add (configPortFlowControl, portFlowControl.ToString ());
			list.Add (configPortIsModem, portIsModem.ToString ());
			list.Add (configPortPhoneNumber, portPhoneNumber);

			list.Add (configTransmitterProtocol, transmitterProtocol.ToString ());
			list.Add (configTransmitterType, transmitterType.ToString ());
			list.Add (configPocsagSpeed, pocsagSpeed.ToString ());
			list.Add (configPocsagDataInvert, pocsagDataInvert.ToString ());
			list.Add (configPocsagPttInvert, pocsagPttInvert.ToString ());
			list.Add (configBusyDetectEnable, busyDetectEnable.ToString ());
			list.Add (configBusyDetectInvert, busyDetectInvert.ToString ());

			list.Add (configLicenseKey, licenseKey);
			list.Add (configPortProtocolTAPPassword, portProtocolTAPPassword);
			list.Add (configPortProtocolTAPMaxMessages, portProtocolTAPMaxMessages.ToString ());
			list.Add (configPortProtocolTAPSessionTimeout, portProtocolTAPSessionTimeout.ToString ());
			list.Add (configPortProtocolKirkMSFSetupII, portProtocolKirkMSFSetupII.ToString ());

			for (int i = 0; i < inputs.NumInputs (); i++)
			{
				inputs[i].saveData (list, configInputs + i.ToString () + "_");
			}

		}

		/// <summary>
		/// Pushes every field, both encodings and each input into config. This is the reverse of
		/// loadData(MITEVEXConfig), but with no configIsValid check.
		/// </summary>
		public void saveData (MITEVEXConfig config)
		{	
			for (int i = 0; i < NUM_ENCODINGS; i++)
			{
				config.setCodePage (i, codePage [i]);
				config.setResetPrefixMessage (i, resetPrefixMessage [i]);
				config.setEscalationMessage (i, escalationMessage [i]);
				config.setThreePressPrefixMessage (i, threePressPrefixMessage [i]);
			}
			
			config.PortProtocol = portProtocol;
			config.PortBaudRate = portBaudRate;
			config.PortDataBits = portDataBits;
			config.PortParity = portParity;
			config.PortStopBits = portStopBits;
			config.PortFlowControl = portFlowControl;
			config.PortIsModem = portIsModem;
			config.PortPhoneNumber = portPhoneNumber;

			config.TransmitterProtocol = transmitterProtocol;
			config.TransmitterType = transmitterType;
			config.PocsagSpeed = pocsagSpeed;
			config.PocsagDataInvert = pocsagDataInvert;
			config.PocsagPttInvert = pocsagPttInvert;
			config.BusyDetectEnable = busyDetectEnable;
			config.BusyDetectInvert = busyDetectInvert;

			config.LicenseKey = licenseKey;
			config.TAPProtocolPassword = portProtocolTAPPassword;
			config.TAPProtocolMaxMessages = portProtocolTAPMaxMessages;
			config.TAPProtocolSessionTimeout = portProtocolTAPSessionTimeout;
			config.KirkProtocolMSFSetupII = portProtocolKirkMSFSetupII;

			for (int i = 0; i < inputs.NumInputs (); i++)
			{
				inputs[i].saveData (i, config);
			}
		}

		#region Private get and set methods
		/// <summary>
		/// Returns a 1-based input number, or 0 for none; if several are flagged, the lowest wins.
		/// Example: only index 2 flagged gives 3.
		/// </summary>
		private int getDisableMessagingInput ()
		{
			int b = 0;
			for (int i = 0; i < inputs.NumInputs (); i++)
			{
				if (inputs[i].DisableMessaging)
				{
					b = i + 1;
					break;
				}
			}
			return b;
		}

		/// <summary>
		/// Clears DisableMessaging on every input, then sets it on input value-1. A value of 0 or
		/// above the input count leaves no input flagged, so at most one input holds the flag after
		/// this call.
		/// </summary>
		private void setDisableMessagingInput (int value)
		{
			for (int i = 0; i < inputs.NumInputs (); i++)
			{
				inputs[i].DisableMessaging = false;
			}

			if (value > 0 && value <= inputs.NumInputs ())
			{
				inputs[value - 1].DisableMessaging = true;
			}
		}

		/// <summary>
		/// Same 1-based scheme as getDisableMessagingInput, applied to the LatchResetAll flag.
		/// </summary>
		private int getResetLatchedAlarmsInput ()
		{
			int b = 0;
			for (int i = 0; i < inputs.NumInputs (); i++)
			{
				if (inputs[i].LatchResetAll)
				{
					b = i + 1;
					break;
				}
			}
			return b;
		}

		/// <summary>
		/// Same clear-then-set scheme as setDisableMessagingInput, so at most one input holds
		/// LatchResetAll afterwards.
		/// </summary>
		private void setResetLatchedAlarmsInput (int value)
		{
			for (int i = 0; i < inputs.NumInputs (); i++)
			{
				inputs[i].LatchResetAll = false;
			}

			if (value > 0 && value <= inputs.NumInputs ())
			{
				inputs[value - 1].LatchResetAll = true;
			}
		}
		#endregion

		#region Properties (Public and Internal)

		/// <summary>
		/// Reads and writes the collection's LicensedInputs directly; nothing is stored in this
		/// object.
		/// </summary>
		public int NumLicensedInputs
		{
			get
			{
				return inputs.LicensedInputs;
			}
			set
			{
				inputs.LicensedInputs = value;
			}
		}

		/// <summary>
		/// Exposes the 1-based number used by the helpers above; each read scans the inputs again.
		/// </summary>
		public int DisableMessagingInput
		{
			get
			{
				return getDisableMessagingInput ();
			}
			set
			{
				setDisableMessagingInput (value);
			}
		}

		public int ResetLatchedAlarmsInput
		{
			get
			{
				return getResetLatchedAlarmsInput ();
			}
			set
			{
				setResetLatchedAlarmsInput (value);
			}
		}

		/// <summary>
		/// The index is an encoding index, 0 or 1, as used in the load and save loops.
		/// </summary>
		public string getResetPrefixMessage (int index)
		{
			return resetPrefixMessage [index];
		}

		public void setResetPrefixMessage (int index, string s)
		{
			resetPrefixMessage [index] = s;
		}

		public string getEscalationMessage (int index)
		{
			return escalationMessage [index];
		}

		public void setEscalationMessage (int index, string s)
		{
			escalationMessage [index] = s;
		}

		public string getThreePressPrefixMessage (int index)
		{
			return threePressPrefixMessage [index];
		}

		public void setThreePressPrefixMessage (int index, string s)
		{
			threePressPrefixMessage [index] = s;
		}

		/// <summary>
		/// Indexes outside 0 to NUM_ENCODINGS-1 throw IndexOutOfRangeException from the array.
		/// </summary>
		public int getCodePage (int index)
		{
			return codePage [index];
		}

		public void setCodePage (int index, int codePage)
		{
			this.codePage [index] = codePage;
		}

		public int PortProtocol
		{
			get
			{
				return portProtocol;
			}

			set
			{
				portProtocol = value;
			}
		}

		public int PortBaudRate
		{
			get
			{
				return portBaudRate;
			}

			set
			{
				portBaudRate = value;
			}
		}

		public int PortDataBits
		{
			get
			{
				return portDataBits;
			}

			set
			{
				portDataBits = value;
			}
		}

		public int PortParity
		{
			get
			{
				return portParity;
			}

			set
			{
				portParity = value;
			}
		}

		public int PortStopBits
		{
			get
			{
				return portStopBits;
			}

			set
			{
				portStopBits = value;
			}
		}

		public int PortFlowControl
		{
			get
			{
				return portFlowControl;
			}

			set
			{
				portFlowControl = value;
			}
		}

		public bool PortIsModem
		{
			get
			{
				return portIsModem;
			}

			set
			{
				portIsModem = value;
			}
		}

		public string PortPhoneNumber
		{
			get
			{
				return portPhoneNumber;
			}

			set
			{
				portPhoneNumber = value;
			}
		}

		public int TransmitterProtocol
		{
			get
			{
				return transmitterProtocol;
			}
			set
			{
				transmitterProtocol = value;
			}
		}

		public int TransmitterType
		{
			get
			{
				return transmitterType;
			}
			set
			{
				transmitterType = value;
			}
		}

		public int PocsagSpeed
		{
			get
			{
				return pocsagSpeed;
			}
			set
			{
				pocsagSpeed = value;
			}
		}

		public bool PocsagDataInvert
		{
			get
			{
				return pocsagDataInvert;
			}
			set
			{
				pocsagDataInvert = value;
			}
		}

		public bool PocsagPttInvert
		{
			get
			{
				return pocsagPttInvert;
			}
			set
			{
				pocsagPttInvert = value;
			}
		}

		public bool BusyDetectEnable
		{
			get
			{
				return busyDetectEnable;
			}
			set
			{
				busyDetectEnable = value;
			}
		}

		public bool BusyDetectInvert
		{
			get
			{
				return busyDetectInvert;
			}
			set
			{
				busyDetectInvert = value;
			}
		}

		public string LicenseKey
		{
			get
			{
				return licenseKey;
			}
			set
			{
				licenseKey = value;
			}
		}

		public int NodeID
		{
			get
			{
				return nodeID;
			}
		}

		public string PortProtocolTAPPassword
		{
			get
			{
				return portProtocolTAPPassword;
			}
			set
			{
				portProtocolTAPPassword = value;
			}
		}

		public int PortProtocolTAPMaxMessages
		{
			get
			{
				return portProtocolTAPMaxMessages;
			}
			set
			{
				portProtocolTAPMaxMessages = value;
			}
		}

		public int PortProtocolTAPSessionTimeout
		{
			get
			{
				return portProtocolTAPSessionTimeout;
			}
			set
			{
				portProtocolTAPSessionTimeout = value;
			}
		}

		public bool PortProtocolKirkMSFSetupII
		{
			get
			{
				return portProtocolKirkMSFSetupII;
			}
			set
			{
				portProtocolKirkMSFSetupII = value;
			}
		}

		/// <summary>
		/// Swapping the collection changes which inputs every later load, save, clear, localise and
		/// validate loop walks.
		/// </summary>
		public InputConfigCollection Inputs
		{
			get
			{
				return inputs;
			}
			set
			{
				inputs = value;
			}
		}
		#endregion
	}
}
