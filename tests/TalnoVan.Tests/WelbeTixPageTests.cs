/*
 * Opens the licensed pages of frmWelbeTix (transmitter, serial and alarm inputs) through their
 * click handlers. The tests check that values edited on a page reach ConfigData once the user
 * moves to another page or list entry, and that they come back when the page is reopened.
 * StartLicensed sets four licensed inputs and both licence flags of the input panel directly.
 * DrawnColour renders one input list entry into a bitmap and names its colour from a fixed
 * palette, so the list colours can be checked without reading the screen.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using TalnoVan;
using WelbeTix;
using Xunit;
using static TalnoVan.Tests.FormDriver;

namespace TalnoVan.Tests
{
	/// <summary>
	/// The licensed pages, opened through the form's own handlers behind the licence check: the
	/// licensed input count and the input panel's licence flags are set directly.
	/// </summary>
	public class WelbeTixPageTests
	{
		private static frmWelbeTix StartLicensed(out ConfigData c)
		{
			frmWelbeTix form = Start();
			c = Get<ConfigData>(form, "configData");
			c.NumLicensedInputs = 4;
			InputOptionPanel panel = Get<InputOptionPanel>(form, "inputOptionPanel");
			panel.PocsagLicensed = true;
			panel.SerialLicensed = true;
			return form;
		}

		[Fact]
		public void TransmitterPageKeepsItsValues()
		{
			ConfigData c;
			frmWelbeTix form = StartLicensed(out c);
			TransmitterOptionPanel panel = Get<TransmitterOptionPanel>(form, "transmitterOptionPanel");
			Click(form, "buttonTransmitterConfig_Click");
			Assert.True(panel.Visible);

			Get<ComboBox>(panel, "cbTransmitterConfigTransmitter").SelectedIndex = 1;
			Get<ComboBox>(panel, "cbPocsagSpeed").SelectedIndex = 2;
			UserClick(Get<CheckBox>(panel, "ckPortOutputPttInvert"));
			UserClick(Get<CheckBox>(panel, "ckPortOutputCarrierDetect"));
			// The values are checked only after the form has moved to the licensing page.
			Click(form, "buttonLicensing_Click");

			Assert.Equal(1, c.TransmitterType);
			Assert.Equal(2, c.PocsagSpeed);
			Assert.True(c.PocsagPttInvert);
			Assert.True(c.BusyDetectEnable);

			// Speed is cleared on the panel and comes back as 2 when the page reopens, so opening
			// the page reloads it from ConfigData.
			panel.Speed = 0;
			Click(form, "buttonTransmitterConfig_Click");
			Assert.Equal(2, panel.Speed);
			Assert.Equal(1, Get<ComboBox>(panel, "cbTransmitterConfigTransmitter").SelectedIndex);
			Assert.True(panel.PttInvert);

			// relabelling, as the language page does, keeps the custom transmitter's settings
			Call(form, "loadResources", CultureInfo.CurrentCulture);
			Assert.Equal(1, panel.Transmitter);
			Assert.True(panel.PttInvert);
			Assert.True(panel.CarrierDetect);
			form.Dispose();
		}

		[Fact]
		public void SerialProtocolSwapsTheSubPanelAndTheViaLabels()
		{
			ConfigData c;
			frmWelbeTix form = StartLicensed(out c);
			SerialOptionPanel serial = Get<SerialOptionPanel>(form, "serialOptionPanel");
			PortOptionPanel port = Get<PortOptionPanel>(serial, "portOptionPanel");
			ComboBox via = Get<ComboBox>(Get<InputOptionPanel>(form, "inputOptionPanel"), "cbDestinationVia_1");
			Click(form, "buttonSerialConfig_Click");

			// The index in each array is the protocol number. Protocol 3 has no sub-panel of its
			// own, so its entry is null and the visibility check skips it.
			string[] subPanels = { "kirkOptionPanel", "smsOptionPanel", "tapOptionPanel", null, "spectraLinkOptionPanel" };
			string[] names = { "Kirk", "SMS", "TAP", "Scope In", "Spectralink" };
			for (int protocol = 0; protocol < subPanels.Length; protocol++)
			{
				// For each protocol, only its own sub-panel is visible, ConfigData and
				// ProtocolName follow the choice, and the second entry of the via combo takes the
				// protocol's name.
				Get<ComboBox>(port, "cbPortOutputConfigProtocol").SelectedIndex = protocol;
				foreach (string sub in subPanels)
				{
					if (sub != null)
						Assert.Equal(sub == subPanels[protocol], Get<Control>(serial, sub).Visible);
				}
				Assert.Equal(protocol, c.PortProtocol);
				Assert.Equal(names[protocol], serial.ProtocolName);
				// Scope In is not an output, so the inputs can only go via POCSAG
				Assert.Equal(protocol == 3 ? 1 : 2, via.Items.Count);
				if (protocol != 3)
					Assert.Equal(names[protocol], via.Items[1]);
			}
			// the default maximum of TAP messages, as the page loads it, is valid
			Assert.True(Get<TAPOptionPanel>(serial, "tapOptionPanel").isValid());

			// Protocol 2 with baud index 5 and parity index 2 is the state stored when the form
			// moves to the licensing page.
			Get<ComboBox>(port, "cbPortOutputConfigProtocol").SelectedIndex = 2;
			Get<ComboBox>(port, "cbPortOutputConfigBaudRate").SelectedIndex = 5;
			Get<ComboBox>(port, "cbPortOutputConfigParity").SelectedIndex = 2;
			Click(form, "buttonLicensing_Click");
			Assert.Equal(2, c.PortProtocol);
			Assert.Equal(5, c.PortBaudRate);
			Assert.Equal(2, c.PortParity);

			// BaudRate is cleared and comes back as index 5 when the page reopens, and the TAP
			// sub-panel is visible again for protocol 2.
			serial.BaudRate = 0;
			Click(form, "buttonSerialConfig_Click");
			Assert.Equal(5, serial.BaudRate);
			Assert.True(Get<Control>(serial, "tapOptionPanel").Visible);
			form.Dispose();
		}

		// The colour an input's list entry is drawn in: the strongest text pixel, named by the
		// nearest of the colours the list uses.
		private static Color DrawnColour(frmWelbeTix form, int index)
		{
			ListBox list = Get<ListBox>(form, "listBoxInputs");
			Color[] palette = { Color.Black, Color.Green, Color.Orange, Color.Blue, Color.Red, Color.Purple, Color.Brown, Color.DarkGray };
			Color darkest = Color.White;
			using (Bitmap bmp = new Bitmap(200, 20))
			using (Graphics g = Graphics.FromImage(bmp))
			{
				// DrawItem is called directly onto a 200 by 20 bitmap with the list's font, for
				// the given index and with no selection state.
				Call(form, "listBoxInputs_DrawItem", list, new DrawItemEventArgs(g, list.Font, new Rectangle(0, 0, 200, 20), index, DrawItemState.None));
				for (int x = 0; x < 200; x++)
					for (int y = 0; y < 20; y++)
					{
						Color p = bmp.GetPixel(x, y);
						// Brightness is compared as R+G+B, and the darkest pixel is taken as the
						// text colour. The search starts from white, so a drawing with nothing
						// darker than white returns white.
						if (p.R + p.G + p.B < darkest.R + darkest.G + darkest.B)
							darkest = p;
					}
			}
			// The palette entry with the smallest sum of channel differences wins; for example, a
			// pixel at (0,128,0) matches Green exactly.
			return palette.OrderBy(c => Math.Abs(c.R - darkest.R) + Math.Abs(c.G - darkest.G) + Math.Abs(c.B - darkest.B)).First();
		}

		[Fact]
		public void InputValuesFollowTheListSelection()
		{
			ConfigData c;
			frmWelbeTix form = StartLicensed(out c);
			InputOptionPanel panel = Get<InputOptionPanel>(form, "inputOptionPanel");
			ListBox list = Get<ListBox>(form, "listBoxInputs");
			Click(form, "buttonAlarmInputs_Click");

			list.SelectedIndex = 2;
			// Combo index 2 stores ActivationType 1, and the description reaches ConfigData as
			// soon as its text changes, even before the selection moves.
			Get<ComboBox>(panel, "cbActivationType").SelectedIndex = 2;
			Get<TextBox>(panel, "txtMessageDescription").Text = "Back door";
			Assert.Equal("Back door", c.Inputs[2].getDescription(0));
			panel.Destination1 = "555";
			// Moving to input 3 stores input 2's edits, and the panel then shows input 3, which
			// has no stored destination.
			list.SelectedIndex = 3;

			Assert.True(c.Inputs[2].Enabled);
			Assert.Equal(1, c.Inputs[2].ActivationType);
			Assert.Equal("555", c.Inputs[2].getDestinationAddress(0));
			Assert.Equal("", panel.Destination1);

			list.SelectedIndex = 2;
			Assert.Equal("555", panel.Destination1);
			Assert.True(panel.Enabled);

			// Input 6 lies past the four licensed inputs, so the panel is disabled and text typed
			// into it is not stored.
			list.SelectedIndex = 6;
			Assert.False(panel.Enabled);
			panel.Destination1 = "777";
			list.SelectedIndex = 2;
			Assert.Equal("", c.Inputs[6].getDestinationAddress(0));

			// Enabled input 2 is drawn in orange and unlicensed input 6 in brown.
			Assert.Equal(Color.Orange, DrawnColour(form, 2));
			Assert.Equal(Color.Brown, DrawnColour(form, 6));
			form.Dispose();
		}

		[Fact]
		public void AdvancedEntryKeepsItsChoices()
		{
			ConfigData c;
			frmWelbeTix form = StartLicensed(out c);
			ListBox list = Get<ListBox>(form, "listBoxInputs");
			Click(form, "buttonAlarmInputs_Click");

			// Entry 16 shows the advanced panel instead of an input. Its choices are stored when
			// the selection moves to entry 0 and are loaded again on return.
			list.SelectedIndex = 16;
			Assert.True(Get<Panel>(form, "panelInputAdvanced").Visible);
			Get<TextBox>(form, "txtResetPrefix").Text = "RST ";
			Get<TextBox>(form, "txtThreePressPrefix").Text = "3P ";
			Get<ComboBox>(form, "cbDisableMessagingInput").SelectedIndex = 2;
			Get<ComboBox>(form, "cbResetLatchedAlarms").SelectedIndex = 3;
			list.SelectedIndex = 0;

			Assert.Equal(2, c.DisableMessagingInput);
			Assert.Equal(3, c.ResetLatchedAlarmsInput);
			// The reset prefix box writes to reset message index 1, while the three-press prefix
			// box writes to index 0.
			Assert.Equal("RST ", c.getResetPrefixMessage(1));
			Assert.Equal("3P ", c.getThreePressPrefixMessage(0));

			list.SelectedIndex = 16;
			Assert.Equal(2, Get<ComboBox>(form, "cbDisableMessagingInput").SelectedIndex);
			Assert.Equal(3, Get<ComboBox>(form, "cbResetLatchedAlarms").SelectedIndex);
			Assert.Equal("RST ", Get<TextBox>(form, "txtResetPrefix").Text);
			form.Dispose();
		}
	}
}
