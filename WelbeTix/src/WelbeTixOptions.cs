/*
 * Keeps the GUI's own settings as string pairs in one Hashtable, read from and written to a
 * key=value text file in the resource directory. Each typed property converts on the fly. Its
 * getter looks up the key, uses a built-in default when the key is missing, and returns a fixed
 * value when the text will not convert. Its setter stores the value's string form, adding the key
 * if needed. Nothing reaches the disk until save is called, and a successful load replaces the
 * whole table.
 */
using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Text;
using System.Globalization;

namespace WelbeTix
{

	/// <summary>
	/// WelbeTixOptions contains the config details for WelbeTix (i.e. the GUI)
	/// </summary>
	public class WelbeTixOptions
	{
        private const string headingPictureKey = "HeadingPicture";
        private const string opacityKey = "Opacity";
		private const string useBackgroundImageKey = "UseBackgroundImage";
		private const string serialModeKey = "SerialMode";
        private const string commPortKey = "CommPort";
		private const string baudRateKey = "BaudRate";
		private const string dataBitsKey = "DataBits";
		private const string stopBitsKey = "StopBits";
		private const string parityKey = "Parity";
		private const string targetAddressKey = "TargetAddress";
		private const string autoDetectKey = "AutoDetect";
		private const string portOptionsKey = "PortOptions";
		private const string backgroundRedKey = "BackgroundRed";
		private const string backgroundGreenKey = "BackgroundGreen";
		private const string backgroundBlueKey = "BackgroundBlue";
		private const string showSplashKey = "ShowSplash";
		private const string selectedLanguageKey = "SelectedLanguage";
		private const string useSocketKey = "UseSocket";
		private const string targetIPKey = "TargetIP";
		private const string socketPortKey = "SocketPort";

		/// <summary>
		/// Directory against which load, save and relative HeadingPicture names are resolved.
		/// </summary>
		private string resourcePath;
		/// <summary>
		/// Every setting lives here as a string under one of the keys above; a key with no entry
		/// falls back to its property's default.
		/// </summary>
		Hashtable configTable = new Hashtable ();

		public WelbeTixOptions (string resourcePath)
		{
			this.resourcePath = resourcePath;
		}

		/// <summary>
		/// Joins the name to resourcePath with the platform separator, so "opts.cfg" under "res"
		/// becomes "res/opts.cfg" on Unix. Returns false if the file cannot be opened or read.
		/// </summary>
		public bool load (string filename)
		{
			return loadConfiguration (resourcePath + Path.DirectorySeparatorChar + filename);
		}

		public bool save (string filename)
		{
			return storeConfiguration (resourcePath + Path.DirectorySeparatorChar + filename);
		}

		/// <summary>
		/// Returns null when no name is set, the file is not found, or Image.FromFile throws; the
		/// exception is swallowed.
		/// </summary>
		public Image HeadingPicture
		{
			get
			{
				Image img = null;
				try
				{
					string filename=HeadingPictureName;
					if(filename != null)
					{
						img = Image.FromFile (filename);
					}
				}
				catch
				{
					img = null;
				}
				return img;
			}
		}

		/// <summary>
		/// Turns the stored percentage into a fraction, e.g. "75" gives 0.75 and the default "100"
		/// gives 1.0, as does an entry that is not a whole number.
		/// </summary>
		public double OpacityValue
		{
			get
			{
				double val;
				try
				{
					int percent = Int32.Parse (OpacityValueString);
					val = (double) percent / 100.0;
				}
				catch
				{
					val = 1.0;
				}
				return val;
			}
		}

        /// <summary>
        /// Tries the stored name as given, then under resourcePath. Example: "logo.png" not found
        /// in the working directory becomes resourcePath/logo.png, or null if that is missing too.
        /// An empty entry comes back as "" unchanged; HeadingPicture fails to load it and returns
        /// null.
        /// </summary>
        private string HeadingPictureName
        {
			get
			{
				string val = stringsGetEntry (configTable, headingPictureKey, "");
				// if not a plain filename, perhaps it's a relative path to the resource directory
				if (!File.Exists (val) && val.Length > 0)
				{
					val = resourcePath + Path.DirectorySeparatorChar + val;
					if (!File.Exists (val))
					{
						val = null;		// nope, time to bail.
					}
				}
				return val;
			}
		}

		public string OpacityValueString
		{
			get
			{
				return stringsGetEntry (configTable, opacityKey, "100");
			}
		}

		public bool UseBackgroundImage
		{
			get
			{
				string val = stringsGetEntry (configTable, useBackgroundImageKey, "False");
				try
				{
					// Convert.ToBoolean takes "True" or "False" in any case, the form the setter
					// writes; any other text gives false here.
					bool b = Convert.ToBoolean (val);
					return b;
				}
				catch
				{
					return false;
				}
			}
			set
			{
				stringsSetEntry (configTable, useBackgroundImageKey, Convert.ToString (value));
			}
		}

