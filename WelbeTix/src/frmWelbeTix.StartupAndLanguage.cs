/*
 * Starts the application and sets up its appearance and language. Main runs the form, and its Load
 * handler resets control fonts, calls loadOptions, then may show a splash dialog before opening
 * the licensing page or starting a device read. loadOptions reads the saved options once, copies
 * them into form fields and calls loadResources. loadResources fills the shared string table from
 * the best matching strings file in the startup folder and hands that table to every page; the
 * Default methods instead fill the table with built-in strings. Choosing a language reloads all
 * text, and a confirmed close writes the settings back through saveOptions.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;
using System.Resources;
using System.IO;
using TalnoVan;
using System.Drawing.Drawing2D;
using System.Reflection;

namespace WelbeTix
{
	public partial class frmWelbeTix : System.Windows.Forms.Form
	{
        


		/// <summary>
		/// Windows Forms needs a single-threaded apartment on the UI thread for dialogs, the
		/// clipboard and other COM-based features, so Main carries this attribute.
		/// </summary>
		[STAThread]
		static void Main()
		{
            try
            {
                // A security exception is reported with a fixed, untranslated message, because no
                // strings have been loaded yet; any other error goes on with its own message.
                Application.Run(new frmWelbeTix());
            }
            catch (System.Security.SecurityException)
            {
                // The owner is null because the form could not be created or failed while running.
                MessageBox.Show(null, "This program cannot be run from a network", "Program security violation", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
            }
		}


        #region form FlatStyle adjust
        /// <summary>
        /// Walks the control tree depth-first. Each control that has a font gets a new Font object
        /// built from the same name, size, style, unit, GDI charset and vertical flag, so its look
        /// stays the same. Child collections are visited after the parent's font is set.
        /// </summary>
        static void RecursiveSetFontSize(Control.ControlCollection CtrlCollection, float dpi) 
        { 
            //If there are not controls, exit the subroutine 
            if (CtrlCollection.Count == 0) 
                return; 
 
            //Create the font object 
            Font objFont; 
 
            //Control object 
            Control YourControl; 
 
            //Run through each control and change the font according to the custom values 
            for (int i=0;i<CtrlCollection.Count;i++) 
            { 
                YourControl = CtrlCollection[i]; 
 
                // Controls with a null Font are skipped, but their children are still visited
                // below.
                if (YourControl.Font != null) 
                { 
                    float fontSize = YourControl.Font.Size;

                    //Create the new font by replacing the existing values 
                    objFont = new Font(YourControl.Font.Name, 
                        fontSize, 
                        YourControl.Font.Style, 
                        YourControl.Font.Unit, 
                        YourControl.Font.GdiCharSet, 
                        YourControl.Font.GdiVerticalFont); 
 
                    //Assign the font 
                    YourControl.Font = objFont; 
                } 
 
                //Check for child controls; if found do this subroutine 
                if (YourControl.Controls.Count > 0) 
                    RecursiveSetFontSize(YourControl.Controls,dpi); 
            } 
        }         

        /// <summary>
        /// Uses reflection, so any control type that exposes a FlatStyle property is changed
        /// without being listed here. Buttons, and classes derived from Button, get Popup; every
        /// other control with the property gets System. Children are handled after their parent.
        /// </summary>
        static void RecursiveSetFlatStyle(Control.ControlCollection CtrlCollection)
        {
            //If there are not controls, exit the subroutine 
            if (CtrlCollection.Count == 0) 
                return; 
 
            //Control object 
            Control YourControl; 

            PropertyInfo FlatStyleProperty;

            //Run through each control 
            for (int i=0;i<CtrlCollection.Count;i++) 
            { 
                YourControl = CtrlCollection[i];
 
                // GetProperty returns null when the type has no public FlatStyle property, so
                // controls such as plain panels are left as they are.
                FlatStyleProperty = YourControl.GetType().GetProperty("FlatStyle");
                if (FlatStyleProperty != null)
                {
                    if (YourControl is Button)
                    {
                        FlatStyleProperty.SetValue(YourControl, FlatStyle.Popup, null);                        
                    }
                    else
                    {
                        FlatStyleProperty.SetValue(YourControl, FlatStyle.System, null);                        
                    }
                }

                //Check for child controls; if found do this subroutine 
                if (YourControl.Controls.Count > 0) 
                    RecursiveSetFlatStyle(YourControl.Controls); 
            } 
        }


        #endregion

        /// <summary>
        /// Applies one colour to the form and to the seven option panels so they match.
        /// Color.FromArgb throws ArgumentException if any component is outside 0 to 255, for
        /// example a stored value of 300.
        /// </summary>
        private void adjustBackgroundColour(int red, int green, int blue)
        {
            Color bkColor = Color.FromArgb(red, green, blue);

            this.BackColor = bkColor;
            mitevexDeviceCommsPanel.BackColor = bkColor;
            panelLanguageSelection.BackColor = bkColor;
            licenseOptionPanel.BackColor = bkColor;
            transmitterOptionPanel.BackColor = bkColor;
            serialOptionPanel.BackColor = bkColor;
            panelInputAdvanced.BackColor = bkColor;
            inputOptionPanel.BackColor = bkColor;
        }

        /// <summary>
        /// Clears the background image on the form and the same seven panels, then hands the stored
        /// RGB values to the licensing panel and applies them as the background colour.
        /// </summary>
        private void useBackgroundImage()
        {
            Image backImage = null;
            this.BackgroundImage = backImage;
            mitevexDeviceCommsPanel.BackgroundImage = backImage;
            panelLanguageSelection.BackgroundImage = backImage;
            licenseOptionPanel.BackgroundImage = backImage;
            transmitterOptionPanel.BackgroundImage = backImage;
            serialOptionPanel.BackgroundImage = backImage;
            panelInputAdvanced.BackgroundImage = backImage;
            inputOptionPanel.BackgroundImage = backImage;

            if (backImage == null)
            {
                licenseOptionPanel.RedValue = bkRed;
                licenseOptionPanel.GreenValue = bkGreen;
                licenseOptionPanel.BlueValue = bkBlue;

                adjustBackgroundColour(bkRed, bkGreen, bkBlue);
            }
        }

        /// <summary>
        /// Copies the device page's current settings and the form's language, colour and splash
        /// fields into the options object, then writes it to ApplicationConfig. It does nothing
        /// when loadOptions has not created the options object.
        /// </summary>
        private void saveOptions()
        {
            if (options != null)
            {
                // The form fields are refreshed as well as the options object, so a later
                // deviceCommsPageLoadResources pushes these values back to the panel.
                autoDetect = mitevexDeviceCommsPanel.AutoDetect;
                portOptions = mitevexDeviceCommsPanel.PortOptions;

                options.CommPort = mitevexDeviceCommsPanel.PreferedCommPort;
                options.BaudRate = mitevexDeviceCommsPanel.PreferedBaudRate;
                options.DataBits = mitevexDeviceCommsPanel.PreferedDataBits;
                options.StopBits = mitevexDeviceCommsPanel.PreferedStopBits;
                options.Parity = mitevexDeviceCommsPanel.PreferedParity;
                options.SerialMode = mitevexDeviceCommsPanel.PreferedSerialMode;
                options.TargetAddress = mitevexDeviceCommsPanel.PreferedTargetAddress;

                options.AutoDetect = autoDetect;
                options.PortOptions = portOptions;

                options.SelectedLanguage = selectedLanguage;

                // Saved as false on every call, whatever was loaded.
                options.UseBackgroundImage = false;
                options.BackgroundRed = bkRed;
                options.BackgroundGreen = bkGreen;
                options.BackgroundBlue = bkBlue;

                // showSplash may have been changed by the splash dialog's skip choice during Load,
                // so that choice persists to the next start.
                options.ShowSplash = showSplash;

                options.save(ApplicationConfig);
            }
        }

        /// <summary>
        /// The first call builds the options object from the startup folder, loads it and applies
        /// its settings. Later calls only reload the strings for Application.CurrentCulture and
        /// leave the settings untouched.
        /// </summary>
        private void loadOptions()
        {
            if (options == null)
            {
                DirectoryInfo resourceDirectory = getResourcePath();
                options = new WelbeTixOptions(resourceDirectory.FullName);
                options.load(ApplicationConfig);

                // A missing heading picture keeps the designer image.
                Image img = options.HeadingPicture;
                if (img != null)
                {
                    this.pictureBoxHeading.Image = img;
                }

                Opacity = options.OpacityValue;

                // These fields are only read later by deviceCommsPageLoadResources, which runs
                // inside loadResources below, so they must be set before that call.
                preferedCommPort = options.CommPort;
                preferedBaudRate = options.BaudRate;
                preferedDataBits = options.DataBits;
                preferedStopBits = options.StopBits;
                preferedParity = options.Parity;
                preferedSerialMode = options.SerialMode;
                preferedTargetAddress = options.TargetAddress;

                autoDetect = options.AutoDetect;
                portOptions = options.PortOptions;

                // the device link's TCP mode, set before the device page is given the port
                commPort.useSocket = options.UseSocket;
                commPort.targetIP = options.TargetIP;
                commPort.socketPort = options.SocketPort;

                // Set before useBackgroundImage, which applies these values.
                bkRed = options.BackgroundRed;
                bkGreen = options.BackgroundGreen;
                bkBlue = options.BackgroundBlue;

                showSplash = options.ShowSplash;

                useBackgroundImage();

                selectedLanguage = options.SelectedLanguage;
                // An empty stored language means none was chosen yet, so the thread culture's name
                // is used, for example "en-GB".
                if (selectedLanguage == "")
                {
                    selectedLanguage = Thread.CurrentThread.CurrentCulture.Name;
                }
               
                // The CultureInfo constructor throws if the stored name is not a culture the
                // system knows.
                CultureInfo ci = new CultureInfo(selectedLanguage);
                loadResources(ci);
                // The list entry is matched by its display text, so makeLanguageDisplay must build
                // exactly the text that loadLanguageOptions added. If no entry matches, the
                // selection does not change.
                listBoxSelectLanguage.SelectedItem = makeLanguageDisplay(ci);
            }
            else
            {
                loadResources(Application.CurrentCulture);
            }
        }

        /// <summary>
        /// Joins the localised label and the version constant with one space. Both fields are set
        /// in optionListLoadResources, so the result is only complete after loadResources has run.
        /// </summary>
        private string getVersionNumber()
        {
            return txtVersionLabel + " " + txtVersionNumber;
        }

        #region form event handlers
        /// <summary>
        /// Startup order matters: fonts are reset before any text is loaded, options and strings
        /// are loaded before the version label is shown, and the splash needs the filled string
        /// table to localise itself.
        /// </summary>
        private void frmAimProgrammer_Load(object sender, System.EventArgs e)
        {
            // The button that saves the string table to a file is hidden at run time.
            btnStoreDefaultStrings.Visible = false;

            float dpiX;
            using (Graphics g = this.CreateGraphics())
            {
                dpiX = g.DpiX;
            }
            RecursiveSetFontSize(this.Controls, dpiX);

            loadOptions();

            labelVersion.Text = this.getVersionNumber();

            bool enableUpgradeSelection = true;
            bool loadConfig = false;

            // Without a splash, or when the splash closes with anything but OK, the licensing page
            // opens. Only an OK result starts a read from the device.
            if (showSplash)
            {
                SplashScreen splashScreen = new SplashScreen(bkRed, bkGreen, bkBlue);

                splashScreen.localise(getResourceStringTable());
                splashScreen.StartPosition = FormStartPosition.CenterScreen;
                DialogResult rcode = splashScreen.ShowDialog(this);
                // The dialog's skip choice is stored inverted in showSplash and is saved on close.
                showSplash = !splashScreen.SkipSplash;
                if (rcode == DialogResult.OK)
                {
                    loadConfig = true;
                    enableUpgradeSelection = false;
                }
                // ShowDialog does not dispose the form when it closes, so it is disposed here.
                splashScreen.Dispose();
            }

            if (enableUpgradeSelection)
            {
                // The licensing panel's notify handler runs before the click that shows the
                // licensing page.
                licenseOptionPanel_Notify(sender, e);
                buttonLicensing.PerformClick();
            }
            else if (loadConfig)
            {
                buttonLoadFromDevice.PerformClick();
            }
        }

        /// <summary>
        /// Asks the user to confirm the exit with the localised message and title. No is the
        /// default button, so pressing Enter keeps the program open.
        /// </summary>
        private bool exitDialog()
        {
            DialogResult d = MessageBox.Show(this, exitAreYouSureMessage, exitDialogTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

            return d == DialogResult.Yes;
        }
            #endregion
        /// <summary>
        /// Settings are saved only when the user confirms the exit. Otherwise setting Cancel keeps
        /// the form open and nothing is written.
        /// </summary>
        private void frmAimProgrammer_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {

            if (exitDialog())
            {
                saveOptions();
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Shows only the page at currentConfig and hides all others. If currentConfig is outside 0
        /// to numConfigs-1, every page is hidden.
        /// </summary>
        private void adjustPageDisplay()
        {
            for (int i = 0; i < numConfigs; i++)
            {
                configs[i].Visible = (i == currentConfig);
            }
        }

        #region language procedures

        /// <summary>
        /// Both the options file and the strings files are looked up in the application's startup
        /// folder.
        /// </summary>
        private DirectoryInfo getResourcePath()
        {
            string path;
            path = Application.StartupPath;

            DirectoryInfo d = new DirectoryInfo(path);
            return d;
        }

        private Image findFlagForCulture(string countryID)
        {
            return null;
        }

        private void addLanguageFlagToLanguageButton(CultureInfo ci)
        {
        }

        /// <summary>
        /// Returns the index of the first selector whose Code equals ci or one of its parent
        /// cultures, or -1 if none does. The outer loop runs over selectors, so list order wins
        /// over closeness. For example, for "de-AT" with selectors [en, de], "de-AT" and then "de"
        /// are tested against "en", then "de-AT" fails and "de" matches, so the result is 1. With
        /// [de, de-AT] the result is 0.
        /// </summary>
        private int findCompatibleLanguage(LangSelectorCollection sel, CultureInfo ci)
        {
            for (int i = 0; i < sel.Count; i++)
            {
                CultureInfo tstCultureInfo = ci;
                LangSelector tst = sel[i];

                // The walk stops at the invariant culture, whose Name is empty and whose Parent is
                // itself. The loop body still runs once, so an invariant ci is compared too.
                do
                {
                    if (tstCultureInfo.ToString() == tst.Code)
                    {
                        return i;
                    }
                    tstCultureInfo = tstCultureInfo.Parent;
                }
                while (tstCultureInfo.Name != "");
            }

            return -1;
        }

        /// <summary>
        /// Builds the list text as "DisplayName ( NativeName )", for example "German ( Deutsch )"
        /// for "de" under an English UI. This text is also used to find list entries, so both
        /// places must build it the same way.
        /// </summary>
        private string makeLanguageDisplay(CultureInfo ci)
        {
            string s = "";
            string n = ci.NativeName;
            string d = ci.DisplayName;
            if (n != null)
            {
                s = d + " ( " + n + " )";
            }
            return s;
        }

        /// <summary>
        /// Rebuilds the language list from the strings.&lt;code&gt;.txt files in the startup
        /// folder. Every selector added to langSelectors gets a list entry at the same position, so
        /// list index i and langSelectors[i] always refer to the same language. An exact match with
        /// the thread culture is selected first, and failing that the nearest compatible language.
        /// </summary>
        private void loadLanguageOptions()
        {
            // While this flag is set, selection changes made here do not reach
            // selectLanguageOption, so building the list does not reload every page.
            loadingLanguageOptions = true;
            DirectoryInfo resourceDirectory = getResourcePath();

            // The pattern needs a code part, so the neutral strings.txt is not listed as a
            // language.
            FileInfo [] list = resourceDirectory.GetFiles("strings.*.txt");

            listBoxSelectLanguage.Items.Clear();
            fileSystemWatcher1.Filter = "strings.*.txt";
            fileSystemWatcher1.Path = resourceDirectory.FullName;

            listBoxSelectLanguage.SelectedItem = null;

            langSelectors = new LangSelectorCollection();
            
            if (list.Length > 0)
            {
                
                for (int i = 0; i < list.Length; i++)
                    {
                    
                    // A selector with an empty Code is skipped. For any other code, the
                    // CultureInfo constructor throws if the code is not a culture the system
                    // knows.
                    LangSelector ls = new LangSelector(list[i].Name);
                    if (ls.Code != "")
                    {
                        CultureInfo ci = new CultureInfo(ls.Code);
                        if (ci.NativeName != null)
                        {
                            langSelectors.Add(ls);
                            string langDisplay = makeLanguageDisplay(ci);

                            listBoxSelectLanguage.Items.Add(langDisplay);

                            // Only an exact name match is selected here. Parent-culture matches
                            // are handled after the loop.
                            if (Thread.CurrentThread.CurrentCulture.Name == ls.Code)
                            {
                                listBoxSelectLanguage.SelectedItem = langDisplay;
                            }
                        }
                    }
                }
            }

            // find a compatible culture for the system culture
            if (listBoxSelectLanguage.SelectedItem == null)
            {
                // The index from langSelectors can be used as a list index because both lists were
                // filled in the same order.
                int i = findCompatibleLanguage(langSelectors, Thread.CurrentThread.CurrentCulture);
                if (i >= 0)
                {
                    this.listBoxSelectLanguage.SelectedIndex = i;
                }
            }
            else if (listBoxSelectLanguage.Items.Count > 0 &&
                     listBoxSelectLanguage.SelectedIndex == -1)
            {
                this.listBoxSelectLanguage.SelectedIndex = 0;
            }

            addLanguageFlagToLanguageButton(Thread.CurrentThread.CurrentCulture);
            // Cleared last, so user changes to the selection from now on reload the resources.
            loadingLanguageOptions = false;
        }

        /// <summary>
        /// Maps the selected list index to its selector, records its code as the language to save,
        /// and reloads every page's text for that culture. A selection of -1 does nothing.
        /// </summary>
        private void selectLanguageOption()
        {
            int selectorCode = listBoxSelectLanguage.SelectedIndex;
            if (selectorCode >= 0)
            {
                LangSelector ls = langSelectors[selectorCode];
                selectedLanguage = ls.Code;
                CultureInfo ci = new CultureInfo(ls.Code);

                addLanguageFlagToLanguageButton(ci);
                loadResources(ci);
            }
        }

        private void listBoxSelectLanguage_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!loadingLanguageOptions)
            {
                selectLanguageOption();
            }
        }
        #endregion

        #region strings handling
        /// <summary>
        /// Every load, default and save method works on this one shared Hashtable instance, so
        /// clearing it in loadStrings empties what every other reader sees, the splash included.
        /// </summary>
        private Hashtable getResourceStringTable()
        {
            return stringTable;
        }


        /// <summary>
        /// A line is a comment when its first non-blank character is '#'. For example, "  # note"
        /// gives true, while an empty string gives false because IndexOf returns -1.
        /// </summary>
        private bool commentLine(String s)
        {
            s = s.Trim();
            int index = s.IndexOf('#', 0);
            if (index == 0)
            {
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// Finds the most specific strings file by walking the culture's parent chain. For "de-AT"
        /// it tries strings.de-AT.txt, then strings.de.txt, then strings.txt. If none exists it
        /// returns early and the table keeps its old contents.
        /// </summary>
        private void loadStrings(CultureInfo ci)
        {

            DirectoryInfo resourceDirectory = getResourcePath();

            string culture = ci.Name;
            string path;
            FileInfo file;

            do
            {
                if (ci.Name != "")
                {
                    path = resourceDirectory.FullName + "\\strings." + ci.Name + ".txt";
                }
                else
                {
                    path = resourceDirectory.FullName + "\\strings.txt";
                }

                file = new FileInfo(path);
                if (file.Exists)
                {
                    break;
                }

                // The invariant culture is its own parent, so the walk ends once strings.txt has
                // been tried.
                if (ci.Name == "" && ci.Parent.Name == "")
                {
                    return;
                }

                ci = ci.Parent;
            }
            while (true);

            FileStream f = new FileStream(path, FileMode.Open, FileAccess.Read);
            // Files are read as UTF-16 (UnicodeEncoding), which is the same encoding saveStrings
            // writes.
            StreamReader reader = new StreamReader(f, new System.Text.UnicodeEncoding());


            char[] equalsChar = { '=' };
            Hashtable ht = getResourceStringTable();
            // The table is cleared only after a file has been found and opened, so a failed lookup
            // never leaves it empty.
            ht.Clear();

            string s;
            try
            {
                while ((s = reader.ReadLine()) != null)
                {
                    string[] keyPair = s.Split(equalsChar);
                    // Only lines with exactly one '=' are used. A value that contains '=' gives
                    // three or more parts and the line is skipped. Key and value keep their
                    // surrounding spaces.
                    if (keyPair.Length == 2)
                    {
                        if (!commentLine(keyPair[0]))
                        {
                            // Hashtable.Add throws ArgumentException on a repeated key. The
                            // finally block still closes the file, and the exception reaches the
                            // caller.
                            ht.Add(keyPair[0], keyPair[1]);
                        }
                    }
                }
            }
            finally
            {
                reader.Close();
                f.Close();
            }
        }

        /// <summary>
        /// Replaces the table's contents with the built-in strings of every page.
        /// </summary>
        private void defaultStrings()
        {
            Hashtable ht = getResourceStringTable();
            ht.Clear();
            defaultResources(ht);
        }


        /// <summary>
        /// Writes each table entry as one "key=value" line in UTF-16, so loadStrings can read the
        /// file back. Hashtable order is not defined, so line order can differ from one save to the
        /// next.
        /// </summary>
        private void saveStrings(string fileName)
        {
            Hashtable ht = getResourceStringTable();

            // FileMode.Create overwrites an existing file.
            FileStream f = new FileStream(fileName, FileMode.Create, FileAccess.Write);
            StreamWriter writer = new StreamWriter(f, new System.Text.UnicodeEncoding());

            foreach (DictionaryEntry x in ht)
            {
                writer.Write(x.Key);
                writer.Write("=");
                writer.Write(x.Value);
                writer.WriteLine();
            }

            writer.Flush();
            writer.Close();
            f.Close();


        }

        #endregion


        #region general control functions

        /// <summary>
        /// Saves whatever the table currently holds, which is the loaded language's strings unless
        /// defaultStrings has just run.
        /// </summary>
        private void btnStoreDefaultStrings_Click(object sender, System.EventArgs e)
        {
            saveFileDialog1.RestoreDirectory = true;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                saveStrings(saveFileDialog1.FileName);
            }
        }

        /// <summary>
        /// Returns the table's value for key, or defaultValue when the key is absent, so pages
        /// still get text when a strings file lacks some entries.
        /// </summary>
        private string stringsGetEntry(Hashtable ht, string key, string defaultValue)
        {
            string retString = defaultValue;
            if (ht.ContainsKey(key))
            {
                retString = (string)ht[key];
            }

            return retString;
        }

        /// <summary>
        /// Passes the protocol name to the input page only when the serial panel is in
        /// protocol-output mode; otherwise an empty string is passed.
        /// </summary>
        private void updateViaLabels()
        {
            string viaLabel = "";
            if (serialOptionPanel.isProtocolOutput)
            {
                viaLabel = serialOptionPanel.ProtocolName;
            }
            inputOptionPanel.loadMessageViaCombos(viaLabel);
        }

        #endregion


        #region localisation


        /// <summary>
        /// Adds the main window's built-in strings. Each key may be added only once, because
        /// Hashtable.Add throws on duplicates, so the table must start empty, as defaultStrings
        /// ensures.
        /// </summary>
        private void mainDefaultResources(Hashtable ht)
        {
            ht.Add(keyFormTitle, defaultFormTitle);

            ht.Add(keyConfigFileFilter, defaultConfigFileFilter);
            ht.Add(keyFileConfig, defaultFileConfig);
            ht.Add(keyFileConfigTip, defaultFileConfigTip);
            ht.Add(keyDeviceConfig, defaultDeviceConfig);
            ht.Add(keyDeviceConfigTip, defaultDeviceConfigTip);
            ht.Add(keySaveFileOptions, defaultSaveFileOptions);
            ht.Add(keySaveFileOptionsTip, defaultSaveFileOptionsTip);
            ht.Add(keySaveDevice, defaultSaveDevice);
            ht.Add(keySaveDeviceTip, defaultSaveDeviceTip);
            ht.Add(keySelectLanguage, defaultSelectLanguage);
            ht.Add(keySelectLanguageTip, defaultSelectLanguageTip);
            ht.Add(keySelectLicensing, defaultSelectLicensing);
            ht.Add(keySelectLicensingTip, defaultSelectLicensingTip);
            ht.Add(keyTransmitterConfig, defaultTransmitterConfig);
            ht.Add(keyTransmitterConfigTip, defaultTransmitterConfigTip);
            ht.Add(keySerialConfig, defaultSerialConfig);
            ht.Add(keySerialConfigTip, defaultSerialConfigTip);
            ht.Add(keySelectMessages, defaultSelectMessages);
            ht.Add(keySelectMessagesTip, defaultSelectMessagesTip);
            ht.Add(keySelectAlarmInputs, defaultSelectAlarmInputs);
            ht.Add(keySelectAlarmInputsTip, defaultSelectAlarmInputsTip);
            ht.Add(keyCancelButton, defaultCancelButton);
            ht.Add(keyCancelButtonTip, defaultCancelButtonTip);

            ht.Add(keyExitDialogMessage, defaultExitDialogMessage);
            ht.Add(keyExitDialogTitle, defaultExitDialogTitle);
        }

        void setToolTipText(ToolTip tip, Control ctrl, string tipText)
        {
            Utils.setToolTipText(tip, ctrl, tipText);
        }

        private void mainLoadResources(Hashtable ht)
        {
            // The window title is a fixed text and is not looked up in the table.
            this.Text = "MITEVEX/APM";
            ConfigFileFilter = stringsGetEntry(ht, keyConfigFileFilter, defaultConfigFileFilter);

            buttonLoadFromFile.Text = stringsGetEntry(ht, keyFileConfig, defaultFileConfig);
            setToolTipText(toolTip1, buttonLoadFromFile, stringsGetEntry(ht, keyFileConfigTip, defaultFileConfigTip));

            buttonLoadFromDevice.Text = stringsGetEntry(ht, keyDeviceConfig, defaultDeviceConfig);
            setToolTipText(toolTip1, buttonLoadFromDevice, stringsGetEntry(ht, keyDeviceConfigTip, defaultDeviceConfigTip));

            buttonSaveToFile.Text = stringsGetEntry(ht, keySaveFileOptions, defaultSaveFileOptions);
            setToolTipText(toolTip1, buttonSaveToFile, stringsGetEntry(ht, keySaveFileOptionsTip, defaultSaveFileOptionsTip));

            buttonSaveToDevice.Text = stringsGetEntry(ht, keySaveDevice, defaultSaveDevice);
            setToolTipText(toolTip1, buttonSaveToDevice, stringsGetEntry(ht, keySaveDeviceTip, defaultSaveDeviceTip));

            buttonSelectLanguage.Text = stringsGetEntry(ht, keySelectLanguage, defaultSelectLanguage);
            setToolTipText(toolTip1, buttonSelectLanguage, stringsGetEntry(ht, keySelectLanguageTip, defaultSelectLanguageTip));

            buttonLicensing.Text = stringsGetEntry(ht, keySelectLicensing, defaultSelectLicensing);
            setToolTipText(toolTip1, buttonLicensing, stringsGetEntry(ht, keySelectLicensingTip, defaultSelectLicensingTip));

            buttonTransmitterConfig.Text = stringsGetEntry(ht, keyTransmitterConfig, defaultTransmitterConfig);
            setToolTipText(toolTip1, buttonTransmitterConfig, stringsGetEntry(ht, keyTransmitterConfigTip, defaultTransmitterConfigTip));

            buttonSerialConfig.Text = stringsGetEntry(ht, keySerialConfig, defaultSerialConfig);
            setToolTipText(toolTip1, buttonSerialConfig, stringsGetEntry(ht, keySerialConfigTip, defaultSerialConfigTip));

            buttonAlarmInputs.Text = stringsGetEntry(ht, keySelectAlarmInputs, defaultSelectAlarmInputs);
            setToolTipText(toolTip1, buttonAlarmInputs, stringsGetEntry(ht, keySelectAlarmInputsTip, defaultSelectAlarmInputsTip));


            buttonCancel.Text = stringsGetEntry(ht, keyCancelButton, defaultCancelButton);
            setToolTipText(toolTip1, buttonCancel, stringsGetEntry(ht, keyCancelButtonTip, defaultCancelButtonTip));

            // These two texts are kept in fields because exitDialog reads them each time the form
            // closes.
            exitAreYouSureMessage = stringsGetEntry(ht, keyExitDialogMessage, defaultExitDialogMessage);
            exitDialogTitle = stringsGetEntry(ht, keyExitDialogTitle, defaultExitDialogTitle);
        }


        private void languageSelectionDefaultResources(Hashtable ht)
        {
        }

        private void languageSelectionLoadResources(Hashtable ht)
        {
        }

        /// <summary>
        /// Adds the new-configuration button's strings, then lets the licensing panel add its own
        /// keys to the same table.
        /// </summary>
        private void licensingDefaultResources(Hashtable ht)
        {
            ht.Add(keyNewConfig, defaultNewConfig);
            ht.Add(keyNewConfigTip, defaultNewConfigTip);
            licenseOptionPanel.localiseDefault(ht);
        }

        /// <summary>
        /// Sets the new-configuration button's text and tooltip, then lets the licensing panel read
        /// its own keys from the table.
        /// </summary>
        private void licensingLoadResources(Hashtable ht)
        {
            buttonNewConfiguration.Text = stringsGetEntry(ht, keyNewConfig, defaultNewConfig);
            setToolTipText(toolTip1, buttonNewConfiguration, stringsGetEntry(ht, keyNewConfigTip, defaultNewConfigTip));
            licenseOptionPanel.localise(ht);
        }


        private void optionListDefaultResources(Hashtable ht)
        {

            ht.Add(keyInputUnlicensed, defaultInputUnlicensed);
            ht.Add(keyInputOptionAdvanced, defaultInputOptionAdvanced);
            ht.Add(keyVersionLabel, defaultVersionLabel);
        }

        /// <summary>
        /// Also rebuilds the input list with one numbered entry per input, then adds the
        /// advanced-options entry, whose index therefore equals the input count.
        /// </summary>
        private void optionListLoadResources(Hashtable ht)
        {
            txtInputUnlicensed = stringsGetEntry(ht, keyInputUnlicensed, defaultInputUnlicensed);
            txtAdvancedOptions = stringsGetEntry(ht, keyInputOptionAdvanced, defaultInputOptionAdvanced);
            txtVersionLabel = stringsGetEntry(ht, keyVersionLabel, defaultVersionLabel);
            // The version number is a constant and is the same in every language.
            txtVersionNumber = cVersionNumber;

            listBoxInputs.Items.Clear();
            for (int i = 0; i < configData.Inputs.NumInputs(); i++)
            {
                // The format right-aligns the 1-based number in five characters, so input 0 shows
                // as "    1: ".
                listBoxInputs.Items.Add(String.Format("{0,5:d}: ", i+1));
            }

            listBoxInputs.Items.Add(txtAdvancedOptions);
        }

        private void inputPageDefaultResources(Hashtable ht)
        {
            inputOptionPanel.localiseDefault(ht);
        }

        private void inputPageLoadResources(Hashtable ht)
        {
            inputOptionPanel.localise(ht);
        }

        private void portPageDefaultResources(Hashtable ht)
        {
            serialOptionPanel.localiseDefault(ht);
        }

        private void portPageLoadResources(Hashtable ht)
        {
            serialOptionPanel.localise(ht);
        }

        private void transmitterPageDefaultResources(Hashtable ht)
        {
            transmitterOptionPanel.localiseDefault(ht);
        }

        private void transmitterPageLoadResources(Hashtable ht)
        {
            transmitterOptionPanel.localise(ht);
        }


        /// <summary>
        /// Some keys here use inline literal texts instead of default constants, and
        /// messagesPageLoadResources uses the same literals as fallbacks.
        /// </summary>
        private void messagesPageDefaultResources(Hashtable ht)
        {
            ht.Add(keyResetPrefix, "Reset Prefix Message");
            ht.Add(keyEscalationPrefix, defaultEscalationPrefix);
            ht.Add(keyPulsePrefix, defaultPulsePrefix);
            ht.Add(keyDisable, "Disable Messaging");
            ht.Add(keyLatchReset, "Reset Latched Alarms");

            ht.Add(keyInputIDNone, defaultInputIDNone);

            ht.Add(keyResetLatchedPrefixTip, "Reset Prefix Message");
            ht.Add(keyEscalatePrefixTip, defaultEscalatePrefixTip);
            ht.Add(keyPulsePrefixTip, defaultPulsePrefixTip);
            ht.Add(keyDisableMessagingTip, "Disable Messaging");
            ht.Add(keyResetLatchedTip, "Reset Latched Alarms");
        }

        /// <summary>
        /// Sets the message page's label texts and tooltips, then rebuilds the two input combo
        /// boxes so their "none" entry uses the newly loaded text.
        /// </summary>
        private void messagesPageLoadResources(Hashtable ht)
        {

            lblResetPrefix.Text = stringsGetEntry(ht, keyResetPrefix, "Reset Prefix Message");
            lblEscalationMessage.Text = stringsGetEntry(ht, keyEscalationPrefix, defaultEscalationPrefix);
            lblThreePressPrefix.Text = stringsGetEntry(ht, keyPulsePrefix, defaultPulsePrefix);
            lblDisableMessaging.Text = stringsGetEntry(ht, keyDisable, "Disable Messaging");
            lblResetLatchedAlarms.Text = stringsGetEntry(ht, keyLatchReset, "Reset Latched Alarms");

            txtInputIDNone = stringsGetEntry(ht, keyInputIDNone, defaultInputIDNone);

            resetLatchedPrefixTip = stringsGetEntry(ht, keyResetLatchedPrefixTip, "Reset Prefix Message");
            escalatePrefixTip = stringsGetEntry(ht, keyEscalatePrefixTip, defaultEscalatePrefixTip);
            pulsePrefixTip = stringsGetEntry(ht, keyPulsePrefixTip, defaultPulsePrefixTip);
            disableMessagingTip = stringsGetEntry(ht, keyDisableMessagingTip, "Disable Messaging");
            resetLatchedTip = stringsGetEntry(ht, keyResetLatchedTip, "Reset Latched Alarms");


            // Each tooltip is put on both the input control and its label, so hovering either one
            // shows the same help.
            setToolTipText(toolTip1, txtResetPrefix, resetLatchedPrefixTip);
            setToolTipText(toolTip1, lblResetPrefix, resetLatchedPrefixTip);

            setToolTipText(toolTip1, txtEscalationMessage, escalatePrefixTip);
            setToolTipText(toolTip1, lblEscalationMessage, escalatePrefixTip);

            setToolTipText(toolTip1, txtThreePressPrefix, pulsePrefixTip);
            setToolTipText(toolTip1, lblThreePressPrefix, pulsePrefixTip);

            setToolTipText(toolTip1, cbDisableMessagingInput, disableMessagingTip);
            setToolTipText(toolTip1, lblDisableMessaging, disableMessagingTip);

            setToolTipText(toolTip1, cbResetLatchedAlarms, resetLatchedTip);
            setToolTipText(toolTip1, lblResetLatchedAlarms, resetLatchedTip);


            loadInputNumbers(cbDisableMessagingInput);
            loadInputNumbers(cbResetLatchedAlarms);
        }

        /// <summary>
        /// Fills a combo with the "none" text at index 0, followed by one "n: title" entry per
        /// licensed input. Combo index k therefore refers to input k-1. For example, with 8 inputs
        /// and 4 licensed, the combo holds 5 items.
        /// </summary>
        private void loadInputNumbers(ComboBox cb)
        {
            int numLicensed = configData.NumLicensedInputs;
            // BeginUpdate and EndUpdate stop the combo from redrawing after each added item.
            cb.BeginUpdate();
            cb.Items.Clear();
            cb.Items.Add(txtInputIDNone);
            for (int i = 0; i < configData.Inputs.NumInputs(); i++)
            {
                if (i < numLicensed)
                {
                    string s = String.Format("{0}: {1}", i + 1, getTitle(configData.Inputs[i]));

                    cb.Items.Add(s);
                }
            }

            cb.EndUpdate();
        }

        private void deviceCommsPageDefaultResources(Hashtable ht)
        {
            mitevexDeviceCommsPanel.localiseDefault(ht);
        }

        /// <summary>
        /// Gives the device page the shared port and the preferred settings read by loadOptions
        /// before it localises. The port's socket settings were already set in loadOptions, so the
        /// panel receives a fully set-up link.
        /// </summary>
        private void deviceCommsPageLoadResources(Hashtable ht)
        {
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
            mitevexDeviceCommsPanel.SetConfig(mitevexConfig);
            mitevexDeviceCommsPanel.localise(ht);
        }

        /// <summary>
        /// Loads the strings file for ci into the shared table, then lets each page and configData
        /// read their texts from it. refreshLabels runs last because the version label depends on
        /// text set in optionListLoadResources.
        /// </summary>
        void loadResources(CultureInfo ci)
        {
            // If no strings file is found, the table keeps its previous entries, and any missing
            // keys fall back to their defaults in stringsGetEntry.
            loadStrings(ci);
            Hashtable ht = getResourceStringTable();

            mainLoadResources(ht);
            languageSelectionLoadResources(ht);
            licensingLoadResources(ht);
            optionListLoadResources(ht);
            portPageLoadResources(ht);
            transmitterPageLoadResources(ht);
            messagesPageLoadResources(ht);
            inputPageLoadResources(ht);
            deviceCommsPageLoadResources(ht);

            configData.localise(ht);

            refreshLabels();
        }


        /// <summary>
        /// Mirrors loadResources with the same page order, but adds the built-in strings instead of
        /// reading them. Any key added twice by two pages makes Hashtable.Add throw.
        /// </summary>
        void defaultResources(Hashtable ht)
        {
            mainDefaultResources(ht);
            languageSelectionDefaultResources(ht);
            licensingDefaultResources(ht);
            optionListDefaultResources(ht);
            portPageDefaultResources(ht);
            transmitterPageDefaultResources(ht);
            messagesPageDefaultResources(ht);
            inputPageDefaultResources(ht);
            deviceCommsPageDefaultResources(ht);
            
            configData.localiseDefault(ht);
        }

        #endregion
#region config data editing

        /// <summary>
        /// Rebuilds the version label from the version fields, which may have just been reloaded in
        /// another language.
        /// </summary>
        private void refreshLabels()
        {
            labelVersion.Text = getVersionNumber();
        }
        
        private void loadLanguageValues()
        {
        }

        private void storeLanguageValues()
        {
        }

        /// <summary>
        /// Copies the license key from the configuration data into the licensing panel for display.
        /// </summary>
        private void loadLicenseValues()
        {
            licenseOptionPanel.License = configData.LicenseKey;
        }

        /// <summary>
        /// Copies the license key entered in the licensing panel back into the configuration data,
        /// the reverse of loadLicenseValues.
        /// </summary>
        private void storeLicenseValues()
        {
            configData.LicenseKey = licenseOptionPanel.License;
        }
        #endregion	
    }
}
