using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Resources;


namespace WelbeTix {
	// ***********************************************************************
    // ***********************************************************************
    // *** Form Class ***
	// ***********************************************************************
	// ***********************************************************************
	public partial class frmWelbeTix : System.Windows.Forms.Form {

        //*** Events ***
		// *************************************************************************
		// save to device
		// *************************************************************************
		private void buttonSaveToDevice_Click (object sender, System.EventArgs e) {
			// Clear any pressed sidebar look first; the save path then works from the data already
			// gathered from the pages.
			resetSidebarButtons ();
			// Gather the page values into the configuration before checking it, so validation sees
			// what is on screen rather than stale data.
			collectConfigData ();
			// Nothing is written to the device unless the whole configuration passes validation.
			if (validateConfiguration()) {
				saveConfigToDevice ();
			}
		}


		// *************************************************************************
		// exit app
		// *************************************************************************
        private void buttonCancel_Click(object sender, System.EventArgs e) {
            resetSidebarButtons ();
            // Closing asks to confirm and saves the options, so the user is asked once.
            Close();
        } 


        // *************************************************************************
        /// <summary>
        /// see if we have a valid license for at least one device
        /// </summary>
        /// <returns>true if we do</c></returns>
        // *************************************************************************
        private bool validLicense () {
            // True when the licence panel reports a valid licence; the panel alone decides this.
            return (licenseOptionPanel.ValidLicense);
        }


        // *************************************************************************
        /// <summary>
        /// unhighlight all side-bar configuration buttons and highlight the one 
        /// provided
        /// </summary>
        /// <param name="b"></c>
        // *************************************************************************
        private void selectButton (Button b) {
            // button images
            Image imageSelected = imageList1.Images[idImageSidebarButtonActive];
            // Image 4 marks the selected button and image 3 an unselected one; optionButtonState
            // also uses image 3 for an enabled button, so the two places must agree.
            Image imageUnSelected = imageList1.Images[idImageSidebarButtonNormal];

            // Every sidebar button is set on each call, so at most one shows as selected and a
            // button other than these four leaves all of them unselected.
            buttonLicensing.BackgroundImage = (b == buttonLicensing ? imageSelected : imageUnSelected);
            buttonTransmitterConfig.BackgroundImage = (b == buttonTransmitterConfig ? imageSelected : imageUnSelected);
            buttonSerialConfig.BackgroundImage = (b == buttonSerialConfig ? imageSelected : imageUnSelected);
            buttonAlarmInputs.BackgroundImage = (b == buttonAlarmInputs ? imageSelected : imageUnSelected);
        } 


        // ************************************************************************
        /// <summary>
        /// hide the specifed page from the display
        /// </summary>
        /// <param name="pageNum">page number to hide</c>
        // ************************************************************************
        private void pageOut (int pageNum ) {
            // hide all the panels
            panelLanguageSelection.Visible = false;
            // Every panel is hidden before the old page is stored, so pageIn only has to make its
            // own panels visible.
            licenseOptionPanel.Visible = false;
            transmitterOptionPanel.Visible = false;
            serialOptionPanel.Visible = false;
            // The input list is hidden here and shown again only by the two input pages, since no
            // other page uses it.
            listBoxInputs.Visible = false;
            inputOptionPanel.Visible = false;
            panelInputAdvanced.Visible = false;
            mitevexDeviceCommsPanel.Visible = false;

            // store the value of the specific ui page
            switch (pageNum) {
                // An unknown page number stores nothing, but all panels are still hidden.
                case GConst.CONTROL_PAGE_LANGUAGE      : storeLanguageValues (); break;
                case GConst.CONTROL_PAGE_LICENSING     : storeLicenseValues (); break;
                case GConst.CONTROL_PAGE_TRANSMITTER   : storeTransmitterValues (); break;
                case GConst.CONTROL_PAGE_SERIAL        : storePortValues (); break;
                // The inputs page stores to currentInput, so currentInput must still name the
                // input that was on screen when the page is left.
                case GConst.CONTROL_PAGE_INPUTS        : storeInputValues (currentInput); break;
                case GConst.CONTROL_PAGE_INPUTSADVANCED 
                                                       : storeInputAdvancedValues(); break;
                case GConst.CONTROL_PAGE_COMMS         : storeCommsValues (); break;
            }
        } // pageOut 


