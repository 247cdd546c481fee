/*
 * Exercises InputOptionPanel as a user would. LoadedPanel fills it through its public properties
 * like a licensed input, then the tests change its private controls and read the results back
 * through the same properties. Field reaches those controls by name through reflection, and
 * TypeAndLeave sets a text box and runs its matching _Validating handler, returning whether the
 * edit was accepted. The tests cover edits that are accepted and edits that are refused, the
 * serial via option without a serial licence, activation entry zero switching the input off, and
 * an escalation delay of zero disabling the escalation controls.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using TalnoVan;
using Xunit;

namespace TalnoVan.Tests
{
	public class InputOptionPanelTests
	{
		/// <summary>
		/// Reads a non-public instance field by name from the object's runtime type. If the name is
		/// wrong, GetField returns null and the GetValue call throws, so a renamed control fails
		/// the test at this point.
		/// </summary>
		private static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		// Types into a text box, then leaves it: the panel's Validating handler decides.
		private static bool TypeAndLeave(InputOptionPanel panel, string box, string text)
		{
			TextBox tb = Field<TextBox>(panel, box);
			tb.Text = text;
			// A new CancelEventArgs starts with Cancel false, so the result is true unless the
			// handler sets Cancel to refuse the text.
			CancelEventArgs e = new CancelEventArgs();
			// The handler is found by the box name plus _Validating and is invoked with the box as
			// sender, as the form would invoke it when focus leaves the box.
			typeof(InputOptionPanel).GetMethod(box + "_Validating", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(panel, new object[] { tb, e });
			return !e.Cancel;
		}

		// As frmWelbeTix.loadInputValues fills it for a licensed input.
		private static InputOptionPanel LoadedPanel()
		{
			InputOptionPanel panel = new InputOptionPanel();
			panel.PocsagLicensed = true;
			panel.SerialLicensed = true;
			panel.loadMessageViaCombos("Kirk");
			panel.InputEnabled = true;
			panel.ActivationType = 1;
			panel.DescriptionMessage = "Door";
			panel.ActivationDelay = 5;
			panel.EscalationDelay = 30;
			panel.EscalationRepeats = 2;
			panel.IsLatching = false;
			panel.Destination1Via = true;
			panel.ActivationAlertType1 = 2;
			panel.Destination1 = "1234";
			return panel;
		}

		[Fact]
		public void UserEditsComeBackThroughTheProperties()
		{
			InputOptionPanel panel = LoadedPanel();
			// ActivationType 1 shows as combo index 2, and index 3 below reads back as 2, so the
			// combo index runs one ahead of the property value; index 0 is the off entry.
			Assert.Equal(2, Field<ComboBox>(panel, "cbActivationType").SelectedIndex);
			Assert.Equal("Door", Field<TextBox>(panel, "txtMessageDescription").Text);

			Assert.True(TypeAndLeave(panel, "txtActivationDelay", "12"));
			Assert.True(TypeAndLeave(panel, "txtEscalationRepeats", "7"));
			// 2097151 is accepted here, while 2097152 is refused in
			// BadNumbersAndAddressesAreRefused, so this value is the top of the accepted address
			// range.
			Assert.True(TypeAndLeave(panel, "edDestination2", "2097151"));
			Field<ComboBox>(panel, "cbActivationType").SelectedIndex = 3;
			// Unlike the activation type, the alert type combo index equals the property value:
			// index 3 reads back as 3.
			Field<ComboBox>(panel, "cbActivationMessageAlertType1").SelectedIndex = 3;
			Field<ComboBox>(panel, "cbDestinationVia_3").SelectedIndex = 1;
			FormDriver.UserClick(Field<CheckBox>(panel, "ckLatching"));
			// The latching and description edits go through no validation step; clicking the box
			// or setting the text is enough for the properties to change.
			Field<TextBox>(panel, "txtMessageDescription").Text = "Back door";

			Assert.Equal(12, panel.ActivationDelay);
			Assert.Equal(7, panel.EscalationRepeats);
			Assert.Equal("2097151", panel.Destination2);
			Assert.Equal(2, panel.ActivationType);
			Assert.Equal(3, panel.ActivationAlertType1);
			Assert.False(panel.Destination3Via);
			Assert.True(panel.IsLatching);
			Assert.Equal("Back door", panel.DescriptionMessage);
			// The other edits leave Destination1 alone, so it keeps the value LoadedPanel set.
			Assert.Equal("1234", panel.Destination1);
		}

		[Fact]
		public void BadNumbersAndAddressesAreRefused()
		{
			InputOptionPanel panel = LoadedPanel();
			ErrorProvider errors = Field<ErrorProvider>(panel, "errorProvider");

			// One past the largest accepted address is refused: the property keeps its earlier
			// value, and the ErrorProvider shows the panel's invalid-destination message on that
			// box.
			Assert.False(TypeAndLeave(panel, "edDestination1", "2097152"));
			Assert.Equal("1234", panel.Destination1);
			Assert.Equal(Field<string>(panel, "destinationInvalidMessage"), errors.GetError(Field<TextBox>(panel, "edDestination1")));

			// Both 65536 and a non-number are refused, and the delay and repeat properties keep
			// the values LoadedPanel set.
			Assert.False(TypeAndLeave(panel, "txtActivationDelay", "65536"));
			Assert.False(TypeAndLeave(panel, "txtEscalationRepeats", "x"));
			Assert.Equal(5, panel.ActivationDelay);
			Assert.Equal(2, panel.EscalationRepeats);
		}

		[Fact]
		public void SerialViaNeedsASerialLicence()
		{
			InputOptionPanel panel = LoadedPanel();
			panel.SerialLicensed = false;
			// With the serial licence withdrawn, picking the second via entry leaves
			// Destination1Via true, the value LoadedPanel set. With both licences, the same entry
			// on destination 3 turns its flag false.
			Field<ComboBox>(panel, "cbDestinationVia_1").SelectedIndex = 1;
			Assert.True(panel.Destination1Via);
		}

		[Fact]
		public void ActivationEntryZeroTurnsTheInputOff()
		{
			InputOptionPanel panel = LoadedPanel();
			int raised = 0;
			// Counts ActivationTypeChange events, and exactly one is expected from the single
			// index change.
			panel.ActivationTypeChange += delegate { raised++; };

			Field<ComboBox>(panel, "cbActivationType").SelectedIndex = 0;

			Assert.False(panel.InputEnabled);
			Assert.Equal(1, raised);
			Assert.False(Field<GroupBox>(panel, "groupBoxRecipients").Enabled);
		}

		[Fact]
		public void EscalationDelayOfZeroDisablesEscalation()
		{
			InputOptionPanel panel = LoadedPanel();
			Assert.True(Field<TextBox>(panel, "edEscalation1").Enabled);

			// Setting the text directly, with no validation step, already disables the escalation
			// address, repeats and via controls, so the panel reacts to the text change itself.
			Field<TextBox>(panel, "txtEscalationDelay").Text = "0";

			Assert.False(Field<TextBox>(panel, "edEscalation1").Enabled);
			Assert.False(Field<TextBox>(panel, "txtEscalationRepeats").Enabled);
			Assert.False(Field<ComboBox>(panel, "cbEscalationVia_1").Enabled);
		}
	}
}
