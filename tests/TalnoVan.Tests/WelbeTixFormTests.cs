/*
 * Drives the main frmWelbeTix window through its private handlers and methods: the splash-screen
 * start, saving defaults, Load Defaults, saving and reloading a configuration file, refusing a
 * file with the wrong header, validation reports, and the options file written on exit. FillInputs
 * sets a few input values directly on ConfigData. Whole configurations are compared as Dump
 * strings taken before and after an action. Saving follows the order Save To File uses:
 * collectConfigData copies the pages into configData, then validateConfiguration runs, then
 * saveConfigToFile.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WelbeTix;
using Xunit;
using static TalnoVan.Tests.FormDriver;

namespace TalnoVan.Tests
{
	public class WelbeTixFormTests
	{
		// Inputs set behind the licence: the count licensed directly, then the inputs filled.
		private static void FillInputs(ConfigData c)
		{
			c.NumLicensedInputs = 4;
			InputConfig input = c.Inputs[2];
			input.Enabled = true;
			input.setDescription(0, "Front door");
			input.ActivationType = 1;
			input.ActivationDelay = 12;
			input.setDestinationAddress(0, "1234");
			// Destination index 1 is set so that it does not go via POCSAG, and this value is
			// checked again after the reload.
			input.setDestViaPocsag(1, false);
			input.ThreePressInputEnable = true;
			input.MessageType = 2;
			// Input 3 gets only an address and is left disabled, so the comparisons also cover
			// data held on a disabled input.
			c.Inputs[3].setDestinationAddress(0, "99");
		}

		private static void DropFile(frmWelbeTix form, string file)
		{
			// The path is carried as a one-element string array under DataFormats.FileDrop, as in
			// a Windows file drop.
			DataObject data = new DataObject(DataFormats.FileDrop, new string[] { file });
			// The DragDrop handler is called directly with a made-up DragEventArgs at point 0,0,
			// with Copy both allowed and chosen, instead of a real drag.
			Call(form, "frmAimProgrammer_DragDrop", form, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
		}

		[Fact]
		public void SplashConnectOpensNoUnlicensedPage()
		{
			// The options file asks for the splash screen. The timer polls for it every 100 ms
			// and, once it appears, presses its read-settings button and stops.
			File.WriteAllText(OptionsPath, "ShowSplash=True\n");
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
				{
					if (f is SplashScreen)
					{
						timer.Stop();
						Get<Button>(f, "SplashReadSettings_button").PerformClick();
						return;
					}
				}
			};
			timer.Start();
			frmWelbeTix form = new frmWelbeTix();
			form.Show();

			// No licence has been read, so of these buttons only the licensing one is visible.
			Assert.False(Get<Button>(form, "buttonTransmitterConfig").Visible);
			Assert.False(Get<Button>(form, "buttonSerialConfig").Visible);
			Assert.False(Get<Button>(form, "buttonAlarmInputs").Visible);
			Assert.True(Get<Button>(form, "buttonLicensing").Visible);
			timer.Dispose();
			form.Dispose();
		}

		[Fact]
		public void SaveStraightAfterStartWritesTheDefaultPrefixes()
		{
			frmWelbeTix form = Start();
			// what Save To File collects before it validates and writes
			Call(form, "collectConfigData");
			ConfigData c = Get<ConfigData>(form, "configData");

			// The expected defaults end with a space, so these checks also confirm the space is
			// not trimmed when the pages are collected.
			Assert.Equal("Reset ", c.getResetPrefixMessage(0));
			Assert.Equal("Esc ", c.getEscalationMessage(0));
			Assert.Equal("Urgent ", c.getThreePressPrefixMessage(0));
			form.Dispose();
		}

		[Fact]
		public void LoadDefaultsResetsTheConfiguration()
		{
			frmWelbeTix form = Start();
			ConfigData c = Get<ConfigData>(form, "configData");
			// The defaults are captured as a Dump before any change, and the later NotEqual check
			// proves the edits really changed the Dump, so the final equality means something.
			string defaults = Dump(c);
			FillInputs(c);
			c.PortProtocol = 2;
			Assert.NotEqual(defaults, Dump(c));

			Click(form, "buttonNewConfiguration_Click");

			Assert.Equal(defaults, Dump(Get<ConfigData>(form, "configData")));
			Assert.True(Get<LicenseOptionPanel>(form, "licenseOptionPanel").Visible);
			form.Dispose();
		}

		[Fact]
		public void SavedFileLoadsBackTheSameConfiguration()
		{
			frmWelbeTix form = Start();
			ConfigData c = Get<ConfigData>(form, "configData");
			FillInputs(c);
			string file = Path.Combine(Path.GetTempPath(), "welbetix-test.acd");
			// what Save To File does once the dialog has its name
			Call(form, "collectConfigData");
			// The filled configuration must pass validation here, because Save To File writes only
			// after validateConfiguration returns true.
			Assert.True((bool)Call(form, "validateConfiguration"));
			Call(form, "saveConfigToFile", file);
			string saved = Dump(c);

			Click(form, "buttonNewConfiguration_Click");
			// Load Defaults changes the same ConfigData object in place, so c no longer matches
			// the saved Dump; the drop below then loads back into c, as the input checks show.
			Assert.NotEqual(saved, Dump(c));
			DropFile(form, file);

			Assert.Equal(saved, Dump(Get<ConfigData>(form, "configData")));
			Assert.Equal("Front door", c.Inputs[2].getDescription(0));
			Assert.False(c.Inputs[2].getDestViaPocsag(1));
			Assert.Equal(2, c.Inputs[2].MessageType);

			// the same settings through a list, without the file
			ListDictionary list = new ListDictionary();
			// saveData and loadData through a ListDictionary give the same Dump as the file round
			// trip.
			c.saveData(list);
			ConfigData copy = new ConfigData();
			copy.loadData(list);
			Assert.Equal(saved, Dump(copy));
			form.Dispose();
		}

		[Fact]
		public void FileWithoutTheVersionHeaderChangesNothing()
		{
			frmWelbeTix form = Start();
			ConfigData c = Get<ConfigData>(form, "configData");
			FillInputs(c);
			string before = Dump(c);
			string file = Path.Combine(Path.GetTempPath(), "welbetix-bad.acd");
			// The file is written as UTF-16 with a first line that is not the expected version
			// header, so the PortProtocol=3 line after it must have no effect.
			File.WriteAllText(file, "Some Other Version 9.9\r\nPortProtocol=3\r\n", new System.Text.UnicodeEncoding());

			DropFile(form, file);

			Assert.Equal(before, Dump(c));
			form.Dispose();
		}

		[Fact]
		public void InconsistentConfigurationIsReportedAndNotSaved()
		{
			frmWelbeTix form = Start();
			ConfigData c = Get<ConfigData>(form, "configData");
			// Three inputs are enabled with addresses, and latching on input 0 with no reset input
			// is the only fault, so the report holds exactly that one message.
			c.NumLicensedInputs = 3;
			for (int i = 0; i < 3; i++)
			{
				c.Inputs[i].Enabled = true;
				c.Inputs[i].setDestinationAddress(0, "12" + i);
			}
			c.Inputs[0].Latching = true;

			// A valid configuration would open the save dialog here; this one must not get that far.
			Click(form, "buttonSaveToFile_Click");
			ValidationReport report = Get<ValidationReport>(form, "validationReport");
			Assert.Equal(new[] { "One or more latching inputs, but there is no reset defined." },
				Get<ListBox>(report, "listBoxErrors").Items.Cast<string>());

			// two disable-messaging inputs, as a file can hold them
			c.Inputs[1].DisableMessaging = true;
			c.Inputs[2].DisableMessaging = true;
			// Called directly, validateConfiguration reports failure; the earlier report is no
			// longer visible, so the field is read again to get the current report.
			Assert.False((bool)Call(form, "validateConfiguration"));
			Assert.False(report.Visible);
			report = Get<ValidationReport>(form, "validationReport");
			Assert.Contains("More than One Disable Messaging input defined.", Get<ListBox>(report, "listBoxErrors").Items.Cast<string>());

			// a latching input that is also pulsed
			c.Inputs[2].DisableMessaging = false;
			c.Inputs[0].ThreePressInputEnable = true;
			Assert.False((bool)Call(form, "validateConfiguration"));
			report = Get<ValidationReport>(form, "validationReport");
			Assert.Contains("Input 1: Latching defined but Pulsing also defined", Get<ListBox>(report, "listBoxErrors").Items.Cast<string>());
			report.Dispose();
			form.Dispose();
		}

		[Fact]
		public void ExitSavesTheOptionsThatTheNextStartReads()
		{
			frmWelbeTix form = Start();
			Set(form, "selectedLanguage", "fr");
			// Red is set through the property and green through its NumericUpDown, and only green
			// is checked after the restart.
			Get<LicenseOptionPanel>(form, "licenseOptionPanel").RedValue = 10;
			Get<NumericUpDown>(Get<LicenseOptionPanel>(form, "licenseOptionPanel"), "numGreen").Value = 20;
			Get<TalnoVan.MITEVEXDeviceComms>(form, "mitevexDeviceCommsPanel").PreferedTargetAddress = 7;
			Get<TalnoVan.MITEVEXDeviceComms>(form, "mitevexDeviceCommsPanel").PreferedBaudRate = 9600;

			// what Exit does once the user confirms
			Call(form, "saveOptions");
			form.Dispose();
			// The options file is read once it has been saved and the first form has been
			// disposed, before the second form starts.
			string options = File.ReadAllText(OptionsPath);

			// The new form reads the same options file when it is shown, so its fields hold the
			// values the first form saved.
			frmWelbeTix next = new frmWelbeTix();
			next.Show();
			Assert.Equal("fr", Get<string>(next, "selectedLanguage"));
			Assert.Equal(20, Get<int>(next, "bkGreen"));
			Assert.Equal(20, Get<LicenseOptionPanel>(next, "licenseOptionPanel").GreenValue);
			Assert.Equal(7, Get<int>(next, "preferedTargetAddress"));
			Assert.Equal(9600, Get<int>(next, "preferedBaudRate"));
			Assert.Contains("ShowSplash=False", options);
			next.Dispose();
		}
	}
}