        // ************************************************************************ 
        /// <summary>
        /// load the data and show the specified page
        /// </summary>
        /// <param name="pageNum">page number to display</c>
        // ************************************************************************
        private void pageIn (int pageNum) {
            // An unknown page number loads nothing and leaves every panel hidden.
            switch (pageNum) {
                case GConst.CONTROL_PAGE_LANGUAGE      : loadLanguageValues ();
                                                         panelLanguageSelection.Visible = true;
                                                         break;

                case GConst.CONTROL_PAGE_LICENSING     : loadLicenseValues ();
                                                         licenseOptionPanel.Visible = true;
                                                         break;

                case GConst.CONTROL_PAGE_TRANSMITTER   : loadTransmitterValues ();
                                                         transmitterOptionPanel.Visible = true;
                                                         break;

                case GConst.CONTROL_PAGE_SERIAL        : loadPortValues ();
                                                         serialOptionPanel.Visible = true;
                                                         break;

                // The values are loaded before the panel is made visible, so the page never shows
                // stale values.
                case GConst.CONTROL_PAGE_INPUTS        : loadInputValues (currentInput);
                                                         listBoxInputs.Visible = true;
                                                         inputOptionPanel.Visible = true;
                                                         break;

                case GConst.CONTROL_PAGE_INPUTSADVANCED 
                                                       : loadInputAdvancedValues ();
                                                         // The advanced page shares the input list with the
                                                         // inputs page, so moving between the two keeps the
                                                         // list on screen.
                                                         listBoxInputs.Visible = true;
                                                         panelInputAdvanced.Visible = true;
                                                         break;

                case GConst.CONTROL_PAGE_COMMS         : loadCommsValues ();
                                                         mitevexDeviceCommsPanel.Visible = true;
                                                         break;
            }
        } // pageIn 


        // ************************************************************************
        /// <summary>
        /// hide the current page and show the new one.  Data will be stored and
        /// and reloaded as necessary
        /// </summary>
        /// <param name="newPage">desired page</c>
        /// <param name="oldPage">old/current page</c>
        // ************************************************************************
        private void changePage (int newPage, int oldPage) {
            // The old page must be stored before the new one loads, because both may read and
            // write the same configuration data.
            pageOut (oldPage);
            pageIn (newPage);
        } // changePage


        // ************************************************************************
        /// <summary>
        /// reset the colours of the buttons
        /// </summary>
        // ************************************************************************
        private void resetSidebarButtons () {
            // Each button goes back to its normal image; the click handlers then set only the
            // chosen one to its down image.
            buttonLicensing.ImageIndex = idImageSidebarLicensingNormal;
            buttonTransmitterConfig.ImageIndex = idImageSidebarTransmitterNormal;
            buttonSerialConfig.ImageIndex = idImageSidebarSerialNormal;
            buttonAlarmInputs.ImageIndex = idImageSidebarInputsNormal;
        }


        // ************************************************************************
		/// <summary>
		/// licensing page display
		/// </summary>
		/// <param name="sender">provided event sender</c>
		/// <param name="e">provided events</c>
		// ************************************************************************
        private void buttonLicensing_Click(object sender, System.EventArgs e) {
			resetSidebarButtons ();
			buttonLicensing.ImageIndex = idImageSidebarLicensingDown;

			// currentConfig still holds the old page during changePage, so it is updated only
			// afterwards, letting that page's values be stored first.
			changePage (GConst.CONTROL_PAGE_LICENSING, currentConfig);
			currentConfig = GConst.CONTROL_PAGE_LICENSING;
        }
        

        // ************************************************************************
		/// <summary>
		/// transmitter page display
		/// </summary>
		/// <param name="sender">provided event sender</c>
		/// <param name="e">provided events</c>
		// ************************************************************************
		private void buttonTransmitterConfig_Click(object sender, System.EventArgs e) {
			resetSidebarButtons ();
			buttonTransmitterConfig.ImageIndex = idImageSidebarTransmitterDown;

			changePage (GConst.CONTROL_PAGE_TRANSMITTER, currentConfig);
			currentConfig = GConst.CONTROL_PAGE_TRANSMITTER;
		}
        

