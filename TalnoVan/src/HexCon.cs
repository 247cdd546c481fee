/*
 * Converts byte arrays to and from text in which each byte is two uppercase hex digits followed by
 * a space.
 */
using System;

namespace TalnoVan
{
	class HexCon
	{
		public static string ByteToString(byte[] InBytes)
		{
			string OutString = "";
			foreach(byte MyByte in InBytes)
			{
				OutString += String.Format("{0:X2} ",MyByte);
			}

			return OutString;
		}
		/// <summary>
		/// Drops the last piece after splitting, expecting a trailing space: "0A FF " yields {0x0A,
		/// 0xFF}.
		/// </summary>
		public static byte[] StringToByte(string InString)
		{
			string[] ByteVals = InString.Split(" ".ToCharArray());
			byte[] OutByte = new byte[ByteVals.Length-1];

			for (int i=0; i<ByteVals.Length-1; i++)
			{
				OutByte[i] = Convert.ToByte(ByteVals[i], 16);
			}
			return OutByte;
		}

	}
}