		public int SerialMode 
		{
			get
			{
				string val = stringsGetEntry (configTable, serialModeKey, "0");
				try
				{
					int i = Convert.ToInt32 (val);
					return i;
				}
					catch
				{
					return 0;
				}
			}
			set
			{
				stringsSetEntry (configTable, serialModeKey, Convert.ToString (value));
			}
		}

		public int CommPort
		{
			get
			{
				string val = stringsGetEntry (configTable, commPortKey, "0");
				try
				{
					int i = Convert.ToInt32 (val);
					return i;
				}
				catch
				{
					return 0;
				}
			}
			set
			{
				stringsSetEntry (configTable, commPortKey, Convert.ToString (value));
			}
		}

		public int BaudRate
		{
			get
			{
				string val = stringsGetEntry (configTable, baudRateKey, "0");
				try
				{
					int i = Convert.ToInt32 (val);
					return i;
				}
				catch
				{
					return 0;
				}
			}
			set
			{
				stringsSetEntry (configTable, baudRateKey, Convert.ToString (value));
			}
		}

		public int DataBits
		{
			get
			{
				// A missing key gives 8, but text that will not convert gives 0.
				string val = stringsGetEntry (configTable, dataBitsKey, "8");
				try
				{
					int i = Convert.ToInt32 (val);
					return i;
				}
				catch
				{
					return 0;
				}
			}
			set
			{
				stringsSetEntry (configTable, dataBitsKey, Convert.ToString (value));
			}
		}

		public int StopBits
		{
			get
			{
				string val = stringsGetEntry (configTable, stopBitsKey, "0");
				try
				{
					int i = Convert.ToInt32 (val);
					return i;
				}
				catch
				{
					return 0;
				}
			}
			set
			{
				stringsSetEntry (configTable, stopBitsKey, Convert.ToString (value));
			}
		}

		public int Parity
		{
			get
			{
				string val = stringsGetEntry (configTable, parityKey, "0");
				try
				{
					int i = Convert.ToInt32 (val);
					return i;
				}
				catch
				{
					return 0;
				}
			}
			set
			{
				stringsSetEntry (configTable, parityKey, Convert.ToString (value));
			}
		}

		public int TargetAddress
		{
			get
			{
				// A missing key gives 1, but text that will not convert gives 0.
				string val = stringsGetEntry (configTable, targetAddressKey, "1");
				try
				{
					int i = Convert.ToInt32 (val);
					return i;
				}
				catch
				{
					return 0;
				}
			}
			set
			{
				stringsSetEntry (configTable, targetAddressKey, Convert.ToString (value));
			}
		}

		public bool AutoDetect
		{
			get
			{
				string val = stringsGetEntry (configTable, autoDetectKey, "False");
				try
				{
					bool b = Convert.ToBoolean (val);
					return b;
				}
				catch
				{
					return false;
				}
			}
			set
			{
				stringsSetEntry (configTable, autoDetectKey, Convert.ToString (value));
			}
		}

		public string PortOptions
		{
			get
			{
				// Stored as text with no check that it agrees with the separate DataBits, Parity
				// and StopBits values.
				string val = stringsGetEntry (configTable, portOptionsKey, "8N1");
				return val;
			}
			set
			{
				stringsSetEntry (configTable, portOptionsKey, value);
			}
		}

		public int BackgroundRed
		{
			get
			{
				// The default and the parse-failure value match here, as for green and blue; no 0
				// to 255 range check is made.
				string val = stringsGetEntry (configTable, backgroundRedKey, "239");
				try
				{
					int i = Convert.ToInt32 (val);
					return i;
				}
				catch
				{
					return 239;
				}
			}
			set
			{
				stringsSetEntry (configTable, backgroundRedKey, Convert.ToString (value));
			}
		}

		public int BackgroundGreen
		{
			get
			{
				string val = stringsGetEntry (configTable, backgroundGreenKey, "240");
				try
				{
					int i = Convert.ToInt32 (val);
					return i;
				}
				catch
				{
					return 240;
				}
			}
			set
			{
				stringsSetEntry (configTable, backgroundGreenKey, Convert.ToString (value));
			}
		}

		public int BackgroundBlue
		{
			get
			{
				string val = stringsGetEntry (configTable, backgroundBlueKey, "235");
				try
				{
					int i = Convert.ToInt32 (val);
					return i;
				}
				catch
				{
					return 235;
				}
			}
			set
			{
				stringsSetEntry (configTable, backgroundBlueKey, Convert.ToString (value));
			}
		}