		// ************************************************************************
		/// <summary>
		/// serial page display
		/// </summary>
		/// <param name="sender">provided event sender</c>
		/// <param name="e">provided events</c>
		// ************************************************************************
		private void buttonSerialConfig_Click(object sender, System.EventArgs e) {
			resetSidebarButtons ();
			buttonSerialConfig.ImageIndex = idImageSidebarSerialDown;

			changePage (GConst.CONTROL_PAGE_SERIAL, currentConfig);
			currentConfig = GConst.CONTROL_PAGE_SERIAL;
		}
        

		// ************************************************************************
		/// <summary>
		/// inputs page display
		/// </summary>
		/// <param name="sender">provided event sender</c>
		/// <param name="e">provided events</c>
		// ************************************************************************
		private void buttonAlarmInputs_Click(object sender, System.EventArgs e) {
			resetSidebarButtons ();
			buttonAlarmInputs.ImageIndex = idImageSidebarInputsDown;

            // -1 means no input has been chosen yet, so the first input is used; it also has to be
            // a valid list index below.
            if (currentInput == -1) {
                currentInput = 0;
            }
            // Indexes above 15 are beyond the sixteen normal inputs (0 to 15) and open the
            // advanced page instead.
            if (currentInput > LAST_INPUT) {
                changePage (GConst.CONTROL_PAGE_INPUTSADVANCED, currentConfig);
				currentConfig = GConst.CONTROL_PAGE_INPUTSADVANCED;
            } else {
                changePage (GConst.CONTROL_PAGE_INPUTS, currentConfig);
				currentConfig = GConst.CONTROL_PAGE_INPUTS;
            }
			listBoxInputs.Focus (); // otherwise the button click below materializes itself into the listbox and it gets confused...
			// Setting SelectedIndex after the page change keeps the list selection in step with
			// currentInput.
			listBoxInputs.SelectedIndex = currentInput;
		}


        // ************************************************************************ 
		/// <summary>
		/// change a button's enable status
		/// </summary>
		/// <param name="b">button to set</c>
		/// <param name="state">enable / disable</c>
		// ************************************************************************
        private void optionButtonState(Button b, bool state) {
            // Enabled and the background image are set together so a disabled button never looks
            // usable.
            b.Enabled = state;
            if (state == true) {
                // Image 3 is the unselected look; a later selectButton call may still change it to
                // the selected image.
                b.BackgroundImage = imageList1.Images[idImageSidebarButtonNormal]; // might not be selected
            } else {
                b.BackgroundImage = imageList1.Images[idImageSidebarButtonDisabled];  // alway disabled
            }
        } // method


        // ************************************************************************ 
		/// <summary>
		/// apply button states
		/// </summary>
		/// <param name="enable">global enable</c>
		// ************************************************************************
        private void optionButtonsState (bool enable) {
            // start a the top
            int CtrTop = 0;
            // Buttons are stacked from the top with no gap, each one the height of the licensing
            // button.
            int buttonHeight = buttonLicensing.Size.Height;
            int buttonTop = CtrTop;

            // licencing button always comes first
            buttonLicensing.Top = buttonTop;
            buttonTop = buttonTop + buttonHeight;

            // pocsag transmitter button
            if (licenseOptionPanel.PocsagLicensed == true) {
                buttonTransmitterConfig.Top = buttonTop;
                buttonTop = buttonTop + buttonHeight;
                buttonTransmitterConfig.Visible = true;
                optionButtonState (buttonTransmitterConfig, enable);
            } else {
                buttonTransmitterConfig.Visible = false;
            }

            // serial button
            if (licenseOptionPanel.SerialLicensed == true) {
                buttonSerialConfig.Top = buttonTop;
                buttonTop = buttonTop + buttonHeight;
                buttonSerialConfig.Visible = true;
                optionButtonState (buttonSerialConfig, enable);
            } else {
                buttonSerialConfig.Visible = false;
            }

            // inputs button and the inputs buttons
            if ((licenseOptionPanel.PocsagLicensed == true) || (licenseOptionPanel.SerialLicensed == true)) {
                buttonAlarmInputs.Top = buttonTop;
                buttonTop = buttonTop + buttonHeight;
                buttonAlarmInputs.Visible = true;
                optionButtonState (buttonAlarmInputs, enable);

                // Inputs list box
                listBoxInputs.Top = buttonTop;
                // The list fills the space from the last button down to the cancel button; if
                // there is no room, the height can be zero or negative.
                listBoxInputs.Height = buttonCancel.Top - buttonTop;
            } else {
                buttonAlarmInputs.Visible = false;
            }

            // cancel
            optionButtonState (buttonCancel, true);
        }


