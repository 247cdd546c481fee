// Stand-in for the alarm input module (the unit), so the program's device link can be used on a
// machine with no unit: a plain TCP server on 127.0.0.1 that speaks the unit's link protocol to
// CommPort's socket mode. It holds one configuration image in memory and licenses nothing.
//
//   mono AimDevice.exe <port> [address (default 1)] [serial number (default 1)]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace AimDevice
{
	public class Program
	{
		const byte STX = 0x02;
		const byte ACK = 0x00;
		const byte NACK = 0xFF;
		const byte REASON_CONFIG_WRITE_FAILED = 0xFC;
		const byte COMMAND_UPLOAD_CONFIG = 0x01;
		const byte COMMAND_DOWNLOAD_CONFIG = 0x02;
		const byte EXPANDED_MESSAGE_BIT = 0x40;
		const string changeoverMessage = "$%^&SlArTyBaRdFaSt&^%$";

		int address;
		uint serialNumber;
		byte[] image = null;

		public static void Main(string[] args)
		{
			Program unit = new Program();
			int port = int.Parse(args[0]);
			unit.address = args.Length > 1 ? int.Parse(args[1]) : 1;
			unit.serialNumber = args.Length > 2 ? uint.Parse(args[2]) : 1;
			TcpListener listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Console.WriteLine("unit {0} listening on 127.0.0.1:{1}", unit.address, port);
			// The program opens a new connection for each exchange, one after another.
			while (true)
			{
				using (TcpClient client = listener.AcceptTcpClient())
				{
					try
					{
						unit.serve(client.GetStream());
					}
					catch (IOException)
					{
					}
				}
			}
		}

		static ushort crc16(List<byte> buf, int count)
		{
			ushort crc = 0xFFFF;
			for (int i = 0; i < count; i++)
			{
				crc ^= buf[i];
				for (int j = 0; j < 8; j++)
					crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
			}
			return crc;
		}

		static bool crcAgrees(List<byte> buf, int count)
		{
			ushort crc = crc16(buf, count);
			return buf[count] == (byte)crc && buf[count + 1] == (byte)(crc >> 8);
		}

		static void send(Stream s, List<byte> frame)
		{
			ushort crc = crc16(frame, frame.Count);
			frame.Add((byte)crc);
			frame.Add((byte)(crc >> 8));
			s.Write(frame.ToArray(), 0, frame.Count);
		}

		// Reads bytes as they come and answers each complete message; returns when the program
		// closes the connection.
		void serve(Stream s)
		{
			List<byte> buf = new List<byte>();
			int b;
			while ((b = s.ReadByte()) != -1)
			{
				buf.Add((byte)b);
				while (buf.Count > 0 && handle(s, buf))
				{
				}
			}
		}

		// Consumes one message from the front of buf and returns true, or returns false while the
		// message is still incomplete. Bytes that start no message are dropped.
		bool handle(Stream s, List<byte> buf)
		{
			if (buf[0] == changeoverMessage[0])
			{
				// RS-232 poll: echo the changeover text.
				int n = Math.Min(buf.Count, changeoverMessage.Length);
				for (int i = 0; i < n; i++)
				{
					if (buf[i] != changeoverMessage[i])
					{
						buf.RemoveAt(0);
						return true;
					}
				}
				if (n < changeoverMessage.Length)
					return false;
				byte[] echo = buf.GetRange(0, n).ToArray();
				buf.RemoveRange(0, n);
				s.Write(echo, 0, echo.Length);
				return true;
			}
			if (buf[0] != STX)
			{
				buf.RemoveAt(0);
				return true;
			}
			if (buf.Count < 2)
				return false;
			if ((buf[1] & EXPANDED_MESSAGE_BIT) == 0)
			{
				// RS-485 poll: STX, address, CRC.
				if (buf.Count < 4)
					return false;
				if (crcAgrees(buf, 2) && buf[1] == address)
				{
					List<byte> reply = new List<byte> { STX, 0x04 };
					reply.AddRange(BitConverter.GetBytes(serialNumber));
					send(s, reply);
				}
				buf.RemoveRange(0, 4);
				return true;
			}
			if (buf.Count < 3)
				return false;
			bool forMe = (buf[1] & 0x3F) == address;
			if (buf[2] == COMMAND_UPLOAD_CONFIG)
			{
				if (buf.Count < 5)
					return false;
				if (forMe && crcAgrees(buf, 3))
					sendConfiguration(s);
				buf.RemoveRange(0, 5);
				return true;
			}
			if (buf[2] == COMMAND_DOWNLOAD_CONFIG)
			{
				if (buf.Count < 5)
					return false;
				int len = buf[3] | (buf[4] << 8);
				if (buf.Count < 5 + len + 2)
					return false;
				if (forMe)
				{
					byte[] data = buf.GetRange(5, len).ToArray();
					bool good = crcAgrees(buf, 5 + len) && imageAgrees(data);
					if (good)
						image = data;
					List<byte> reply = new List<byte> { STX, (byte)address, COMMAND_DOWNLOAD_CONFIG };
					if (good)
						reply.Add(ACK);
					else
					{
						reply.Add(NACK);
						reply.Add(REASON_CONFIG_WRITE_FAILED);
					}
					send(s, reply);
				}
				buf.RemoveRange(0, 5 + len + 2);
				return true;
			}
			buf.RemoveAt(0);
			return true;
		}

		// A configuration image starts with its size and the CRC of the bytes from 4 to that size.
		static bool imageAgrees(byte[] data)
		{
			if (data.Length < 4)
				return false;
			int size = data[0] | (data[1] << 8);
			if (size < 4 || size > data.Length)
				return false;
			List<byte> body = new List<byte>(data);
			body.RemoveRange(0, 4);
			ushort crc = crc16(body, size - 4);
			return data[2] == (byte)crc && data[3] == (byte)(crc >> 8);
		}

		// Command 01's answer: the image held, or while there is none the serial record (serial
		// number, then capabilities 0: nothing licensed).
		void sendConfiguration(Stream s)
		{
			byte[] data;
			if (image != null)
				data = image;
			else
			{
				data = new byte[5];
				BitConverter.GetBytes(serialNumber).CopyTo(data, 0);
				data[4] = 0;
			}
			List<byte> reply = new List<byte> { STX, (byte)data.Length, (byte)(data.Length >> 8) };
			reply.AddRange(data);
			send(s, reply);
		}
	}
}
