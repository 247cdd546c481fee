/*
 * Tests how LicenseOptionPanel reacts to keys and to colour edits. An empty key, a key with one
 * character changed, and a well-formed key from encodeLicense(42, 0) each leave the panel
 * licensing nothing. Every change of key or colour raises Notify once.
 */
using System.Reflection;
using System.Windows.Forms;
using TalnoVan;
using Xunit;

namespace TalnoVan.Tests
{
	public class LicenseOptionPanelTests
	{
		private static void AssertLicensesNothing(LicenseOptionPanel panel)
		{
			Assert.False(panel.ValidLicense);
			Assert.False(panel.PocsagLicensed);
			Assert.False(panel.SerialLicensed);
			Assert.Equal(0, panel.NumInputsLicensed);
		}

		[Fact]
		public void EmptyOrChangedKeysLicenseNothingAndNotify()
		{
			LicenseOptionPanel panel = new LicenseOptionPanel();
			int notified = 0;
			panel.Notify += delegate { notified++; };

			panel.License = "";
			AssertLicensesNothing(panel);
			Assert.Equal(1, notified);

			string key = new MLicense().encodeLicense(42, 0);
			char[] changed = key.ToCharArray();
			// Character 14 is toggled between '0' and '1', and any other character becomes '0', so
			// the new key always differs from the original in exactly one place.
			changed[14] = changed[14] == '0' ? '1' : '0';
			TextBox box = (TextBox)typeof(LicenseOptionPanel).GetField("txtLicenseKey", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
			// Setting the box text directly also raises Notify, which brings the count to two.
			box.Text = new string(changed);
			AssertLicensesNothing(panel);
			Assert.Equal(2, notified);
		}

		[Fact]
		public void KeyFromAnUnlicensedUnitIsWellFormedButNotValid()
		{
			LicenseOptionPanel panel = new LicenseOptionPanel();
			panel.License = new MLicense().encodeLicense(42, 0);

			// decodeLicense accepts the key, so its form is valid, yet the panel still grants no
			// licence for it.
			Assert.True(new MLicense().decodeLicense(panel.License));
			AssertLicensesNothing(panel);
		}

		[Fact]
		public void ColourBoxChangeNotifies()
		{
			LicenseOptionPanel panel = new LicenseOptionPanel();
			panel.RedValue = 10;
			int notified = 0;
			panel.Notify += delegate { notified++; };

			NumericUpDown green = (NumericUpDown)typeof(LicenseOptionPanel).GetField("numGreen", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
			// Changing green notifies once and leaves red unchanged; red was set before the
			// handler was attached, so it added no count.
			green.Value = 200;

			Assert.Equal(1, notified);
			Assert.Equal(200, panel.GreenValue);
			Assert.Equal(10, panel.RedValue);
		}
	}
}