        // ************************************************************************ 
		/// <summary>
		/// start a mouse down event on listbox so we can do multi-selection
		/// </summary>
		/// <param name="sender">provided event sender</c>
		/// <param name="e">provided events</c>
		// ************************************************************************
		private void listBoxInputs_MouseDown (object sender, System.Windows.Forms.MouseEventArgs e) {
            // mouseIsDown lets MouseMove act only while a button is held, which is how dragging
            // across the list picks inputs.
            mouseIsDown = true;
            // Pressing in the list always switches to the inputs page, even from the advanced
            // page.
            if (currentConfig != GConst.CONTROL_PAGE_INPUTS) {
                currentConfig = GConst.CONTROL_PAGE_INPUTS;
                adjustPageDisplay ();
            }
		}


        // ************************************************************************ 
		/// <summary>
		/// end a mouse down event on the listbox so we can do multi-selection
		/// </summary>
		/// <param name="sender">provided event sender</c>
		/// <param name="e">provided events</c>
		// ************************************************************************
		private void listBoxInputs_MouseUp (object sender, System.Windows.Forms.MouseEventArgs e) {
            mouseIsDown = false;
		}


        // ************************************************************************ 
		/// <summary>
		/// have the design respond to selected inputs
		/// </summary>
		/// <param name="sender">provided event sender</c>
		/// <param name="e">provided events</c>
		// ************************************************************************
		private void listBoxInputs_MouseMove (object sender, System.Windows.Forms.MouseEventArgs e) {
            if (mouseIsDown == true) {
                // The values of the input being left are stored before currentInput is moved to
                // the new selection.
                int selectedInput = listBoxInputs.SelectedIndex;
                // inputNumberValid checks currentInput and ignores its argument, so this test is
                // always made against currentInput.
                if (inputNumberValid (currentInput) == true) {
                    storeInputValues (currentInput);
                } else {
                    storeInputAdvancedValues ();
                }
                // After this line, currentInput is the list selection; -1 means no item is
                // selected, and that goes down the advanced path.
                currentInput = selectedInput;

                if (inputNumberValid (currentInput) == true) {
                    if (currentConfig != GConst.CONTROL_PAGE_INPUTS) {
                        currentConfig = GConst.CONTROL_PAGE_INPUTS;
                        adjustPageDisplay ();
                    }
                    loadInputValues (currentInput);
                } else {
                    //---------------------------------
                    // Advanced input configuration
                    //---------------------------------
                    if (currentConfig != GConst.CONTROL_PAGE_INPUTSADVANCED) {
                        currentConfig = GConst.CONTROL_PAGE_INPUTSADVANCED;
                        // The advanced values are loaded only when first entering the advanced
                        // page, not again on every mouse move while on it.
                        loadInputAdvancedValues ();
                        adjustPageDisplay ();
                    }
                }
            }
        }


