/*
 * Moves configuration values between the form's option panels and the shared configData object,
 * and reads and writes that data to .acd files or to a device through the comms panel. Each store
 * method copies a panel's values into configData or into form fields, and the matching load method
 * copies them back; collectConfigData and distributeConfigData run every pair in one pass. Files
 * hold a version header line followed by key=value lines in UTF-16, and loading rejects any file
 * whose header differs. The owner-drawn input list saves the edits of the input or advanced page
 * being left before it loads the page being entered. Device transfers switch to the comms page,
 * and the decoded data comes back later through aimDeviceCommsPanel_Notify.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Resources;
using System.Windows.Forms;
using System.IO;
using System.Text;

using System.Collections.Specialized;

using TalnoVan;
namespace WelbeTix {
    public partial class frmWelbeTix : System.Windows.Forms.Form {

	    /// <summary>
	    /// Copies the transmitter panel's protocol, type, speed, PTT and data inversion, and
	    /// carrier-detect settings into configData. collectConfigData calls it before a save
	    /// validates or writes the configuration.
	    /// </summary>
	    private void storeTransmitterValues() {
            configData.TransmitterProtocol      = transmitterOptionPanel.Protocol;
            configData.TransmitterType          = transmitterOptionPanel.Transmitter;
            configData.PocsagSpeed              = transmitterOptionPanel.Speed;
            configData.PocsagPttInvert          = transmitterOptionPanel.PttInvert;
            configData.PocsagDataInvert         = transmitterOptionPanel.DataInvert;
            configData.BusyDetectEnable         = transmitterOptionPanel.CarrierDetect;
            configData.BusyDetectInvert         = transmitterOptionPanel.CarrierDetectInvert;
	    }
        /// <summary>
        /// Pushes configData's transmitter settings back into the transmitter panel. reloadDisplay,
        /// distributeConfigData and the device-load notify handler call it.
        /// </summary>
        private void loadTransmitterValues() {
            transmitterOptionPanel.Transmitter  = configData.TransmitterType;
            transmitterOptionPanel.Speed        = configData.PocsagSpeed;
            transmitterOptionPanel.PttInvert    = configData.PocsagPttInvert;
            transmitterOptionPanel.DataInvert   = configData.PocsagDataInvert;
            transmitterOptionPanel.CarrierDetect= configData.BusyDetectEnable;
            transmitterOptionPanel.CarrierDetectInvert = configData.BusyDetectInvert;
        }

        /// <summary>
        /// Copies every serial panel setting into configData's Port* fields, including the TAP
        /// password, message limit, session timeout and the KirkMSFSetupII option.
        /// </summary>
        private void storePortValues() {
            configData.PortProtocol = serialOptionPanel.Protocol;
            configData.PortBaudRate = serialOptionPanel.BaudRate;
            configData.PortDataBits = serialOptionPanel.DataBits;
            configData.PortParity = serialOptionPanel.Parity;
            configData.PortStopBits = serialOptionPanel.StopBits;
            configData.PortFlowControl = serialOptionPanel.FlowControl;
            configData.PortIsModem = serialOptionPanel.ExternalModem;
            configData.PortPhoneNumber = serialOptionPanel.PhoneNumber;
            configData.PortProtocolTAPPassword = serialOptionPanel.TAPPassword;
            configData.PortProtocolTAPMaxMessages = serialOptionPanel.TAPMaxMessages;
            configData.PortProtocolTAPSessionTimeout = serialOptionPanel.TAPSessionTimeout;
            configData.PortProtocolKirkMSFSetupII = serialOptionPanel.KirkMSFSetupII;
        }

        private void loadPortValues() {
            // The serial license flag is handed to the panel before any setting is written, so the
            // panel already holds it when the property setters below run.
            bool licensed = licenseOptionPanel.SerialLicensed;
            serialOptionPanel.licensed = licensed;

            serialOptionPanel.Protocol = configData.PortProtocol;
            serialOptionPanel.BaudRate = configData.PortBaudRate;
            serialOptionPanel.DataBits = configData.PortDataBits;
            serialOptionPanel.Parity = configData.PortParity;
            serialOptionPanel.StopBits = configData.PortStopBits;
            serialOptionPanel.FlowControl = configData.PortFlowControl;
            serialOptionPanel.ExternalModem = configData.PortIsModem;
            serialOptionPanel.PhoneNumber = configData.PortPhoneNumber;
            serialOptionPanel.TAPPassword = configData.PortProtocolTAPPassword;
            serialOptionPanel.TAPMaxMessages = configData.PortProtocolTAPMaxMessages;
            serialOptionPanel.TAPSessionTimeout = configData.PortProtocolTAPSessionTimeout;
            serialOptionPanel.KirkMSFSetupII = configData.PortProtocolKirkMSFSetupII;
        }

        /// <summary>
        /// Reads the three message texts from the port 1 slot only. storeMessageValues writes the
        /// same text to both port slots, so port 1 reflects both after any store.
        /// </summary>
        private void loadMessageValues() {
            txtThreePressPrefix.Text                = configData.getThreePressPrefixMessage(GConst.CONTROL_IDX_PORT_1);
            txtEscalationMessage.Text               = configData.getEscalationMessage(GConst.CONTROL_IDX_PORT_1);
            txtResetPrefix.Text                     = configData.getResetPrefixMessage(GConst.CONTROL_IDX_PORT_1);
        }

        /// <summary>
        /// Each text box feeds both port indices. After this runs, the two slots of every message
        /// are identical, whatever they held before.
        /// </summary>
        private void storeMessageValues() {
            configData.setThreePressPrefixMessage(GConst.CONTROL_IDX_PORT_1,txtThreePressPrefix.Text);
            configData.setThreePressPrefixMessage(GConst.CONTROL_IDX_PORT_2,txtThreePressPrefix.Text);
            configData.setEscalationMessage(GConst.CONTROL_IDX_PORT_1,txtEscalationMessage.Text);
            configData.setEscalationMessage(GConst.CONTROL_IDX_PORT_2,txtEscalationMessage.Text);
            configData.setResetPrefixMessage(GConst.CONTROL_IDX_PORT_1,txtResetPrefix.Text);
            configData.setResetPrefixMessage(GConst.CONTROL_IDX_PORT_2,txtResetPrefix.Text);
        }
        /// <summary>
        /// Groups the loads for the advanced input page: the message texts first, then the two
        /// input-number combo boxes.
        /// </summary>
        private void loadAdvancedInputOptions() {
            loadMessageValues();
            loadInputAdvancedValues();
        }
        /// <summary>
        /// Store counterpart of loadAdvancedInputOptions, in the same order. collectConfigData uses
        /// it.
        /// </summary>
        private void storeAdvancedInputOptions() {
            storeMessageValues();
            storeInputAdvancedValues();
        }


        /// <summary>
        /// Fills each combo box with input numbers and selects the stored input. A combo box that
        /// is empty on entry is left untouched, because the Items.Count test runs before
        /// loadInputNumbers.
        /// </summary>
        private void loadInputAdvancedValues() {
            if(cbDisableMessagingInput.Items.Count > 0) {
                loadInputNumbers(cbDisableMessagingInput);
                int selectedIndex = configData.DisableMessagingInput;
                // The stored index is used only if it is below the item count; otherwise item 0 is
                // selected. For example, a stored 9 with 4 items selects item 0.
                if(cbDisableMessagingInput.Items.Count > selectedIndex) {
                    cbDisableMessagingInput.SelectedIndex = selectedIndex;
                }
                else {
                    cbDisableMessagingInput.SelectedIndex = 0;
                }
                // Writes back the index that was read from configData, not the index that was
                // selected on screen.
                configData.DisableMessagingInput = selectedIndex;
            }
            if(cbResetLatchedAlarms.Items.Count > 0) {
                loadInputNumbers(cbResetLatchedAlarms);
                int selectedIndex = configData.ResetLatchedAlarmsInput;
                if(cbResetLatchedAlarms.Items.Count > selectedIndex) {
                    cbResetLatchedAlarms.SelectedIndex = selectedIndex;
                }
                else {
                    cbResetLatchedAlarms.SelectedIndex = 0;
                }
                configData.ResetLatchedAlarmsInput = selectedIndex;
            }
        }

        private void storeInputAdvancedValues() {
            // this combo box has no value when switching between panels sometimes
            int selectedIndex = cbDisableMessagingInput.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected. Skipping that case keeps the input
            // number already held in configData instead of storing -1.
            if(selectedIndex >= 0) {
                configData.DisableMessagingInput = selectedIndex;
            }
            selectedIndex = cbResetLatchedAlarms.SelectedIndex;
            if(selectedIndex >= 0) {
                configData.ResetLatchedAlarmsInput = selectedIndex;
            }
        }

        /// <summary>
        /// Removes '\0' characters from the end of the string one at a time, and stops at the first
        /// other character. For example, "AB\0\0" becomes "AB", a string of nulls only becomes "",
        /// and an empty string is returned unchanged.
        /// </summary>
        private string stripTrailingNulls(string s) {
            // The length is read again after every Remove, so each pass looks at the new last
            // character.
            for(int len=s.Length; len>0; len=s.Length) {
                if(s[--len] != 0) break;
                s = s.Remove(len,1);
            }
            return s;
        }
        /// <summary>
        /// Rebuilds the description of every input from getTitle. The text is trimmed to empty if
        /// it holds only spaces, and trailing nulls are stripped, before setInputDescription stores
        /// it in the port 1 slot. If only the serial license is set, this copies the port 2 text
        /// into port 1.
        /// </summary>
        private void reloadInputValues() {
            char[] spaces = new char[] {' '};
            // BeginUpdate suspends list box redrawing while each description changes. EndUpdate
            // and Refresh then repaint the list once, using the new texts.
            this.listBoxInputs.BeginUpdate();
            for(int idx=0; idx<configData.Inputs.NumInputs(); ++idx) {
                InputConfig input = configData.Inputs[idx];
                string title = getTitle(input);
                if(title.TrimStart(spaces).Length == 0) {
                    title = "";
                }
                setInputDescription(idx,stripTrailingNulls(title));
            }
            this.listBoxInputs.EndUpdate();
            this.listBoxInputs.Refresh();
        }

        /// <summary>
        /// The selectedItem argument is not used; every call reloads the description of every
        /// input.
        /// </summary>
        private void setInputOptions(int selectedItem) {
            reloadInputValues();
        }

        /// <summary>
        /// Maps destination slots 0 to 3 onto the panel's four Destination properties. Any other
        /// index returns "", and the matching setter ignores it.
        /// </summary>
        private string getDestinationAddress(int idx) {
            string address = "";
            switch(idx) {
            case 0:
                address = inputOptionPanel.Destination1;
                break;
            case 1:
                address = inputOptionPanel.Destination2;
                break;
            case 2:
                address = inputOptionPanel.Destination3;
                break;
            case 3:
                address = inputOptionPanel.Destination4;
                break;
            }
            return address;
        }

        private void setDestinationAddress(int idx, string addr) {
            switch(idx) {
            case 0: inputOptionPanel.Destination1 = addr; break;
            case 1: inputOptionPanel.Destination2 = addr; break;
            case 2: inputOptionPanel.Destination3 = addr; break;
            case 3: inputOptionPanel.Destination4 = addr; break;
            }
        }

        /// <summary>
        /// Reads the via-POCSAG flag for destination slots 0 to 3. An index outside that range
        /// returns true.
        /// </summary>
        private bool getDestinationViaPocsag(int idx) {
            bool viaPocsag = true;
            switch(idx) {
            case 0: viaPocsag = inputOptionPanel.Destination1Via; break;
            case 1: viaPocsag = inputOptionPanel.Destination2Via; break;
            case 2: viaPocsag = inputOptionPanel.Destination3Via; break;
            case 3: viaPocsag = inputOptionPanel.Destination4Via; break;
            }
            return viaPocsag;
        }

        /// <summary>
        /// Sets the via-POCSAG flag for destination slots 0 to 3; other indices change nothing.
        /// </summary>
        private void setDestinationViaPocsag(int idx, bool viaPocsag) {
            switch(idx) {
            case 0: inputOptionPanel.Destination1Via = viaPocsag; break;
            case 1: inputOptionPanel.Destination2Via = viaPocsag; break;
            case 2: inputOptionPanel.Destination3Via = viaPocsag; break;
            case 3: inputOptionPanel.Destination4Via = viaPocsag; break;
            }
        }

        /// <summary>
        /// Reads the activation alert type for slots 0 to 3. Other indices return 0.
        /// </summary>
        private int getDestinationAlertType(int idx) {
            int alertType = 0;
            switch(idx) {
            case 0: alertType = inputOptionPanel.ActivationAlertType1; break;
            case 1: alertType = inputOptionPanel.ActivationAlertType2; break;
            case 2: alertType = inputOptionPanel.ActivationAlertType3; break;
            case 3: alertType = inputOptionPanel.ActivationAlertType4; break;
            }
            return alertType;
        }
        /// <summary>
        /// Writes the activation alert type for slots 0 to 3; other indices are ignored.
        /// </summary>
        private void setDestinationAlertType(int idx, int alertType) {
            switch(idx) {
            case 0: inputOptionPanel.ActivationAlertType1 = alertType; break;
            case 1: inputOptionPanel.ActivationAlertType2 = alertType; break;
            case 2: inputOptionPanel.ActivationAlertType3 = alertType; break;
            case 3: inputOptionPanel.ActivationAlertType4 = alertType; break;
            }
        }
        /// <summary>
        /// Escalation counterpart of getDestinationAddress: slots 0 to 3 map to Escalation1 through
        /// Escalation4, and other indices return "".
        /// </summary>
        private string getEscalationAddress(int idx) {
            string address = "";
            switch(idx) {
            case 0: address = inputOptionPanel.Escalation1; break;
            case 1: address = inputOptionPanel.Escalation2; break;
            case 2: address = inputOptionPanel.Escalation3; break;
            case 3: address = inputOptionPanel.Escalation4; break;
            }
            return address;
        }
        private void setEscalationAddress(int idx, string addr) {
            switch(idx) {
            case 0: inputOptionPanel.Escalation1 = addr; break;
            case 1: inputOptionPanel.Escalation2 = addr; break;
            case 2: inputOptionPanel.Escalation3 = addr; break;
            case 3: inputOptionPanel.Escalation4 = addr; break;
            }
        }
        /// <summary>
        /// Reads the escalation via-POCSAG flag for slots 0 to 3. Other indices return true.
        /// </summary>
        private bool getEscalationViaPocsag(int idx) {
            bool viaPocsag = true;
            switch(idx) {
            case 0: viaPocsag = inputOptionPanel.Escalation1Via; break;
            case 1: viaPocsag = inputOptionPanel.Escalation2Via; break;
            case 2: viaPocsag = inputOptionPanel.Escalation3Via; break;
            case 3: viaPocsag = inputOptionPanel.Escalation4Via; break;
            }
            return viaPocsag;
        }
        private void setEscalationViaPocsag(int idx, bool viaPocsag) {
            switch(idx) {
            case 0: inputOptionPanel.Escalation1Via = viaPocsag; break;
            case 1: inputOptionPanel.Escalation2Via = viaPocsag; break;
            case 2: inputOptionPanel.Escalation3Via = viaPocsag; break;
            case 3: inputOptionPanel.Escalation4Via = viaPocsag; break;
            }
        }
        /// <summary>
        /// Reads the escalation alert type for slots 0 to 3. Other indices return 0.
        /// </summary>
        private int getEscalationAlertType(int idx) {
            int alertType = 0;
            switch(idx) {
            case 0: alertType = inputOptionPanel.EscalationAlertType1; break;
            case 1: alertType = inputOptionPanel.EscalationAlertType2; break;
            case 2: alertType = inputOptionPanel.EscalationAlertType3; break;
            case 3: alertType = inputOptionPanel.EscalationAlertType4; break;
            }
            return alertType;
        }
        private void setEscalationAlertType(int idx, int alertType) {
            switch(idx) {
            case 0: inputOptionPanel.EscalationAlertType1 = alertType; break;
            case 1: inputOptionPanel.EscalationAlertType2 = alertType; break;
            case 2: inputOptionPanel.EscalationAlertType3 = alertType; break;
            case 3: inputOptionPanel.EscalationAlertType4 = alertType; break;
            }
        }

        /// <summary>
        /// Copies the input panel into configData for one input. Nothing is written for an invalid
        /// input number or for an input at or above NumLicensedInputs, so configData keeps the data
        /// of unlicensed inputs.
        /// </summary>
        private void storeInputValues(int inputNum) {
            if(!inputNumberValid(inputNum)) return;

            if(inputNum < configData.NumLicensedInputs) {
                InputConfig input = configData.Inputs[inputNum];

                input.Enabled           = inputOptionPanel.InputEnabled ;
                input.ActivationType    = inputOptionPanel.ActivationType ;
                // The edited description goes to both port slots, so it survives whichever license
                // getTitle later reads it under.
                input.setDescription(GConst.CONTROL_IDX_PORT_1,inputOptionPanel.DescriptionMessage);
                input.setDescription(GConst.CONTROL_IDX_PORT_2,inputOptionPanel.DescriptionMessage);
                input.ActivationDelay   = inputOptionPanel.ActivationDelay ;
                input.EscalationDelay   = inputOptionPanel.EscalationDelay ;
                input.EscalationRepeats = inputOptionPanel.EscalationRepeats ;
                input.ThreePressInputEnable     = inputOptionPanel.IsPulsed ;
                input.Latching          = inputOptionPanel.IsLatching ;
                // The panel shows cyclic escalation as a tick, and configData stores the inverse.
                // A ticked IsCyclic stores EscalationType as false, and loadInputValues inverts it
                // back.
                input.EscalationType    = !inputOptionPanel.IsCyclic ;
                input.SendResets        = inputOptionPanel.IsSendReset ;

                // Copies NUM_ADDRESSES destination and escalation slots through the helper methods
                // above, which map slots 0 to 3 only.
                for(int idxDest = 0; idxDest<NUM_ADDRESSES; ++idxDest) {
                    input.setDestViaPocsag(idxDest, getDestinationViaPocsag(idxDest));
                    input.setActivationMessageAlertType(idxDest, getDestinationAlertType(idxDest));
                    input.setDestinationAddress(idxDest,getDestinationAddress(idxDest));

                    input.setEscViaPocsag(idxDest, getEscalationViaPocsag(idxDest));
                    input.setEscalationMessageAlertType(idxDest, getEscalationAlertType(idxDest));
                    input.setEscalationAddress(idxDest,getEscalationAddress(idxDest));
                }
            }
        }
        /// <summary>
        /// Fills the input panel for one input. A licensed input enables the panel and shows its
        /// values. An unlicensed input disables the panel and shows blanks instead.
        /// </summary>
        private void loadInputValues(int inputNum) {
            if(!inputNumberValid(inputNum)) return;

            if(inputNum < configData.NumLicensedInputs) {
                InputConfig input = configData.Inputs[inputNum];
                inputOptionPanel.Enabled = true;
                inputOptionPanel.InputEnabled           = input.Enabled ;
                inputOptionPanel.ActivationType         = input.ActivationType ;
                // The description comes from getTitle: the port 1 text if POCSAG is licensed,
                // otherwise the port 2 text if serial is licensed, otherwise "".
                inputOptionPanel.DescriptionMessage     = getTitle(input);
                inputOptionPanel.ActivationDelay        = input.ActivationDelay ;
                inputOptionPanel.EscalationDelay        = input.EscalationDelay ;
                inputOptionPanel.EscalationRepeats      = input.EscalationRepeats ;
                inputOptionPanel.IsPulsed               = input.ThreePressInputEnable ;
                inputOptionPanel.IsLatching             = input.Latching ;
                // Inverts EscalationType back into the cyclic tick, matching storeInputValues.
                inputOptionPanel.IsCyclic               = !input.EscalationType ;
                inputOptionPanel.IsSendReset            = input.SendResets ;

                for(int idxDest = 0; idxDest<NUM_ADDRESSES; ++idxDest) {
                    setDestinationViaPocsag(idxDest, input.getDestViaPocsag(idxDest));
                    setDestinationAlertType(idxDest, input.getActivationMessageAlertType(idxDest));
                    setDestinationAddress(idxDest,input.getDestinationAddress(idxDest));

                    setEscalationViaPocsag(idxDest, input.getEscViaPocsag(idxDest));
                    setEscalationAlertType(idxDest, input.getEscalationMessageAlertType(idxDest));
                    setEscalationAddress(idxDest,input.getEscalationAddress(idxDest));
                }
            }
            else {
                // The blank values match the helpers' out-of-range defaults: via POCSAG true,
                // alert type 0 and an empty address.
                inputOptionPanel.Enabled = false;
                inputOptionPanel.InputEnabled           = false;
                inputOptionPanel.ActivationType         = 0;
                inputOptionPanel.DescriptionMessage     = "";
                inputOptionPanel.ActivationDelay        = 0;
                inputOptionPanel.EscalationDelay        = 0;
                inputOptionPanel.EscalationRepeats      = 0;
                inputOptionPanel.IsPulsed               = false;
                inputOptionPanel.IsLatching             = false;
                inputOptionPanel.IsCyclic               = false;
                inputOptionPanel.IsSendReset            = false;

                for(int idxDest = 0; idxDest<NUM_ADDRESSES; ++idxDest) {
                    setDestinationViaPocsag(idxDest, true);
                    setDestinationAlertType(idxDest, 0);
                    setDestinationAddress(idxDest,"");

                    setEscalationViaPocsag(idxDest, true);
                    setEscalationAlertType(idxDest, 0);
                    setEscalationAddress(idxDest,"");
                }
            }
        }

        /// <summary>
        /// Copies the device comms panel into form fields rather than configData, then stores the
        /// code pages. loadCommsValues reads these same fields back into the panel.
        /// </summary>
        private void storeCommsValues() {
            commPort = mitevexDeviceCommsPanel.DevicePort;
            preferedSerialMode = mitevexDeviceCommsPanel.PreferedSerialMode;
            preferedCommPort = mitevexDeviceCommsPanel.PreferedCommPort;
            preferedBaudRate = mitevexDeviceCommsPanel.PreferedBaudRate;
            preferedDataBits = mitevexDeviceCommsPanel.PreferedDataBits;
            preferedStopBits = mitevexDeviceCommsPanel.PreferedStopBits;
            preferedParity = mitevexDeviceCommsPanel.PreferedParity;
            preferedTargetAddress = mitevexDeviceCommsPanel.PreferedTargetAddress;
            autoDetect = mitevexDeviceCommsPanel.AutoDetect;
            portOptions = mitevexDeviceCommsPanel.PortOptions;
            storeCommsCodePage();
        }
        /// <summary>
        /// The POCSAG code page comes from the transmitter panel and goes to the port 1 index; the
        /// serial code page goes to the port 2 index. loadCommsCodePage reads them back with the
        /// same mapping.
        /// </summary>
        private void storeCommsCodePage() {
            codePagePocsag = transmitterOptionPanel.CodePagePocsag;
            codePageSerial = serialOptionPanel.CodePageSerial;
            configData.setCodePage(GConst.CONTROL_IDX_PORT_1,codePagePocsag);
            configData.setCodePage(GConst.CONTROL_IDX_PORT_2,codePageSerial);
        }
        /// <summary>
        /// Restores the comms panel from the form fields, then reloads the code pages from
        /// configData.
        /// </summary>
        private void loadCommsValues() {
            mitevexDeviceCommsPanel.DevicePort = commPort;
            mitevexDeviceCommsPanel.PreferedSerialMode = preferedSerialMode;
            mitevexDeviceCommsPanel.PreferedCommPort = preferedCommPort;
            mitevexDeviceCommsPanel.PreferedBaudRate = preferedBaudRate;
            mitevexDeviceCommsPanel.PreferedDataBits = preferedDataBits;
            mitevexDeviceCommsPanel.PreferedStopBits = preferedStopBits;
            mitevexDeviceCommsPanel.PreferedParity = preferedParity;
            mitevexDeviceCommsPanel.PreferedTargetAddress = preferedTargetAddress;
            mitevexDeviceCommsPanel.AutoDetect = autoDetect;
            mitevexDeviceCommsPanel.PortOptions = portOptions;
            loadCommsCodePage();
        }
        /// <summary>
        /// Reads both code pages from configData into the form fields and the two panels. File and
        /// device loads call it after configData.loadData, because the pages come from the loaded
        /// data.
        /// </summary>
        private void loadCommsCodePage() {
            codePagePocsag = configData.getCodePage(GConst.CONTROL_IDX_PORT_1);
            codePageSerial = configData.getCodePage(GConst.CONTROL_IDX_PORT_2);
            transmitterOptionPanel.CodePagePocsag = codePagePocsag;
            serialOptionPanel.CodePageSerial = codePageSerial;
        }
        /// <summary>
        /// Any report still open from an earlier check is closed first, so at most one report
        /// window is shown. It is shown only when validation fails.
        /// </summary>
        private bool validateConfiguration() {
            if(validationReport != null) {
                validationReport.Dispose();
                validationReport = null;
            }
            // configData.validate decides the result. The report lists whatever
            // getValidationErrors returns after that call.
            bool valid = configData.validate();
            if(!valid) {
                // Both texts come from the current resource string table, and the English text is
                // the fallback when an entry is missing.
                Hashtable curStrs = getResourceStringTable();

                string frmTitle = stringsGetEntry(curStrs,"frmValidationReport", "Validation Report");
                string heading = stringsGetEntry(curStrs,"ValidationHeading",
                                   "The following configuration errors were encountered:");
                validationReport = new ValidationReport(frmTitle, heading,
                                                        configData.getValidationErrors());
                
                validationReport.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                // Show opens a modeless window and returns at once, so the result below is
                // returned while the report stays open.
                validationReport.Show();
            }

            return valid;
        }

        /// <summary>
        /// Refreshes the message, port, transmitter and license displays. The input page and the
        /// comms panel are not touched here.
        /// </summary>
        private void reloadDisplay() {
            loadMessageValues();
            loadPortValues();
            loadTransmitterValues();
            loadLicenseValues();
        }

        /// <summary>
        /// Changing configVersionMajor or configVersionMinor changes this header, and files saved
        /// with the old header will no longer load.
        /// </summary>
        private string getConfigVersion() {
            // Becomes the first line of every saved file, and loadConfigFromStream compares it
            // character by character.
            return "AIM Config Version " +
                configVersionMajor.ToString() + "." +
                configVersionMinor.ToString();
        }
        /// <summary>
        /// Starts a blank configuration. Both code pages are set to the code page of
        /// Encoding.GetEncoding(0), the system default encoding, and the data in configData and
        /// mitevexConfig is cleared.
        /// </summary>
        private void newConfig() {
            this.codePagePocsag = Encoding.GetEncoding(0).CodePage;
            this.codePageSerial = Encoding.GetEncoding(0).CodePage;
            configData.clearData();
            mitevexConfig.resetConfig();
            // -1 marks that no input is current before the display is reloaded.
            currentInput = -1;
            reloadDisplay();
        }
        /// <summary>
        /// Accepts a name only if its extension is exactly ".acd". CompareTo is case-sensitive, so
        /// a name ending in ".ACD" is rejected.
        /// </summary>
        private bool isValidConfigurationFileName(string filename) {
            bool valid = false;
            if(Path.HasExtension(filename)) {
                string extension = Path.GetExtension(filename);
                if(extension.CompareTo(".acd") == 0) {
                    valid = true;
                }
            }
            return valid;
        }
        /// <summary>
        /// Reads a stream written by saveConfigToFile into a key-to-value dictionary. It returns
        /// null if the stream is empty or the header line differs from getConfigVersion; on those
        /// paths the caller closes the stream.
        /// </summary>
        private ListDictionary loadConfigFromStream(Stream stream) {
            ListDictionary configDict = new ListDictionary();
            StreamReader sr = new StreamReader(stream, new UnicodeEncoding());
            string verNum = sr.ReadLine();
            if(verNum == null) {
                return null;
            }
            if(verNum.CompareTo(getConfigVersion()) != 0) {
                return null;
            }
            char[] szEquals = new char[1];
            szEquals[0] = '=';
            string varName;
            string value;
            for(;;) {
                string line = sr.ReadLine();
                if(line == null) {
                    break;
                }
                // Splits at the first '=' only, so values may contain '='. For example, "Name=a=b"
                // gives key "Name" and value "a=b", and a line with no '=' gives its whole text as
                // the key with an empty value.
                string[] varValPair = line.Split(szEquals, 2);
                if(varValPair.Length > 0) {
                    varName = varValPair[0];
                    value = "";
                    if(varValPair.Length > 1) {
                        value = varValPair[1];
                    }
                    // ListDictionary.Add throws on a repeated key, so a key that appears twice, or
                    // a second blank line, stops the load with an exception.
                    configDict.Add(varName,value);
                }
            }
            sr.Close();
            return configDict;
        }

        /// <summary>
        /// Loads a named file into configData and refreshes the display. The result is false for a
        /// null name or a rejected header. File.OpenRead throws, rather than returning null, if the
        /// file cannot be opened.
        /// </summary>
        private bool loadConfigFromFile(string filename) {
            bool okay = false;
            if(filename != null) {
                Stream io;
                io = File.OpenRead(filename);
                if(io != null) {
                    ListDictionary configDict = loadConfigFromStream(io);
                    if(configDict != null) {
                        configData.loadData(configDict);
                        // The code pages are read after loadData because they come from the loaded
                        // data. The input list is then rebuilt so the descriptions show the new
                        // texts.
                        this.loadCommsCodePage();
                        adjustPageDisplay();
                        reloadDisplay();
                        setInputOptions(listBoxInputs_lastSelectedIndex);
                        okay = true;
                    }
                    io.Close();
                }
            }
            return okay;
        }

        /// <summary>
        /// Asks for a file with the configuration filter. The result is false if the dialog is
        /// cancelled or the file does not load.
        /// </summary>
        private bool loadConfigFromFile() {
            bool okay = true;
            openFileDialog1.Filter = ConfigFileFilter;
            openFileDialog1.FilterIndex = 1 ;
            openFileDialog1.RestoreDirectory = true ;
            okay = (openFileDialog1.ShowDialog() == DialogResult.OK);
            if(okay) {
                okay = loadConfigFromFile(openFileDialog1.FileName);
            }
            return okay;
        }
        /// <summary>
        /// Runs when the comms panel notifies the form after a transfer. Both configuration objects
        /// are cleared first, so if the panel holds no raw data, the display shows an empty
        /// configuration.
        /// </summary>
        private void aimDeviceCommsPanel_Notify(object sender, System.EventArgs e) {

            configData.clearData();
            mitevexConfig.resetConfig();
            lenLoadedConfig = mitevexDeviceCommsPanel.getRawConfigLen();
            dataLoadedConfig = mitevexDeviceCommsPanel.getRawConfig();
            if(lenLoadedConfig > 0 && dataLoadedConfig != null) {
                // The raw bytes are decoded into mitevexConfig first, and configData then loads
                // from that object.
                mitevexConfig.DecodeRawConfigData(lenLoadedConfig,dataLoadedConfig);
                configData.loadData(mitevexConfig);
                this.loadCommsCodePage();
            }
            // License values are loaded before the port values. loadPortValues reads the serial
            // license flag from licenseOptionPanel.
            loadLicenseValues();
            loadTransmitterValues();
            loadPortValues();
            loadMessageValues();
            loadInputAdvancedValues();
        }
        /// <summary>
        /// Only puts the comms panel in load mode and shows the comms page, and it always returns
        /// true. The data itself arrives later through aimDeviceCommsPanel_Notify.
        /// </summary>
        private bool loadConfigFromDevice() {
            mitevexDeviceCommsPanel.setLoadMode();
            // currentConfig is updated after changePage, which receives the old page as its second
            // argument.
            this.changePage(GConst.CONTROL_PAGE_COMMS,currentConfig);
            currentConfig = GConst.CONTROL_PAGE_COMMS;
            return true;
        }

        /// <summary>
        /// Writes the header line, then one key=value line per dictionary entry in the order
        /// saveData added them. The writer uses UTF-16 to match the reader, and File.Create
        /// replaces any existing file.
        /// </summary>
        private void saveConfigToFile(string filename) {
            if(filename != null) {
                Stream stream;
                stream = File.Create(filename);
                if(stream != null) {
                    ListDictionary configDict = new ListDictionary();
                    configData.saveData(configDict);

                    StreamWriter sw = new StreamWriter(stream, new UnicodeEncoding());
                    string verNum = getConfigVersion();
                    sw.WriteLine(verNum);
                    foreach (DictionaryEntry de in configDict)
                    {
                        String strToWrite = de.Key + "=" + de.Value;
                        sw.WriteLine(strToWrite);
                    }
                    sw.Flush();
                    sw.Close();
                    stream.Close();
                }
            }
        }

        /// <summary>
        /// Copies configData into mitevexConfig, then shows the comms page in save mode; the comms
        /// panel carries out the transfer.
        /// </summary>
        private void saveConfigToDevice() {
            configData.saveData(mitevexConfig);
            mitevexDeviceCommsPanel.setSaveMode();
            this.changePage(GConst.CONTROL_PAGE_COMMS,currentConfig);
            currentConfig = GConst.CONTROL_PAGE_COMMS;
        }
        /// <summary>
        /// Saves the edits of the page being left before currentInput changes, then loads the page
        /// being entered. A selection of -1 is replaced by the last index, so clearing the
        /// selection reloads the same item.
        /// </summary>
        private void listBoxInputs_SelectedIndexChanged(object sender, System.EventArgs e) {
            ListBox lb = (sender as ListBox);

            int selectedIndex = lb.SelectedIndex;
            if(selectedIndex == -1) {
                selectedIndex = listBoxInputs_lastSelectedIndex;
            }
            listBoxInputs_lastSelectedIndex = selectedIndex;

            // When the outgoing item is not a valid input number, it was the advanced page, so the
            // advanced values are stored instead.
            if(inputNumberValid(currentInput)) {
                storeInputValues(currentInput);
            }
            else {
                storeInputAdvancedValues();
            }
            currentInput = selectedIndex;
            if(inputNumberValid(currentInput)) {
                currentConfig = GConst.CONTROL_PAGE_INPUTS;
                adjustPageDisplay();
                loadInputValues(currentInput);
            }
            else {
                currentConfig = GConst.CONTROL_PAGE_INPUTSADVANCED;
                loadInputAdvancedValues();
                adjustPageDisplay();
            }
        }
        /// <summary>
        /// POCSAG licensing wins over serial licensing. With neither license, every title is empty.
        /// </summary>
        private string getTitle(InputConfig input) {
            if(licenseOptionPanel.PocsagLicensed) {
                return input.getDescription(GConst.CONTROL_IDX_PORT_1);
            }
            else if(licenseOptionPanel.SerialLicensed) {
                return input.getDescription(GConst.CONTROL_IDX_PORT_2);
            }
            return "";
        }
        /// <summary>
        /// Writes only the port 1 description, then invalidates the list box so the new text is
        /// drawn.
        /// </summary>
        private void setInputDescription(int inputNum, string description) {
            InputConfig input = configData.Inputs[inputNum];
            input.setDescription(GConst.CONTROL_IDX_PORT_1,description);
            listBoxInputs.Invalidate();
        }

        /// <summary>
        /// Draws one list row. An index past the last input shows the advanced-options label. A
        /// title of "Undefined" is drawn in grey italic, and an unlicensed input shows the
        /// unlicensed label in brown italic.
        /// </summary>
        private void listBoxInputs_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e) {
            listBoxInputs.DrawMode = DrawMode.OwnerDrawFixed;
            Brush brush = Brushes.Black;
            FontStyle style = FontStyle.Regular;

            string title;
            int index = e.Index;
            if(index >= configData.Inputs.NumInputs()) {
                title = txtAdvancedOptions;
            }
            else {
                InputConfig input = configData.Inputs[index];
                title = getTitle(input);
                char[] spaces = new char[] {' '};
                if(title.TrimStart(spaces).Length == 0) {
                    title = "";
                }
                if(title == "Undefined") {
                    style |= FontStyle.Italic;
                    brush = Brushes.DarkGray;
                }
                else {
                    // For licensed inputs, a disabled input is italic. An enabled one is coloured
                    // by activation type: 0 green, 1 orange, 2 blue, any other black.
                    bool customFormat = index < configData.NumLicensedInputs;
                    if(customFormat) {
                        if(!input.Enabled) {
                            style |= FontStyle.Italic;
                        }
                        else {
                            switch(input.ActivationType) {
                            case 0:
                                brush = Brushes.Green;
                                break;
                            case 1:
                                brush = Brushes.Orange;
                                break;
                            case 2:
                                brush = Brushes.Blue;
                                break;
                            }
                        }

                        // The checks run in this order, so DisableMessaging gives red bold, and
                        // LatchResetAll then replaces the colour with purple while the bold stays.
                        if(input.DisableMessaging) {
                            brush = Brushes.Red;
                            style |= FontStyle.Bold;
                        }

                        if(input.LatchResetAll) {
                            brush = Brushes.Purple;
                        }
                    }
                    else {
                        // input not licensed
                        title = txtInputUnlicensed;
                        style |= FontStyle.Italic;
                        brush = Brushes.Brown;
                    }
                }

                // Prefixes the 1-based number right-aligned in five characters. For example, index
                // 2 with title "Door" becomes "    3: Door".
                title = String.Format("{0,5:d}: {1}",index+1,title);
            }

            // A new font with the chosen style is built for each row and disposed after the text
            // is drawn.
            Font font = new Font(e.Font, style);
            if(((e.State & DrawItemState.Selected) == DrawItemState.Selected)) {
                using(Brush selBrush = new SolidBrush(Color.Gainsboro)) {
                    e.Graphics.FillRectangle(selBrush,0,e.Bounds.Top,e.Bounds.Width,e.Bounds.Height);
                }
                using(Pen p = new Pen(Color.RoyalBlue)) {
                    // The border is one pixel narrower and shorter than the row, so its right and
                    // bottom edges stay inside the row's bounds.
                    e.Graphics.DrawRectangle(p,new Rectangle(0,e.Bounds.Top,e.Bounds.Width-1,e.Bounds.Height-1));
                }
            }
            else {
                // Unselected rows are cleared with the system colour named "Window" before the
                // text is drawn.
                using(Brush clearBrush = new SolidBrush(Color.FromName("Window"))) {
                    e.Graphics.FillRectangle(clearBrush,0,e.Bounds.Top,e.Bounds.Width,e.Bounds.Height);
                }
            }
            e.Graphics.DrawString(title,font,brush,e.Bounds,StringFormat.GenericDefault);
            font.Dispose();
        }
        /// <summary>
        /// Allows a copy only when the first dropped file has the .acd extension; the other names
        /// are not checked.
        /// </summary>
        private void frmAimProgrammer_DragEnter(object sender, System.Windows.Forms.DragEventArgs e) {
            e.Effect = DragDropEffects.None;
            if(e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop)) {
                string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
                if(fileNames.Length > 0) {
                    string filename = fileNames[0];
                    if(isValidConfigurationFileName(filename)) {
                        e.Effect = DragDropEffects.Copy;
                    }
                }
            }
        }
        /// <summary>
        /// Loads the first dropped file and ignores the result. WinForms raises this only when
        /// DragEnter set an effect other than None.
        /// </summary>
        private void frmAimProgrammer_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
            string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
            if(fileNames.Length > 0) {
                string filename = fileNames[0];
                loadConfigFromFile(filename);
            }
        }

        private void frmAimProgrammer_DragLeave(object sender, System.EventArgs e) {
        }

        private void frmAimProgrammer_DragOver(object sender, System.Windows.Forms.DragEventArgs e) {
        }

        private void frmAimProgrammer_QueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs e) {
        }
        /// <summary>
        /// Gathers every panel into configData or the comms fields. storeInputValues changes
        /// nothing when currentInput is not a valid licensed input.
        /// </summary>
        private void collectConfigData() {
            storePortValues();
            storeTransmitterValues();
            storeInputValues(currentInput);
            storeAdvancedInputOptions();
            storeLicenseValues();
            storeCommsValues();
        }

        /// <summary>
        /// Reverse of collectConfigData: every panel is loaded from configData or the comms fields,
        /// in the same order.
        /// </summary>
        private void distributeConfigData() {
            loadPortValues();
            loadTransmitterValues();
            loadInputValues(currentInput);
            loadAdvancedInputOptions();
            loadLicenseValues();
            loadCommsValues();
        }
        /// <summary>
        /// A change, creation, deletion or rename in the watched folder reloads the language
        /// choices.
        /// </summary>
        private void fileSystemWatcher1_Changed(object sender, System.IO.FileSystemEventArgs e) {
            loadLanguageOptions();
        }

        private void fileSystemWatcher1_Created(object sender, System.IO.FileSystemEventArgs e) {
            loadLanguageOptions();
        }

        private void fileSystemWatcher1_Deleted(object sender, System.IO.FileSystemEventArgs e) {
            loadLanguageOptions();
        }

        private void fileSystemWatcher1_Renamed(object sender, System.IO.RenamedEventArgs e) {
            loadLanguageOptions();
        }

        /// <summary>
        /// changePage receives the old page as its second argument, so currentConfig is updated
        /// only after the call.
        /// </summary>
        private void buttonSelectLanguage_Click(object sender, System.EventArgs e) {
            resetSidebarButtons();
            selectButton(buttonSelectLanguage);
            changePage(GConst.CONTROL_PAGE_LANGUAGE,currentConfig);
            currentConfig = GConst.CONTROL_PAGE_LANGUAGE;
        }

        private void buttonNewConfiguration_Click(object sender, System.EventArgs e) {
            resetSidebarButtons();
            // After the blank configuration is set up, PerformClick raises the licensing button's
            // Click handler to show that page.
            newConfig();
            buttonLicensing.PerformClick();
        }

        private void buttonLoadFromFile_Click(object sender, System.EventArgs e) {
            resetSidebarButtons();
            loadConfigFromFile();
        }

        private void buttonLoadFromDevice_Click(object sender, System.EventArgs e) {
            resetSidebarButtons();
            loadConfigFromDevice();
        }

        /// <summary>
        /// Collects the panels into configData and validates them before any dialog opens. If
        /// validation fails, the report is shown and nothing is saved; a cancelled dialog also
        /// writes nothing.
        /// </summary>
        private void buttonSaveToFile_Click(object sender, System.EventArgs e) {
            resetSidebarButtons();
            collectConfigData();
            if(validateConfiguration()) {
                saveFileDialog1.Filter = ConfigFileFilter;
                saveFileDialog1.FilterIndex = 1 ;
                saveFileDialog1.RestoreDirectory = true ;
                if(saveFileDialog1.ShowDialog() == DialogResult.OK) {
                    saveConfigToFile(saveFileDialog1.FileName);
                }
            }
        }
    }
}
