using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using TalnoVan;
using WelbeTix;
using Xunit;
using static TalnoVan.Tests.FormDriver;

namespace TalnoVan.Tests
{
	/// <summary>
	/// Load from and save to the unit through MITEVEXDeviceComms as frmWelbeTix joins it, over
	/// CommPort's TCP mode, against the unit stand-in (stubs/AimDevice) on a free loopback port.
	/// </summary>
	public class DeviceLinkTests
	{
		private const string UnitSerial = "4660";

		private static int StartUnit()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Thread unit = new Thread(() => AimDevice.Program.Main(new string[] { port.ToString(), "1", UnitSerial }));
			unit.IsBackground = true;
			unit.Start();
			Thread.Sleep(300);
			return port;
		}

		private static frmWelbeTix StartLinked(int port, string extra = "")
		{
			return Start("UseSocket=True\nTargetIP=127.0.0.1\nSocketPort=" + port + "\n" + extra);
		}

		// Presses the device page's button and waits for its thread, as the page shows it.
		private static string RunDevicePage(frmWelbeTix form, string button, string inProgress)
		{
			MITEVEXDeviceComms page = Get<MITEVEXDeviceComms>(form, "mitevexDeviceCommsPanel");
			Assert.True(page.Visible);
			Click(page, button);
			DateTime end = DateTime.Now.AddSeconds(20);
			// DoEvents processes queued window messages while the private flag is polled. The call
			// after the loop lets the last queued output reach rtCommsInfo before it is read.
			while (Get<bool>(page, inProgress) && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			Application.DoEvents();
			return Get<RichTextBox>(page, "rtCommsInfo").Text;
		}

		[Fact]
		public void SaveToDeviceThenLoadFromDeviceGivesBackTheConfiguration()
		{
			frmWelbeTix form = StartLinked(StartUnit());
			ConfigData c = Get<ConfigData>(form, "configData");
			string defaults = Dump(c);

			// an empty unit answers with its serial record: a key that licenses nothing
			Click(form, "buttonLoadFromDevice_Click");
			Assert.Contains("Configuration Retrieved", RunDevicePage(form, "buttonLoad_Click", "loadInProgress"));
			LicenseOptionPanel licence = Get<LicenseOptionPanel>(form, "licenseOptionPanel");
			MLicense key = new MLicense();
			Assert.True(key.decodeLicense(c.LicenseKey));
			Assert.Equal(4660, key.SerialNumber);
			Assert.False(licence.ValidLicense);
			Assert.Equal(0, licence.NumInputsLicensed);
			// Apart from the key, the loaded configuration equals the defaults, since the empty
			// unit sent nothing else.
			Assert.Equal(defaults, Dump(c).Replace("LicenseKey=" + c.LicenseKey, "LicenseKey="));

			// These changes give the save something beyond the defaults, and the dump after the
			// reload must match the one taken after the save.
			c.NumLicensedInputs = 4;
			c.Inputs[2].Enabled = true;
			c.Inputs[2].setDescription(0, "Front door");
			c.Inputs[2].setDestinationAddress(1, "1234");
			c.Inputs[2].EscalationDelay = 30;
			c.Inputs[2].setEscalationAddress(0, "99");
			Click(form, "buttonSaveToDevice_Click");
			Assert.Contains("Configuration Updated", RunDevicePage(form, "buttonSave_Click", "saveInProgress"));
			string saved = Dump(c);

			Click(form, "buttonNewConfiguration_Click");
			Click(form, "buttonLoadFromDevice_Click");
			Assert.Contains("Configuration Retrieved", RunDevicePage(form, "buttonLoad_Click", "loadInProgress"));
			Assert.Equal(saved, Dump(Get<ConfigData>(form, "configData")));
			// Text comes back padded with zeros to its fixed field, hence the trim.
			Assert.Equal("Front door", c.Inputs[2].getDescription(0).TrimEnd('\0'));
			form.Dispose();
		}

		[Fact]
		public void WithNoPortTheLoadIsRefusedWithAMessage()
		{
			// no serial port opens here, so no port is selected
			frmWelbeTix form = Start();
			Click(form, "buttonLoadFromDevice_Click");
			MITEVEXDeviceComms page = Get<MITEVEXDeviceComms>(form, "mitevexDeviceCommsPanel");

			string shown = null;
			// Click blocks while another form is shown modally. The modal loop still runs this
			// timer, which records the title of the first form other than the main one and closes
			// that form so Click can return.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
				{
					if (f != form)
					{
						timer.Stop();
						shown = f.Text;
						f.Close();
						return;
					}
				}
			};
			timer.Start();
			try
			{
				Click(page, "buttonLoad_Click");
			}
			finally
			{
				timer.Dispose();
			}

			Assert.NotNull(shown);
			Assert.False(Get<bool>(page, "loadInProgress"));
			form.Dispose();
		}

		[Fact]
		public void WrongTargetAddressIsReportedAsNotResponding()
		{
			// RS-485, whose poll carries the address; the unit answers address 1 only
			frmWelbeTix form = StartLinked(StartUnit(), "SerialMode=1\nTargetAddress=2\n");
			Click(form, "buttonLoadFromDevice_Click");
			string log = RunDevicePage(form, "buttonLoad_Click", "loadInProgress");
			Assert.Contains("Device Not Responding", log);
			Assert.DoesNotContain("Retrieved", log);
			Assert.Equal("", Get<ConfigData>(form, "configData").LicenseKey);
			form.Dispose();
		}
	}
}