        // *** TalnoVan ***
        // ************************************************************************ 
		/// <summary>
		/// handle license changes
		/// </summary>
		/// <param name="sender">provided event sender</c>
		/// <param name="e">provided events</c>
		// ************************************************************************
        private void licenseOptionPanel_Notify(object sender, System.EventArgs e) {
            // Sidebar buttons are laid out again because licensing decides which pages exist, and
            // they are enabled only with a valid licence.
            optionButtonsState (licenseOptionPanel.ValidLicense);
            inputOptionPanel.PocsagLicensed = licenseOptionPanel.PocsagLicensed;
            inputOptionPanel.SerialLicensed = licenseOptionPanel.SerialLicensed;

            // The licensed input count goes into the configuration before the input values are
            // reloaded, so the reload uses the new count.
            configData.NumLicensedInputs = licenseOptionPanel.NumInputsLicensed;

            // labels need to reflect the license selection
            updateViaLabels ();
            
            // input advanced 
            loadInputAdvancedValues ();
            
            // reset the input values
            reloadInputValues ();
            // The page display is adjusted after the reload, so the panels show the data as the
            // new licence allows.
            adjustPageDisplay ();

            // background colour from the license
            bkRed = licenseOptionPanel.RedValue;         
            // The licence panel supplies the background colour, so it changes whenever the licence
            // changes.
            bkGreen = licenseOptionPanel.GreenValue;
            bkBlue = licenseOptionPanel.BlueValue;
            adjustBackgroundColour (bkRed, bkGreen, bkBlue);
        }


        // ************************************************************************ 
		/// <summary>
		/// handle changes in input activation
		/// </summary>
		/// <param name="sender">provided event sender</c>
		/// <param name="e">provided events</c>
		// ************************************************************************
        private void inputOptionPanel_ActivationTypeChange(object sender, 
                                        TalnoVan.InputOptionPanel.NotifyActivationTypeChangedEventArgs e) {
            // Changes are ignored while the advanced page is on screen, since then currentInput is
            // not one of inputs 0 to 15.
            if (inputNumberValid(currentInput) == true) {
                getInput(currentInput).Enabled = inputOptionPanel.InputEnabled;
                getInput(currentInput).ActivationType = e.ActivationType;
                // Invalidate makes the list redraw, because its items show each input's enabled
                // state and activation type.
                listBoxInputs.Invalidate ();
            }
        }


        // ************************************************************************ 
		/// <summary>
		/// handle changes in the main title
		/// </summary>
		/// <param name="sender">provided event sender</c>
		/// <param name="e">provided events</c>
		// ************************************************************************
        private void inputOptionPanel_MainTitleChanged(object sender, 
                                        TalnoVan.InputOptionPanel.NotifyMainTitleChangedEventArgs e) {
            if (inputNumberValid(currentInput) == true) {
                // Enabled is copied too, because the panel reports only the title and the enabled
                // box may have changed with it.
                getInput(currentInput).Enabled = inputOptionPanel.InputEnabled;
                setInputDescription (currentInput, e.Title);
            }
        }


        // ************************************************************************ 
		/// <summary>
		/// sanity check to make sure we're working on a number than can work
		/// </summary>
		/// <param name="inputNumber">input number</c>
		// ************************************************************************
        private bool inputNumberValid (int inputNumber) {
            // Valid inputs run from 0 to 15. This checks currentInput, not inputNumber.
            return ((currentInput >= FIRST_INPUT) && (currentInput <= LAST_INPUT));
        }


        // ************************************************************************ 
		/// <summary>
		/// get a specific input configuration
		/// </summary>
		/// <param name="inputNumber">input number</c>
		// ************************************************************************
        private InputConfig getInput (int inputNumber) {
            // The caller must give an index inside the Inputs array; no range check is made here.
            return configData.Inputs[inputNumber];
        }


        // ************************************************************************ 
		/// <summary>
		/// respond to protocol changes
		/// </summary>
		/// <param name="sender">provided event sender</c>
		/// <param name="e">provided events</c>
		// ************************************************************************
        private void serialOptionPanel_Notify(object sender, System.EventArgs e) {
            int newProtocol = serialOptionPanel.Protocol;

            // update labels
            updateViaLabels ();

            // load alert types comb
            inputOptionPanel.loadAlertTypeCombos ((TalnoVan.EProtocols)newProtocol);
            // The labels and alert type lists are refreshed before the new protocol is stored in
            // the configuration.
            configData.PortProtocol = newProtocol;
        }


        // ************************************************************************ 
		/// <summary>
		/// move the reset prefix message to the configuration object
		/// </summary>
		/// <param name="sender">provided event sender</c>
		/// <param name="e">provided events</c>
		// ************************************************************************
        private void txtResetPrefix_TextChanged(object sender, System.EventArgs e) {
            // One text box feeds both ports, so port 1 and port 2 always get the same reset
            // prefix.
            configData.setResetPrefixMessage (GConst.CONTROL_IDX_PORT_1, txtResetPrefix.Text);
            configData.setResetPrefixMessage (GConst.CONTROL_IDX_PORT_2, txtResetPrefix.Text);
        }