		public bool ShowSplash
		{
			get
			{
				// Lowercase "true" still converts, since Convert.ToBoolean ignores case.
				string val = stringsGetEntry (configTable, showSplashKey, "true");
				try
				{
					bool b = Convert.ToBoolean (val);
					return b;
				}
				catch
				{
					return true;
				}
			}
			set
			{
				stringsSetEntry (configTable, showSplashKey, Convert.ToString (value));
			}
		}

		/// <summary>
		/// True when the device link goes over TCP to TargetIP:SocketPort instead of a serial port.
		/// </summary>
		public bool UseSocket
		{
			get
			{
				string val = stringsGetEntry (configTable, useSocketKey, "False");
				try
				{
					bool b = Convert.ToBoolean (val);
					return b;
				}
				catch
				{
					return false;
				}
			}
			set
			{
				stringsSetEntry (configTable, useSocketKey, Convert.ToString (value));
			}
		}

		public string TargetIP
		{
			get
			{
				return stringsGetEntry (configTable, targetIPKey, "");
			}
			set
			{
				stringsSetEntry (configTable, targetIPKey, value);
			}
		}

		public int SocketPort
		{
			get
			{
				string val = stringsGetEntry (configTable, socketPortKey, "0");
				try
				{
					int i = Convert.ToInt32 (val);
					return i;
				}
				catch
				{
					return 0;
				}
			}
			set
			{
				stringsSetEntry (configTable, socketPortKey, Convert.ToString (value));
			}
		}

		public string SelectedLanguage
		{
			get
			{
				return SelectedLanguageString;
			}
			set
			{
				SelectedLanguageString = value;
			}
		}

		private string SelectedLanguageString
		{
			get
			{
				// Until a language is stored, this follows the current culture, for example
				// "en-GB", so it can differ between runs.
				return stringsGetEntry (configTable, selectedLanguageKey, CultureInfo.CurrentCulture.Name);
			}
			set
			{
				stringsSetEntry (configTable, selectedLanguageKey, value);
			}
		}

		/// <summary>
		/// True when the first non-blank character is '#'. loadConfiguration applies it to the key
		/// part, so "  #Opacity=50" is skipped.
		/// </summary>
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
				s = (string)ht[key];
			}
			return s;
		}

		// inserts a new key into a hash table, or replaces an existing one
		private void stringsSetEntry (Hashtable ht, string key, string newValue)
		{
			if (ht.ContainsKey (key))
			{
				ht[key] = newValue;
			}
			else
			{
				ht.Add (key, newValue);
			}
			}

		/// <summary>
		/// The file is opened before the table is cleared, so a failed open leaves the old settings
		/// in place.
		/// </summary>
		private bool loadConfiguration (string filename)
		{
			char[] keyValueSep = {'='};
			FileStream      fs        = null;
			try 
			{
				fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
				// ASCII decoding turns any byte above 127 into '?'.
				StreamReader    streamR   = new StreamReader(fs, new System.Text.ASCIIEncoding());
				string			s;

				configTable.Clear ();
					
				while ((s = streamR.ReadLine ()) != null)
				{
					// Only lines with exactly one '=' are kept. A value containing '=' splits into
					// three parts and is dropped, and lines without '=', such as the header, are
					// ignored. Keys are not trimmed, so "Opacity = 75" stores the key "Opacity ",
					// which no property reads.
					string[] keyvalue = s.Split (keyValueSep);
					if (keyvalue.Length == 2)
					{
						if (!commentLine (keyvalue[0]))
						{
							// A repeated key makes Hashtable.Add throw, so load returns false with
							// only the earlier lines in the table.
							configTable.Add (keyvalue[0], keyvalue[1]);
						}
					}
				}
				streamR.Close ();
				fs.Close ();
			}
			catch 
			{
				return false;
			}
			finally
			{
				// A read that stops part way leaves the file closed too.
				if (fs != null)
					fs.Close ();
			}

			return true;
		}
		/// <summary>
		/// FileMode.Create replaces any existing file. Entries are written in Hashtable enumeration
		/// order, which need not match the order they were added or loaded. The header line has no
		/// '=', so a later load ignores it. Returns false on any exception.
		/// </summary>
		private bool storeConfiguration (string filename)
		{
			try 
			{
				FileStream fs             = new FileStream(filename, FileMode.Create, FileAccess.Write);
				StreamWriter streamW      = new StreamWriter(fs, new System.Text.ASCIIEncoding());
				streamW.WriteLine ("# Machine Generated File, Edits will be lost");

				foreach( DictionaryEntry entry in configTable)
				{
					streamW.WriteLine (entry.Key + "=" + entry.Value);
				}

				streamW.Close ();
				fs.Close ();
			}
			catch
			{
				return false;
			}
			return true;
		}
	}
}
