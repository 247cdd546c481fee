/*
 * Keeps the input's settings (description, four destination and four escalation addresses with
 * their route and alert type, activation and escalation timing, and the latching, pulsed, reset
 * and cyclic flags) in private fields and keeps them in step with the panel's controls in two
 * directions. Property setters write a field and then call the matching update method to refresh
 * its control, while control event handlers write user input back into the fields without calling
 * those update methods. Validating handlers parse the text, flag bad input through errorProvider
 * and set e.Cancel so focus stays until the value is good. Only a successful Validating commits a
 * typed address or number; TextChanged handlers give live error feedback only. Two events report
 * activation type changes and description text changes to the host.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TalnoVan
{
	public partial class InputOptionPanel : System.Windows.Forms.UserControl
	{
		#region public properties

		/// <summary>
		/// Maps the route flag to a combo index, true to 0 and false to 1, which is the same
		/// mapping cbEscalationVia_1_SelectedIndexChanged reads back, where index 0 means pocsag.
		/// For example escalation1ViaPocsag false gives index 1.
		/// </summary>
		private void updateEscalationVia1Control()
		{
			updateOneCombo(cbEscalationVia_1, escalation1ViaPocsag ? 0 : 1);
		}

		private void updateEscalationVia2Control()
		{
			updateOneCombo(cbEscalationVia_2, escalation2ViaPocsag ? 0 : 1);
		}

		private void updateEscalationVia3Control()
		{
			updateOneCombo(cbEscalationVia_3, escalation3ViaPocsag ? 0 : 1);
		}

		private void updateEscalationVia4Control()
		{
			updateOneCombo(cbEscalationVia_4, escalation4ViaPocsag ? 0 : 1);
		}

		/// <summary>
		/// Pushes the field into the checkbox; the checkbox handlers below are wired to Click,
		/// which a change of Checked from code does not raise, so this does not feed back into
		/// isLatching.
		/// </summary>
		private void updateIsLatchingControl()
		{
			ckLatching.Checked = isLatching;
		}

		private void updateIsPulsedControl()
		{
			ckThreePressInputEnable.Checked = isPulsed;
		}

		private void updateIsSendResetControl()
		{
			ckSendResets.Checked = isSendReset;
		}

		private void updateIsCyclicControl()
		{
			ckEscalationType.Checked = isCyclic;
		}

		/// <summary>
		/// Refreshes every control from its field in one pass, useful after fields are loaded
		/// directly. It does not call enableInput or adjustBehaviour, so enabled state and
		/// licensing are not refreshed here.
		/// </summary>
		private void updateControls()
		{
			updateDescriptionMessageControl();
			updateDestination1Control();
			updateDestination2Control();
			updateDestination3Control();
			updateDestination4Control();
			updateEscalation1Control();
			updateEscalation2Control();
			updateEscalation3Control();
			updateEscalation4Control();
			updateActivationAlertType1Control();
			updateActivationAlertType2Control();
			updateActivationAlertType3Control();
			updateActivationAlertType4Control();
			updateEscalationAlertType1Control();
			updateEscalationAlertType2Control();
			updateEscalationAlertType3Control();
			updateEscalationAlertType4Control();
			updateActivationTypeControl();
			updateActivationDelayControl();
			updateEscalationDelayControl();
			updateEscalationRepeatsControl();
			updateDestinationVia1Control();
			updateDestinationVia2Control();
			updateDestinationVia3Control();
			updateDestinationVia4Control();
			updateEscalationVia1Control();
			updateEscalationVia2Control();
			updateEscalationVia3Control();
			updateEscalationVia4Control();
			updateIsLatchingControl();
			updateIsPulsedControl();
			updateIsSendResetControl();
			updateIsCyclicControl();
		}

		/// <summary>
		/// MessageDescription
		/// </summary>
		[Browsable(false)]
		public string DescriptionMessage
		{
			// Browsable(false) on this and the properties below hides them from the designer's
			// property grid, so they are set only from code.
			get
			{
				return descriptionMessage;
			}
			set
			{
				// The field is written first because the update method reads the field, not the
				// value.
				descriptionMessage = value;
				updateDescriptionMessageControl();
			}
		}

		/// <summary>
		/// Destination 1
		/// </summary>
		[Browsable(false)]
		public string Destination1
		{
			get
			{
				return destination1;
			}
			set
			{
				destination1 = value;
				updateDestination1Control();
			}
		}

		/// <summary>
		/// Destination 2
		/// </summary>
		[Browsable(false)]
		public string Destination2
		{
			get
			{
				return destination2;
			}
			set
			{
				destination2 = value;
				updateDestination2Control();
			}
		}

		/// <summary>
		/// Destination 3
		/// </summary>
		[Browsable(false)]
		public string Destination3
		{
			get
			{
				return destination3;
			}
			set
			{
				destination3 = value;
				updateDestination3Control();
			}
		}

		/// <summary>
		/// Destination 4
		/// </summary>
		[Browsable(false)]
		public string Destination4
		{
			get
			{
				return destination4;
			}
			set
			{
				destination4 = value;
				updateDestination4Control();
			}
		}

		/// <summary>
		/// Escalation 1
		/// </summary>
		[Browsable(false)]
		public string Escalation1
		{
			get
			{
				return escalation1;
			}
			set
			{
				escalation1 = value;
				updateEscalation1Control();
			}
		}

		/// <summary>
		/// Escalation 2
		/// </summary>
		[Browsable(false)]
		public string Escalation2
		{
			get
			{
				return escalation2;
			}
			set
			{
				escalation2 = value;
				updateEscalation2Control();
			}
		}

		/// <summary>
		/// Escalation 3
		/// </summary>
		[Browsable(false)]
		public string Escalation3
		{
			get
			{
				return escalation3;
			}
			set
			{
				escalation3 = value;
				updateEscalation3Control();
			}
		}

		/// <summary>
		/// Escalation 4
		/// </summary>
		[Browsable(false)]
		public string Escalation4
		{
			get
			{
				return escalation4;
			}
			set
			{
				escalation4 = value;
				updateEscalation4Control();
			}
		}

		/// <summary>
		/// Destination 1 AlertType
		/// </summary>
		[Browsable(false)]
		public int ActivationAlertType1
		{
			get
			{
				return activationAlertType1;
			}
			// The value is stored as given with no range check; the matching alert type combo
			// handler stores the combo's SelectedIndex, so the value is an index into that combo.
			set
			{
				activationAlertType1 = value;
				updateActivationAlertType1Control();
			}
		}

		/// <summary>
		/// Destination 2 AlertType
		/// </summary>
		[Browsable(false)]
		public int ActivationAlertType2
		{
			get
			{
				return activationAlertType2;
			}
			set
			{
				activationAlertType2 = value;
				updateActivationAlertType2Control();
			}
		}

		/// <summary>
		/// Destination 3 AlertType
		/// </summary>
		[Browsable(false)]
		public int ActivationAlertType3
		{
			get
			{
				return activationAlertType3;
			}
			set
			{
				activationAlertType3 = value;
				updateActivationAlertType3Control();
			}
		}

		/// <summary>
		/// Destination 4 AlertType
		/// </summary>
		[Browsable(false)]
		public int ActivationAlertType4
		{
			get
			{
				return activationAlertType4;
			}
			set
			{
				activationAlertType4 = value;
				updateActivationAlertType4Control();
			}
		}

		/// <summary>
		/// Escalation 1 AlertType
		/// </summary>
		[Browsable(false)]
		public int EscalationAlertType1
		{
			get
			{
				return escalationAlertType1;
			}
			set
			{
				escalationAlertType1 = value;
				updateEscalationAlertType1Control();
			}
		}

		/// <summary>
		/// Escalation 2 AlertType
		/// </summary>
		[Browsable(false)]
		public int EscalationAlertType2
		{
			get
			{
				return escalationAlertType2;
			}
			set
			{
				escalationAlertType2 = value;
				updateEscalationAlertType2Control();
			}
		}

		/// <summary>
		/// Escalation 3 AlertType
		/// </summary>
		[Browsable(false)]
		public int EscalationAlertType3
		{
			get
			{
				return escalationAlertType3;
			}
			set
			{
				escalationAlertType3 = value;
				updateEscalationAlertType3Control();
			}
		}

		/// <summary>
		/// Escalation 4 AlertType
		/// </summary>
		[Browsable(false)]
		public int EscalationAlertType4
		{
			get
			{
				return escalationAlertType4;
			}
			set
			{
				escalationAlertType4 = value;
				updateEscalationAlertType4Control();
			}
		}

		/// <summary>
		/// Input Enable flag
		/// </summary>
		[Browsable(false)]
		public bool InputEnabled
		{
			get
			{
				return inputEnabled;
			}
			// Unlike the other setters this calls enableInput, not an update method.
			// cbActivationType_SelectedIndexChanged writes the field directly and so does not call
			// enableInput.
			set
			{
				inputEnabled = value;
				enableInput();
			}
		}

		/// <summary>
		/// Activation Type - Active High, Active Low
		/// </summary>
		[Browsable(false)]
		public int ActivationType
		{
			get
			{
				return activationType;
			}
			// activationType is zero-based, while cbActivationType shows it one position later
			// because index 0 there means no selection. For example activationType 1 corresponds
			// to combo index 2.
			set
			{
				activationType = value;
				updateActivationTypeControl();
			}
		}

		/// <summary>
		/// Activation Delay
		/// </summary>
		[Browsable(false)]
		public int ActivationDelay
		{
			get
			{
				return activationDelay;
			}
			set
			{
				activationDelay = value;
				updateActivationDelayControl();
			}
		}

		/// <summary>
		/// Escalation Delay
		/// </summary>
		[Browsable(false)]
		public int EscalationDelay
		{
			get
			{
				return escalationDelay;
			}
			set
			{
				escalationDelay = value;
				updateEscalationDelayControl();
			}
		}

		/// <summary>
		/// Escalation Repeats
		/// </summary>
		[Browsable(false)]
		public int EscalationRepeats
		{
			get
			{
				return escalationRepeats;
			}
			set
			{
				escalationRepeats = value;
				updateEscalationRepeatsControl();
			}
		}

		/// <summary>
		/// Destination 1  Pocsag/Serial
		/// </summary>
		[Browsable(false)]
		public bool Destination1Via
		{
			get
			{
				return destination1ViaPocsag;
			}
			// True means pocsag and false means serial. The setter does not check serialLicensed,
			// unlike the combo handler, so code can select serial even when the combo would refuse
			// it.
			set
			{
				destination1ViaPocsag = value;
				updateDestinationVia1Control();
			}
		}

		/// <summary>
		/// Destination 2  Pocsag/Serial
		/// </summary>
		[Browsable(false)]
		public bool Destination2Via
		{
			get
			{
				return destination2ViaPocsag;
			}
			set
			{
				destination2ViaPocsag = value;
				updateDestinationVia2Control();
			}
		}

		/// <summary>
		/// Destination 3  Pocsag/Serial
		/// </summary>
		[Browsable(false)]
		public bool Destination3Via
		{
			get
			{
				return destination3ViaPocsag;
			}
			set
			{
				destination3ViaPocsag = value;
				updateDestinationVia3Control();
			}
		}

		/// <summary>
		/// Destination 4  Pocsag/Serial
		/// </summary>
		[Browsable(false)]
		public bool Destination4Via
		{
			get
			{
				return destination4ViaPocsag;
			}
			set
			{
				destination4ViaPocsag = value;
				updateDestinationVia4Control();
			}
		}

		/// <summary>
		/// Escalation 1  Pocsag/Serial
		/// </summary>
		[Browsable(false)]
		public bool Escalation1Via
		{
			get
			{
				return escalation1ViaPocsag;
			}
			set
			{
				escalation1ViaPocsag = value;
				updateEscalationVia1Control();
			}
		}

		/// <summary>
		/// Escalation 2  Pocsag/Serial
		/// </summary>
		[Browsable(false)]
		public bool Escalation2Via
		{
			get
			{
				return escalation2ViaPocsag;
			}
			set
			{
				escalation2ViaPocsag = value;
				updateEscalationVia2Control();
			}
		}

		/// <summary>
		/// Escalation 3  Pocsag/Serial
		/// </summary>
		[Browsable(false)]
		public bool Escalation3Via
		{
			get
			{
				return escalation3ViaPocsag;
			}
			set
			{
				escalation3ViaPocsag = value;
				updateEscalationVia3Control();
			}
		}

		/// <summary>
		/// Escalation 4  Pocsag/Serial
		/// </summary>
		[Browsable(false)]
		public bool Escalation4Via
		{
			get
			{
				return escalation4ViaPocsag;
			}
			set
			{
				escalation4ViaPocsag = value;
				updateEscalationVia4Control();
			}
		}

		/// <summary>
		/// IsLatching
		/// </summary>
		[Browsable(false)]
		public bool IsLatching
		{
			get
			{
				return isLatching;
			}
			set
			{
				isLatching = value;
				updateIsLatchingControl();
			}
		}

		/// <summary>
		/// IsPulsed
		/// </summary>
		[Browsable(false)]
		public bool IsPulsed
		{
			get
			{
				return isPulsed;
			}
			set
			{
				isPulsed = value;
				updateIsPulsedControl();
			}
		}

		/// <summary>
		/// IsSendReset
		/// </summary>
		[Browsable(false)]
		public bool IsSendReset
		{
			get
			{
				return isSendReset;
			}
			set
			{
				isSendReset = value;
				updateIsSendResetControl();
			}
		}

		/// <summary>
		/// IsCyclic
		/// </summary>
		[Browsable(false)]
		public bool IsCyclic
		{
			get
			{
				return isCyclic;
			}
			set
			{
				isCyclic = value;
				updateIsCyclicControl();
			}
		}
		[Browsable(false)]
		public bool PocsagLicensed
		{
			get
			{
				return pocsagLicensed;
			}
			// Both licence setters call adjustBehaviour after storing the flag. serialLicensed is
			// also read by every via combo handler to decide whether a switch to serial is
			// accepted.
			set
			{
				pocsagLicensed = value;
				adjustBehaviour();
			}
		}

		[Browsable(false)]
		public bool SerialLicensed
		{
			get
			{
				return serialLicensed;
			}
			set
			{
				serialLicensed = value;
				adjustBehaviour();
			}
		}
		#endregion

		#region notifyActivationType

		/// <summary>
		/// Carries the activationType value captured when the event is raised; the field is
		/// readonly, so a handler sees that value even if the panel changes it later.
		/// </summary>
		public class NotifyActivationTypeChangedEventArgs : EventArgs
		{
			private readonly int activationType = 0;

			/// <summary>
			/// Initializes a new instance of the NotifyActivationTypeChangedEventArgs class.
			/// </summary>
			/// <param name="activationType">Activation Type.</param>
			public NotifyActivationTypeChangedEventArgs(
				int activationType
				)
			{
				this.activationType = activationType;
			}

			/// <summary>
			/// Activation Type.
			/// </summary>
			public int ActivationType
			{
				get
				{
					return activationType;
				}
			}
		}

		public delegate void NotifyActivationTypeChangedHandler(
			object sender,
			NotifyActivationTypeChangedEventArgs e
			);

		public event NotifyActivationTypeChangedHandler ActivationTypeChange;

		/// <summary>
		/// The null check skips raising the event when no handler is subscribed; being protected
		/// virtual, a derived class can override it to intercept the event.
		/// </summary>
		protected virtual void OnActivationTypeChange(
			NotifyActivationTypeChangedEventArgs e
			)
		{
			if(ActivationTypeChange != null)
				ActivationTypeChange(this, e);
		}

		/// <summary>
		/// Raised from cbActivationType_SelectedIndexChanged even when index 0 is chosen, in which
		/// case it carries the previous activationType because that field is left unchanged.
		/// </summary>
		private void notifyActivationTypeChanged()
		{
			NotifyActivationTypeChangedEventArgs e =
				new NotifyActivationTypeChangedEventArgs(
				activationType);

			OnActivationTypeChange(e);
		}
		#endregion

		#region notifyMainTitleChanged

		/// <summary>
		/// Carries the description text exactly as typed, before whitespace-only text is reduced to
		/// empty.
		/// </summary>
		public class NotifyMainTitleChangedEventArgs : EventArgs
		{
			private readonly string title = "";

			public NotifyMainTitleChangedEventArgs(
				string title
				)
			{
				this.title = title;
			}

			public string Title
			{
				get
				{
					return title;
				}
			}
		}

		public delegate void NotifyMainTitleChangedHandler(
			object sender,
			NotifyMainTitleChangedEventArgs e
			);

		public event NotifyMainTitleChangedHandler MainTitleChanged;

		protected virtual void OnMainTitleChanged(
			NotifyMainTitleChangedEventArgs e
			)
		{
			if(MainTitleChanged != null)
				MainTitleChanged(this, e);
		}

		/// <summary>
		/// Wraps the text in event args and raises MainTitleChanged through the overridable
		/// OnMainTitleChanged.
		/// </summary>
		private void notifyMainTitleChanged(string title)
		{
			NotifyMainTitleChangedEventArgs e =
				new NotifyMainTitleChangedEventArgs(title);
			OnMainTitleChanged(e);
		}
		#endregion

		#region private methods

		/// <summary>
		/// Returns true only if s parses as an int within min to max inclusive. Empty text,
		/// non-digits and values beyond int range make int.Parse throw, and the catch turns that
		/// into false. For example "0" with min 1 gives false and "12" gives true.
		/// </summary>
		private bool isNumeric(string s, int min, int max)
		{
			bool result = false;
			try
			{
				int val = int.Parse(s);
				if (val >= min && val <= max)
					result = true;
			}
			catch
			{}
			return result;
		}

		/// <summary>
		/// Returns whether s parses and lies in min to max. type records why it failed: 1 for out
		/// of range, 2 for not a number. dest is written only on success, so the bound field keeps
		/// its previous value when input is rejected. For example "70000" against 65535 shows
		/// errorMsg, and "abc" shows numericDataOnlyMessage.
		/// </summary>
		private bool isValidNumeric(string s, ref int dest, int min, int max,
			Control target, string errorMsg)
		{
			bool result = true;
			int type = 0;
			try
			{
				int val = int.Parse(s);
				if (val < min || val > max)
				{
					result = false;
					type = 1;
				}
				else
				{
					dest = val;
					// The error is cleared only on the success path; the failure paths replace it
					// with a new message below.
					errorProvider.SetError(target, "");
				}
			}
			catch
			{
				result = false;
				type = 2;
			}
			if (!result)
			{
				// Alignment and padding are set before the message so the icon appears to the left
				// of the control when SetError shows it.
				errorProvider.SetIconAlignment(target, ErrorIconAlignment.MiddleLeft);
				errorProvider.SetIconPadding(target, 2);
				switch (type)
				{
					case 1:
						errorProvider.SetError(target, errorMsg);
						break;
					case 2:
						errorProvider.SetError(target, numericDataOnlyMessage);
						break;
					default:
						break;
				}
				// Selecting the whole text lets the user type over the rejected value straight
				// away; non-TextBox targets get only the icon.
				if (target is TextBox)
					(target as TextBox).Select(0,s.Length);
			}
			return result;
		}

		/// <summary>
		/// Empty text is accepted as an unused slot; otherwise the text must parse as an int
		/// between minCapcode and maxCapcode inclusive. int.Parse accepts leading and trailing
		/// white space by default, so " 12 " is read as 12, while letters or overflow go to the
		/// catch and fail.
		/// </summary>
		private bool validPocsagAddress(string s)
		{
			bool result = true;
			// anything goes if 0 chars, otherwise within the capcode range
			try
			{
				if (s.Length > 0)
				{
					int val = int.Parse(s);
					if (val < minCapcode)
						result = false;
					if (val > maxCapcode)
						result = false;
				}
			}
			catch
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Returns true for any input, so an address on a serial route passes whatever it contains.
		/// </summary>
		private bool validPhoneNumber(string s)
		{
			bool result = true;
			return result;
		}

		/// <summary>
		/// Index is zero-based, 0 to 3 for slots 1 to 4. Any other index falls through and returns
		/// false, which routes validation as serial.
		/// </summary>
		private bool destinationViaPocsag(int index)
		{
			bool result = false;
			switch (index)
			{
				case 0:
					result = destination1ViaPocsag;
					break;
				case 1:
					result = destination2ViaPocsag;
					break;
				case 2:
					result = destination3ViaPocsag;
					break;
				case 3:
					result = destination4ViaPocsag;
					break;
			}
			return result;
		}

		private bool escalationViaPocsag(int index)
		{
			bool result = false;
			switch (index)
			{
				case 0:
					result = escalation1ViaPocsag;
					break;
				case 1:
					result = escalation2ViaPocsag;
					break;
				case 2:
					result = escalation3ViaPocsag;
					break;
				case 3:
					result = escalation4ViaPocsag;
					break;
			}
			return result;
		}

		/// <summary>
		/// Picks the check by the slot's current route, then sets or clears the error on ctrl. Text
		/// made only of spaces is rewritten to empty through the ref parameter, so a caller that
		/// stores address afterwards stores "" rather than the spaces. TrimStart(' ') removes only
		/// space characters, so tabs are not treated as blank.
		/// </summary>
		private bool validateDestinationAddress(ref string address, TextBox ctrl, int idx)
		{
			bool result = true;
			if (address.TrimStart(' ').Length == 0)
				// just contains spaces - no good
				address = "";

			// need to test on which method we're using....
			if (destinationViaPocsag(idx))
			{
				if (!validPocsagAddress(address))
					result = false;
			}
			else
			{
				if (!validPhoneNumber(address))
					result = false;
			}

			if (result)
			{
				errorProvider.SetError(ctrl, "");
			}
			else
			{
				// No icon padding is set here, unlike isValidNumeric, so the icon uses the
				// errorProvider's existing padding for this control.
				errorProvider.SetIconAlignment(ctrl, ErrorIconAlignment.MiddleLeft);
				errorProvider.SetError(ctrl, destinationInvalidMessage);
			}
			return result;
		}

		/// <summary>
		/// Same flow as validateDestinationAddress but reads the escalation route flags and reports
		/// escalationInvalidMessage.
		/// </summary>
		private bool validateEscalationAddress(ref string address, TextBox ctrl, int idx)
		{
			bool result = true;
			if (address.TrimStart(' ').Length == 0)
				// just contains spaces - no good
				address = "";

			// need to test on which method we're using....
			if (escalationViaPocsag(idx))
			{
				if (!validPocsagAddress(address))
					result = false;
			}
			else
			{
				if (!validPhoneNumber(address))
					result = false;
			}

			if (result)
			{
				errorProvider.SetError(ctrl, "");
			}
			else
			{
				errorProvider.SetIconAlignment(ctrl, ErrorIconAlignment.MiddleLeft);
				errorProvider.SetError(ctrl, escalationInvalidMessage);
			}
			return result;
		}


		#region activationTypeComboBox events
		/// <summary>
		/// Maps combo index to settings: index 0 turns the input off and leaves activationType
		/// unchanged, any other index n turns it on with activationType n - 1. For example index 3
		/// gives activationType 2. Then the control is refreshed and the host is notified.
		/// </summary>
		private void cbActivationType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// selected index 0 represents no selection

			int newIndex = cbActivationType.SelectedIndex;
			// Writes the field rather than the InputEnabled property, so enableInput is not called
			// from this handler.
			inputEnabled = newIndex != 0;
			if (inputEnabled)
			{
				activationType = newIndex - 1;
			}

			updateActivationTypeControl();
			notifyActivationTypeChanged();
		}
		#endregion

		#region Events
		#region description events
		/// <summary>
		/// The title is sent before trimming, so the host sees the raw text while
		/// descriptionMessage holds "" for whitespace-only input.
		/// </summary>
		private void txtMessageDescription_TextChanged(object sender, System.EventArgs e)
		{
			string tmp = txtMessageDescription.Text;
			notifyMainTitleChanged(tmp);
			if (tmp.TrimStart(' ').Length == 0)
				// just contains spaces - no good
				tmp = "";
			
			descriptionMessage = tmp;
		}
		#endregion

		#region activation events
		/// <summary>
		/// Cancelling keeps focus in the box until the text is an int from 0 to 65535; on success
		/// activationDelay is written through the ref argument.
		/// </summary>
		private void txtActivationDelay_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string tmp = txtActivationDelay.Text;
			bool good = isValidNumeric(tmp, ref activationDelay, 0, 65535, txtActivationDelay, delayOutOfRangeMessage);
			e.Cancel = !good;
		}
		#endregion

		#region escalation events
		/// <summary>
		/// Enables escalation only for a delay from 1 to 65535, so "0", "000", empty text or a
		/// non-number disable the dependent controls. It does not store escalationDelay; the
		/// Validating handler below does that.
		/// </summary>
		private void txtEscalationDelay_TextChanged(object sender, System.EventArgs e)
		{
			string tmp = txtEscalationDelay.Text;
			// check for all zeroes
			bool test = isNumeric(tmp, 1, 65535);
			escalationEnabled = test;
			enableEscalationDependantControls(test);
		}

		/// <summary>
		/// Delay allows 0 here even though TextChanged treats 0 as escalation off, so "0" is
		/// accepted and stored but leaves escalation disabled.
		/// </summary>
		private void txtEscalationDelay_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string tmp = txtEscalationDelay.Text;
			bool good = isValidNumeric(tmp, ref escalationDelay, 0, 65535, txtEscalationDelay, delayOutOfRangeMessage);
			e.Cancel = !good;
		}
		/// <summary>
		/// Repeats are limited to 0 through 255 and written into escalationRepeats only when valid.
		/// </summary>
		private void txtEscalationRepeats_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			string tmp = txtEscalationRepeats.Text;
			bool good = isValidNumeric(tmp, ref escalationRepeats, 0, 255, txtEscalationRepeats, repeatsOutOfRangeMessage);
			e.Cancel = !good;
		}
		#endregion

		#region destination 1 events
		private void edDestination1_TextChanged(object sender, System.EventArgs e)
		{
			// The index is zero-based here, while alertTypeDestPocsag and alertTypeDestSerial
			// below are given the one-based slot number.
			int index = 0;
			TextBox ctrl = edDestination1;
			string address = ctrl.Text;
			validateDestinationAddress(ref address, ctrl, index);
		}

		/// <summary>
		/// Starts cancelled and clears the cancel only when the address validates, so focus cannot
		/// leave a bad address. The address stored is the one returned through ref, so blank text
		/// is saved as "".
		/// </summary>
		private void edDestination1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			int index = 0;
			TextBox ctrl = edDestination1;
			string address = ctrl.Text;
			// validate address
			e.Cancel = true;
			if (validateDestinationAddress(ref address, ctrl, index))
			{
				destination1 = address;
				e.Cancel = false;
			}
			else
				ctrl.Select(0, address.Length);
		}

		/// <summary>
		/// Index 0 selects pocsag; any other index selects serial only when serialLicensed is true,
		/// otherwise the route field and alert type are left as they were. The slot number passed
		/// to alertTypeDestPocsag and alertTypeDestSerial is one-based. The address is not
		/// revalidated here; the next TextChanged or Validating checks it against the new route.
		/// </summary>
		private void cbDestinationVia_1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int newIndex = cbDestinationVia_1.SelectedIndex;
			if (newIndex == 0) // pocsag
			{
				destination1ViaPocsag = true;
				alertTypeDestPocsag(1);
			}
			else
			{ // serial
				if (serialLicensed)
				{
					destination1ViaPocsag = false;
					alertTypeDestSerial(1);
				}
			}
		}
		#endregion

		#region destination 2 events
		/// <summary>
		/// Same live check as slot 1, for slot 2 with zero-based index 1.
		/// </summary>
		private void edDestination2_TextChanged(object sender, System.EventArgs e)
		{
			int index = 1;
			TextBox ctrl = edDestination2;
			string address = ctrl.Text;
			validateDestinationAddress(ref address, ctrl, index);
		}

		/// <summary>
		/// Commits destination2 only when the address passes for slot 2's current route.
		/// </summary>
		private void edDestination2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			int index = 1;
			TextBox ctrl = edDestination2;
			string address = ctrl.Text;
			// validate address
			e.Cancel = true;
			if (validateDestinationAddress(ref address, ctrl, index))
			{
				destination2 = address;
				e.Cancel = false;
			}
			else
				ctrl.Select(0, address.Length);
		}

		/// <summary>
		/// Same route switch as slot 1, passing one-based slot 2.
		/// </summary>
		private void cbDestinationVia_2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int newIndex = cbDestinationVia_2.SelectedIndex;
			if (newIndex == 0) // pocsag
			{
				destination2ViaPocsag = true;
				alertTypeDestPocsag(2);
			}
			else
			{ // serial
				if (serialLicensed)
				{
					destination2ViaPocsag = false;
					alertTypeDestSerial(2);
				}
			}
		}
		#endregion

		#region destination 3 events
		/// <summary>
		/// Live check for slot 3, zero-based index 2.
		/// </summary>
		private void edDestination3_TextChanged(object sender, System.EventArgs e)
		{
			int index = 2;
			TextBox ctrl = edDestination3;
			string address = ctrl.Text;
			validateDestinationAddress(ref address, ctrl, index);
		}

		/// <summary>
		/// Commits destination3 only when valid; otherwise the text is selected and focus stays.
		/// </summary>
		private void edDestination3_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			int index = 2;
			TextBox ctrl = edDestination3;
			string address = ctrl.Text;
			// validate address
			e.Cancel = true;
			if (validateDestinationAddress(ref address, ctrl, index))
			{
				destination3 = address;
				e.Cancel = false;
			}
			else
				ctrl.Select(0, address.Length);
		}

		/// <summary>
		/// Same route switch, one-based slot 3; a serial choice without a serial licence is
		/// ignored.
		/// </summary>
		private void cbDestinationVia_3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int newIndex = cbDestinationVia_3.SelectedIndex;
			if (newIndex == 0) // pocsag
			{
				destination3ViaPocsag = true;
				alertTypeDestPocsag(3);
			}
			else
			{ // serial
				if (serialLicensed)
				{
					destination3ViaPocsag = false;
					alertTypeDestSerial(3);
				}
			}
		}
		#endregion

		#region destination 4 events
		/// <summary>
		/// Live check for slot 4, zero-based index 3.
		/// </summary>
		private void edDestination4_TextChanged(object sender, System.EventArgs e)
		{
			int index = 3;
			TextBox ctrl = edDestination4;
			string address = ctrl.Text;
			validateDestinationAddress(ref address, ctrl, index);
		}

		/// <summary>
		/// Commits destination4 only when valid for slot 4's route.
		/// </summary>
		private void edDestination4_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			int index = 3;
			TextBox ctrl = edDestination4;
			string address = ctrl.Text;
			// validate address
			e.Cancel = true;
			if (validateDestinationAddress(ref address, ctrl, index))
			{
				destination4 = address;
				e.Cancel = false;
			}
			else
				ctrl.Select(0, address.Length);
		}

		/// <summary>
		/// Same route switch, one-based slot 4.
		/// </summary>
		private void cbDestinationVia_4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int newIndex = cbDestinationVia_4.SelectedIndex;
			if (newIndex == 0) // pocsag
			{
				destination4ViaPocsag = true;
				alertTypeDestPocsag(4);
			}
			else
			{ // serial
				if (serialLicensed)
				{
					destination4ViaPocsag = false;
					alertTypeDestSerial(4);
				}
			}
		}
		#endregion

		#region escalation 1 events
		/// <summary>
		/// Live check for escalation slot 1 against its own route flag, independent of destination
		/// slot 1's route.
		/// </summary>
		private void edEscalation1_TextChanged(object sender, System.EventArgs e)
		{
			int index = 0;
			TextBox ctrl = edEscalation1;
			string address = ctrl.Text;
			validateEscalationAddress(ref address, ctrl, index);
		}

		/// <summary>
		/// Commits escalation1 only when valid; blank text is saved as "".
		/// </summary>
		private void edEscalation1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			int index = 0;
			TextBox ctrl = edEscalation1;
			string address = ctrl.Text;
			// validate address
			e.Cancel = true;
			if (validateEscalationAddress(ref address, ctrl, index))
			{
				escalation1 = address;
				e.Cancel = false;
			}
			else
				ctrl.Select(0, address.Length);
		}

		/// <summary>
		/// Index 0 selects pocsag; another index selects serial only when serialLicensed is true.
		/// alertTypeEscPocsag and alertTypeEscSerial take the one-based slot number.
		/// </summary>
		private void cbEscalationVia_1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int newIndex = cbEscalationVia_1.SelectedIndex;
			if (newIndex == 0) // pocsag
			{
				escalation1ViaPocsag = true;
				alertTypeEscPocsag(1);
			}
			else
			{ // serial
				if (serialLicensed)
				{
					escalation1ViaPocsag = false;
					alertTypeEscSerial(1);
				}
			}
		}
		#endregion

		#region escalation 2 events
		/// <summary>
		/// Live check for escalation slot 2, zero-based index 1.
		/// </summary>
		private void edEscalation2_TextChanged(object sender, System.EventArgs e)
		{
			int index = 1;
			TextBox ctrl = edEscalation2;
			string address = ctrl.Text;
			validateEscalationAddress(ref address, ctrl, index);
		}

		/// <summary>
		/// Commits escalation2 only when valid.
		/// </summary>
		private void edEscalation2_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			int index = 1;
			TextBox ctrl = edEscalation2;
			string address = ctrl.Text;
			// validate address
			e.Cancel = true;
			if (validateEscalationAddress(ref address, ctrl, index))
			{
				escalation2 = address;
				e.Cancel = false;
			}
			else
				ctrl.Select(0, address.Length);
		}

		/// <summary>
		/// Same route switch for escalation slot 2.
		/// </summary>
		private void cbEscalationVia_2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int newIndex = cbEscalationVia_2.SelectedIndex;
			if (newIndex == 0) // pocsag
			{
				escalation2ViaPocsag = true;
				alertTypeEscPocsag(2);
			}
			else
			{ // serial
				if (serialLicensed)
				{
					escalation2ViaPocsag = false;
					alertTypeEscSerial(2);
				}
			}
		}
		#endregion

		#region escalation 3 events
		/// <summary>
		/// Live check for escalation slot 3, zero-based index 2.
		/// </summary>
		private void edEscalation3_TextChanged(object sender, System.EventArgs e)
		{
			int index = 2;
			TextBox ctrl = edEscalation3;
			string address = ctrl.Text;
			validateEscalationAddress(ref address, ctrl, index);
		}

		/// <summary>
		/// Commits escalation3 only when valid.
		/// </summary>
		private void edEscalation3_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			int index = 2;
			TextBox ctrl = edEscalation3;
			string address = ctrl.Text;
			// validate address
			e.Cancel = true;
			if (validateEscalationAddress(ref address, ctrl, index))
			{
				escalation3 = address;
				e.Cancel = false;
			}
			else
				ctrl.Select(0, address.Length);
		}

		/// <summary>
		/// Same route switch for escalation slot 3.
		/// </summary>
		private void cbEscalationVia_3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int newIndex = cbEscalationVia_3.SelectedIndex;
			if (newIndex == 0) // pocsag
			{
				escalation3ViaPocsag = true;
				alertTypeEscPocsag(3);
			}
			else
			{ // serial
				if (serialLicensed)
				{
					escalation3ViaPocsag = false;
					alertTypeEscSerial(3);
				}
			}
		}
		#endregion

		#region escalation 4 events
		/// <summary>
		/// Live check for escalation slot 4, zero-based index 3.
		/// </summary>
		private void edEscalation4_TextChanged(object sender, System.EventArgs e)
		{
			int index = 3;
			TextBox ctrl = edEscalation4;
			string address = ctrl.Text;
			validateEscalationAddress(ref address, ctrl, index);
		}

		/// <summary>
		/// Commits escalation4 only when valid.
		/// </summary>
		private void edEscalation4_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			int index = 3;
			TextBox ctrl = edEscalation4;
			string address = ctrl.Text;
			// validate address
			e.Cancel = true;
			if (validateEscalationAddress(ref address, ctrl, index))
			{
				escalation4 = address;
				e.Cancel = false;
			}
			else
				ctrl.Select(0, address.Length);
		}

		/// <summary>
		/// Same route switch for escalation slot 4.
		/// </summary>
		private void cbEscalationVia_4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			int newIndex = cbEscalationVia_4.SelectedIndex;
			if (newIndex == 0) // pocsag
			{
				escalation4ViaPocsag = true;
				alertTypeEscPocsag(4);
			}
			else
			{ // serial
				if (serialLicensed)
				{
					escalation4ViaPocsag = false;
					alertTypeEscSerial(4);
				}
			}
		}
		#endregion
		#region Alert type events

		/// <summary>
		/// Stores the combo's SelectedIndex as the alert type, so the value is a position in the
		/// combo's list; a cleared combo gives -1.
		/// </summary>
		private void cbActivationMessageAlertType1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			activationAlertType1 = cbActivationMessageAlertType1.SelectedIndex;
		}

		private void cbActivationMessageAlertType2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			activationAlertType2 = cbActivationMessageAlertType2.SelectedIndex;
		}

		private void cbActivationMessageAlertType3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			activationAlertType3 = cbActivationMessageAlertType3.SelectedIndex;
		}

		private void cbActivationMessageAlertType4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			activationAlertType4 = cbActivationMessageAlertType4.SelectedIndex;
		}

		private void cbEscalationMessageAlertType1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			escalationAlertType1 = cbEscalationMessageAlertType1.SelectedIndex;
		}

		private void cbEscalationMessageAlertType2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			escalationAlertType2 = cbEscalationMessageAlertType2.SelectedIndex;
		}

		private void cbEscalationMessageAlertType3_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			escalationAlertType3 = cbEscalationMessageAlertType3.SelectedIndex;
		}

		private void cbEscalationMessageAlertType4_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			escalationAlertType4 = cbEscalationMessageAlertType4.SelectedIndex;
		}

		#endregion

		/// <summary>
		/// A CheckBox toggles Checked before raising Click, so this reads the new state; the four
		/// checkbox handlers below work the same way.
		/// </summary>
		private void ckLatching_Click(object sender, System.EventArgs e)
		{
			isLatching = ckLatching.Checked;
		}

		private void ckThreePressInputEnable_Click(object sender, System.EventArgs e)
		{
			isPulsed = ckThreePressInputEnable.Checked;
		}

		private void ckSendResets_Click(object sender, System.EventArgs e)
		{
			isSendReset = ckSendResets.Checked;
		}

		private void ckEscalationType_Click(object sender, System.EventArgs e)
		{
			isCyclic = ckEscalationType.Checked;
		}
		#endregion

		#endregion

		// thread safe combo update
		private delegate void comboLoadDefaultDelegate(ComboBox cb);
	}
}