        // ************************************************************************ 
		/// <summary>
		/// move the escalation prefix message to the configuration object
		/// </summary>
		/// <param name="sender">provided event sender</c>
		/// <param name="e">provided events</c>
		// ************************************************************************
        private void txtEscalationMessage_TextChanged(object sender, 
                                                           System.EventArgs e) {
            // Both ports get the same escalation message on every change.
            configData.setEscalationMessage (GConst.CONTROL_IDX_PORT_1, txtEscalationMessage.Text);
            configData.setEscalationMessage (GConst.CONTROL_IDX_PORT_2, txtEscalationMessage.Text);
        }


        // ************************************************************************ 
		/// <summary>
		/// move the three-press message to the configuration object
		/// </summary>
		/// <param name="sender">provided event sender</c>
		/// <param name="e">provided events</c>
		// ************************************************************************
        private void txtThreePressPrefix_TextChanged(object sender, 
                                                          System.EventArgs e) {
            // Both ports get the same three-press prefix on every change.
            configData.setThreePressPrefixMessage (GConst.CONTROL_IDX_PORT_1, txtThreePressPrefix.Text);
            configData.setThreePressPrefixMessage (GConst.CONTROL_IDX_PORT_2, txtThreePressPrefix.Text);
        }


        // ************************************************************************ 
		/// <summary>
		/// handle changes in the reset latching alarms input
		/// </summary>
		/// <param name="sender">provided event sender</c>
		/// <param name="e">provided events</c>
		// ************************************************************************
        private void cbResetLatchedAlarms_SelectedIndexChanged(object sender, 
            System.EventArgs e) {
            int index = cbResetLatchedAlarms.SelectedIndex;
            // SelectedIndex is -1 when nothing is chosen, so that case is skipped and the stored
            // input stays as it was.
            if (index >= 0) {
                configData.ResetLatchedAlarmsInput = index;
                // The input pages are reloaded because this choice changes how the inputs are
                // shown.
                reloadInputValues ();
            }
        }


        // ************************************************************************ 
		/// <summary>
		/// handle changes in the disable messaging input
		/// </summary>
		/// <param name="sender">provided event sender</c>
		/// <param name="e">provided events</c>
		// ************************************************************************
        private void cbDisableMessagingInput_SelectedIndexChanged(object sender, 
            System.EventArgs e) {
            int index = cbDisableMessagingInput.SelectedIndex;
            if (index >= 0) {
                // A negative index is ignored, as for the reset latched alarms combo above.
                configData.DisableMessagingInput = index;
                reloadInputValues ();
            }
        }


        // ************************************************************************ 
		/// <summary>
		/// language file entry; the code is the middle part of the file name
		/// </summary>
		// ************************************************************************
        private class LangSelector {
            private string langFilename;
            private string langCode;

            public LangSelector (string filename) {
                langFilename = filename;
                langCode = decode ();
            }

            public string Name {
                get { return langFilename; }
            }

            public string Code {
                get { return langCode; }
            }

            private string decode () {
                // The code is kept only when the name has exactly three dot-separated parts; for
                // "name.xx.ext" the code is "xx".
                string[] parts = langFilename.Split (".".ToCharArray ());
                if (parts.Length == 3) {
                    return parts[1];
                }
                // A name with any other number of parts gets an empty code.
                return "";
            }
        } // class


        // ************************************************************************ 
		/// <summary>
		/// collection of language file entries
		/// </summary>
		// ************************************************************************
        private class LangSelectorCollection : System.Collections.CollectionBase {
            public LangSelectorCollection () {
            }

            /// <summary>
            /// Items are cast to LangSelector when read back, so the list should hold only
            /// LangSelector items.
            /// </summary>
            public LangSelector this[int idx] {
                get { return (LangSelector)List[idx]; }
                set { List[idx] = value; }
            }

            public int Add (LangSelector value) {
                return List.Add (value);
            }
        } // class

	} // Form class

} // namespace
