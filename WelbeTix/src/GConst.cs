namespace WelbeTix
{
	/// <summary>
	/// Numbers the form's files share: the pages, which are the configs[] slots the constructor
	/// fills (the idPanelConfig ids), and the two message encoding slots.
	/// </summary>
	public class GConst
	{
		public const int CONTROL_PAGE_LANGUAGE = 0;
		public const int CONTROL_PAGE_LICENSING = 1;
		public const int CONTROL_PAGE_TRANSMITTER = 2;
		public const int CONTROL_PAGE_SERIAL = 3;
		public const int CONTROL_PAGE_INPUTS = 4;
		public const int CONTROL_PAGE_INPUTSADVANCED = 5;
		public const int CONTROL_PAGE_COMMS = 6;

		// message encoding slots: 0 POCSAG, 1 serial
		public const int CONTROL_IDX_PORT_1 = 0;
		public const int CONTROL_IDX_PORT_2 = 1;
	}
}
