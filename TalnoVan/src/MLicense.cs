using System;
using System.Globalization;

namespace TalnoVan
{
	/// <summary>
	/// A unit's licence key, made from the unit's serial record and read back by the licensing page.
	///
	/// The key is 15 characters, the size MITEVEXConfig stores:
	///   characters 0-7   the unit's 32-bit serial number, 8 upper-case hex digits;
	///   characters 8-9   the capabilities byte, 2 upper-case hex digits;
	///   character  10    '-';
	///   characters 11-14 the check value, 4 upper-case hex digits: the CRC-16 (poly 0xA001 from
	///                    0xFFFF, as MITEVEXConfig uses) of characters 0-9.
	///
	/// Capability bits: bit 0 POCSAG transmitter, bit 1 serial output, bits 2-6 the number of
	/// licensed inputs (0-16).
	/// </summary>
	public class MLicense
	{
		public const int LICENSE_KEY_SIZE = 15;
		public const int CAPABILITY_POCSAG = 0x01;
		public const int CAPABILITY_SERIAL = 0x02;
		public const int CAPABILITY_INPUTS_SHIFT = 2;
		public const int CAPABILITY_INPUTS_MASK = 0x1F;

		private int serialNumber = 0;
		private int capabilities = 0;

		public MLicense()
		{
		}

		public string encodeLicense(int serialNumber, int capabilities)
		{
			string body = ((uint)serialNumber).ToString("X8") + (capabilities & 0xFF).ToString("X2");
			return body + "-" + checkValue(body).ToString("X4");
		}

		/// <summary>
		/// Reads a key back. Returns true when it is well formed and its check value agrees; then
		/// SerialNumber and Capabilities hold what it carries, otherwise both are 0.
		/// </summary>
		public bool decodeLicense(string key)
		{
			uint sn;
			int cap, check;

			serialNumber = 0;
			capabilities = 0;
			if ((key == null) || (key.Length != LICENSE_KEY_SIZE) || (key[10] != '-'))
				return false;
			if (!isHex(key) ||
				!UInt32.TryParse(key.Substring(0, 8), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out sn) ||
				!Int32.TryParse(key.Substring(8, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out cap) ||
				!Int32.TryParse(key.Substring(11, 4), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out check))
				return false;
			if (check != checkValue(key.Substring(0, 10)))
				return false;
			serialNumber = (int)sn;
			capabilities = cap;
			return true;
		}

		public int SerialNumber
		{
			get { return serialNumber; }
		}

		public int Capabilities
		{
			get { return capabilities; }
		}

		// Upper-case hex digits only, so each key has one spelling.
		private static bool isHex(string key)
		{
			for (int i = 0; i < key.Length; i++)
			{
				char c = key[i];
				if ((i != 10) && !((c >= '0' && c <= '9') || (c >= 'A' && c <= 'F')))
					return false;
			}
			return true;
		}

		private static int checkValue(string body)
		{
			ushort reg = 0xFFFF;
			foreach (char c in body)
			{
				reg ^= (byte)c;
				for (int j = 0; j < 8; j++)
				{
					if ((reg & 0x0001) != 0)
						reg = (ushort)((reg >> 1) ^ 0xA001);
					else
						reg >>= 1;
				}
			}
			return reg;
		}
	}
}
