/*
 * Holds the settings of a device with 16 inputs in memory and converts them to and from a
 * little-endian binary image of at most 8192 bytes. The constructor allocates every array once,
 * resetConfig fills in defaults, and the public get/set methods and properties each read or change
 * one field of the private config struct. DecodeRawConfigData fills that struct from an image
 * after checking its size word and CRC-16. EncodeRawConfigData writes the same fields back in the
 * same order, so the two methods must list fields identically. Text for two message encodings goes
 * through Encoding objects built from the stored code pages, while addresses, licence key, phone
 * number and password are copied one byte per char.
 */
using System;
using System.Text;

namespace TalnoVan {
	#region EncoderDecoder Class

	public class MITEVEXConfig {
		/// <summary>
		/// Upper bound for a raw image: encoded buffers are allocated at this size, and decode
		/// returns without changing anything for a larger len.
		/// </summary>
		private const int MITEVEX_CONFIG_RAW_SIZE = 8192;
		private const int MITEVEX_NUM_INPUTS = 16;
		private const int MITEVEX_NUM_ADDRS = 4;
		private const int MITEVEX_PHONE_NUMBER_SIZE = 16;
		private const int MITEVEX_DEST_ADDR_SIZE = 16;
		private const int MITEVEX_CHAR_ARRAY_FACTOR = 2;
		/// <summary>
		/// Bytes per encoded message field; each input stores two such fields, one per encoding, so
		/// 160 bytes of message text per input.
		/// </summary>
		private const int MITEVEX_INPUT_MESSAGE_SIZE = 80;
		private const int MITEVEX_RESET_PREFIX_SIZE = 20;
		private const int MITEVEX_ESCALATION_PREFIX_SIZE = 20;
		private const int MITEVEX_THREE_PRESS_PREFIX_SIZE = 20;
		// Now TAP Password is 7
		private const int TAP_PROTOCOL_PASSWORD_SIZE = 7;

		/// <summary>
		/// In-memory copy of all settings. Not every value is held as it appears on the wire:
		/// baudRate, dataBits, parity and stopBits hold indices that the encode and decode mappings
		/// translate.
		/// </summary>
		public struct MITEVEXConfiguration {
			/// <summary>
			/// thisSize and CRC form the 4-byte header; only decoding sets them, since encoding
			/// writes the header into the output buffer instead of the struct.
			/// </summary>
			public ushort thisSize;
			public ushort CRC;
			/// <summary>
			/// Stored in the image as 15 bytes, one per char.
			/// </summary>
			public string licenseKey;
			public byte operatingMode;
			public ushort[] codePage;								// Encoding code pages
			public MITEVEXInput[] inputs;								// Data unique to an input
			public string[] resetPrefixMessage;						// Reset message prefix text
			public string[] escalationPrefixMessage;				// Escalation message prefix text
			public string[] threePressPrefixMessage;				// Three press input message prefix text
			public byte portProtocol;
			/// <summary>
			/// Holds an index from 0 to 6 into the rate list of baudRateFromIndex, not a rate; the
			/// 3 set by resetConfig means 9600.
			/// </summary>
			public ushort baudRate;
			public byte dataBits;
			public byte parity;
			public byte stopBits;
			public byte flowControl;
			public byte usingModem;
			public string phoneNumber;
			public byte protocolType;
			public byte transmitterType;							// MSF only
			public byte pocsagSpeed;								// POCSAG only
			public byte pocsagDataInvert;							// POCSAG only
			public byte pocsagPttInvert;							// POCSAG only
			public byte busyDetectEnable;
			public byte busyInvert;
			public byte MSFSetupII;									// MSF only (currently)
			public string TAPPassword;
			public ushort TAPMaxMessages;
			public ushort TAPSessionTimeout;
		};

		/// <summary>
		/// Settings for one input; each per-address array has NUM_ADDRESSES (4) entries and message
		/// has one string per encoding. Because this struct lives in an array, its fields are
		/// changed in place through config.inputs[i].
		/// </summary>
		public struct MITEVEXInput {
			public byte enabled;
			public string[] message;								// Message encoding dependent
			public byte messageType;
			public byte[] activationMessageAlertType;
			public byte[] escalationMessageAlertType;
			public byte activationType;
			public ushort activationDelay;
			public string[] destinationAddress;
			/// <summary>
			/// One flag per destination, 1 or 0 when set through the API; encoded as one byte per
			/// address after the four addresses.
			/// </summary>
			public byte[] destinationViaPocsag;						// POCSAG only
			public byte escalationType;
			public ushort escalationDelay;
			public string[] escalationAddress;
			public byte[] escalationViaPocsag;						// POCSAG only
			public byte escalationRepeats;
			public byte sendResets;
			public byte threePressInputEnable;
			public byte latching;
			public byte latchResetAll;
			public byte disableMessaging;
		};

		public const int MaximumSize = MITEVEX_CONFIG_RAW_SIZE;
		/// <summary>
		/// Count of valid encodingIndex values for the public methods: 0 selects the POCSAG text
		/// and 1 the serial text.
		/// </summary>
		public const int NUM_ENCODINGS = 2;
		public const int NUM_ADDRESSES = MITEVEX_NUM_ADDRS;

		// CRC-16 polynomial
		private const ushort CRC_16_POLY = 0xA001;
		/// <summary>
		/// Indices into every two-entry text and code page array; index 0 pairs with enc0 and index
		/// 1 with enc1 in encode and decode.
		/// </summary>
		private const int MITEVEX_POCSAG_ENCODING = 0;
		private const int MITEVEX_SERIAL_ENCODING = 1;
		private const int MITEVEX_NUM_MESSAGE_ENCODINGS = 2;
		
		/// <summary>
		/// config is a field, not a property, so config.inputs[i].x = ... writes into the struct
		/// stored here; copying config to a local would change only the copy.
		/// </summary>
		private MITEVEXConfiguration config;
		/// <summary>
		/// Set true only by a decode whose size and CRC checks pass and whose code pages resolve;
		/// resetConfig and the 5-byte licence path clear it, and the setters leave it as is.
		/// </summary>
		private bool configValid = false;

		/// <summary>
		/// Allocates every array exactly once. resetConfig and decode only assign elements, so they
		/// rely on these arrays already existing, which is why resetConfig runs last.
		/// </summary>
		public MITEVEXConfig()
		{
			int i;

			config = new MITEVEXConfiguration();

			config.codePage = new ushort[MITEVEX_NUM_MESSAGE_ENCODINGS];
			config.resetPrefixMessage = new string[MITEVEX_NUM_MESSAGE_ENCODINGS];
			config.escalationPrefixMessage = new string[MITEVEX_NUM_MESSAGE_ENCODINGS];
			config.threePressPrefixMessage = new string[MITEVEX_NUM_MESSAGE_ENCODINGS];

			config.inputs = new MITEVEXInput[MITEVEX_NUM_INPUTS];
			// Each element of the struct array is modified in place, giving all 16 inputs their
			// own arrays.
			for (i = 0; i < MITEVEX_NUM_INPUTS; i++)
			{
				config.inputs[i].message = new string[MITEVEX_NUM_MESSAGE_ENCODINGS];
				config.inputs[i].activationMessageAlertType = new byte[MITEVEX_NUM_ADDRS];
				config.inputs[i].escalationMessageAlertType = new byte[MITEVEX_NUM_ADDRS];
				config.inputs[i].destinationAddress = new string[MITEVEX_NUM_ADDRS];
				config.inputs[i].destinationViaPocsag = new byte[MITEVEX_NUM_ADDRS];
				config.inputs[i].escalationAddress = new string[MITEVEX_NUM_ADDRS];
				config.inputs[i].escalationViaPocsag = new byte[MITEVEX_NUM_ADDRS];
			}

			resetConfig();
		}

		/// <summary>
		/// Returns the settings to defaults without reallocating arrays, empties every string and
		/// clears the valid flag. Decode calls it before returning on a failed size or CRC check,
		/// so a rejected image leaves defaults behind.
		/// </summary>
		public void resetConfig()
		{
			int i, k;

			configValid = false;

			// Header
			config.thisSize = 0;
			// 0xFFFF is also the start value of Generate_CRC16, the CRC of zero bytes.
			config.CRC = 0xFFFF;
			// License Key
			config.licenseKey = "";
			// Operating Mode 
			config.operatingMode = 0;
			// Code Pages
			config.codePage[MITEVEX_POCSAG_ENCODING] = 0;
			config.codePage[MITEVEX_SERIAL_ENCODING] = 0;

			// Input configurations
			for (i = 0; i < MITEVEX_NUM_INPUTS; i++)
			{
				config.inputs[i].enabled = 0;
				config.inputs[i].message[MITEVEX_POCSAG_ENCODING] = "";
				config.inputs[i].message[MITEVEX_SERIAL_ENCODING] = "";
				config.inputs[i].messageType = 0;
				config.inputs[i].activationType = 0;
				config.inputs[i].activationDelay = 0;
				for (k = 0; k < NUM_ADDRESSES; k++)
				{
					config.inputs[i].activationMessageAlertType[k] = 0;
					config.inputs[i].escalationMessageAlertType[k] = 0;
					config.inputs[i].destinationAddress[k] = "";
					config.inputs[i].escalationAddress[k] = "";
					config.inputs[i].destinationViaPocsag[k] = 0;
					config.inputs[i].escalationViaPocsag[k] = 0;
				}
				config.inputs[i].escalationType = 0;
				config.inputs[i].escalationDelay = 0;
				config.inputs[i].escalationRepeats = 0;
				config.inputs[i].sendResets = 0;
				config.inputs[i].threePressInputEnable = 0;
				config.inputs[i].latching = 0;
				config.inputs[i].latchResetAll = 0;
				config.inputs[i].disableMessaging = 0;
			}

			// Message prefixes
			config.resetPrefixMessage[MITEVEX_POCSAG_ENCODING] = "";
			config.resetPrefixMessage[MITEVEX_SERIAL_ENCODING] = "";
			config.escalationPrefixMessage[MITEVEX_POCSAG_ENCODING] = "";
			config.escalationPrefixMessage[MITEVEX_SERIAL_ENCODING] = "";
			config.threePressPrefixMessage[MITEVEX_POCSAG_ENCODING] = "";
			config.threePressPrefixMessage[MITEVEX_SERIAL_ENCODING] = "";

			// Port protocol parameters
			config.baudRate = 3;
			config.dataBits = 0;
			config.parity = 0;
			config.stopBits = 0;
			config.usingModem = 0;
			config.phoneNumber = "";

			// Transmitter protocol parameters
			config.protocolType = 0;
			config.pocsagSpeed = 0;
			config.pocsagDataInvert = 0;
			config.pocsagPttInvert = 0;
			config.busyDetectEnable = 0;
			config.busyInvert = 0;
			config.MSFSetupII = 0;

			// TAP protocol parameters
			config.TAPPassword = "";
			// The TAP limits default to 10 each and are stored as 16-bit values.
			config.TAPMaxMessages = 10;
			config.TAPSessionTimeout = 10;
		}

		#region Local Utility Methods

		/// <summary>
		/// Generates a 16-bit CRC of a byte array, starting
		/// at an offset, and ending after a specified number
		/// of bytes.
		/// </summary>
		/// <param name="buf">The byte[] to generate the CRC for.  The CRC is over raw binary data,
		/// so it does not matter what code page or encoding is used to construct this array.</param>
		/// <param name="startOffset">The offset in buf to start at.</param>
		/// <param name="num">The number of bytes in buf to generate the CRC for.</param>
		/// <returns>a 16-bit CRC</returns>
		private ushort Generate_CRC16(byte[] buf, int startOffset, int num)
		{
			// Reflected CRC-16: each byte is XORed into the low bits, then eight right shifts
			// follow, XORing 0xA001 (0x8005 bit-reversed) whenever a 1 falls out. For the single
			// byte 0x01: 0xFFFF^0x01 = 0xFFFE, and the eight steps give 0x7FFF, 0x9FFE, 0x4FFF,
			// 0x87FE, 0x43FF, 0x81FE, 0x40FF, 0x807E. No final XOR is applied.
			ushort reg = 0xFFFF;
		
			// A num of zero or less runs no iterations and returns 0xFFFF.
			for (int kk=startOffset; kk<(startOffset + num); kk++)
			{
				reg ^= buf[kk];
				for (int jj=1; jj<=8; jj++)
				{
					if ((reg & 0x0001) != 0)
						reg = (ushort)((reg>>1)^CRC_16_POLY);
					else
						reg >>= 1;
				}
			}
			return reg;
		}

		#endregion

		#region Generic Coding Methods

		// These are all ipmlemented as methods rather than extension methods due to the fact
		// that many of them are referred to by reference

		private byte read8(byte[] buf, ref int idx)
		{
			// idx is advanced past each byte read, so the caller's index always points at the next
			// unread byte; reading past the end throws IndexOutOfRangeException.
			return buf[idx++];
		}

		/// <summary>
		/// Little-endian: the bytes 0x34, 0x12 give 0x1234.
		/// </summary>
		private ushort read16(byte[] data, ref int idx)
		{
			byte one = this.read8(data, ref idx);
			byte two = this.read8(data, ref idx);
			return (ushort)((two << 8) | one);
		}

		/// <summary>
		/// Two little-endian 16-bit halves, low half first, so the bytes 0x78 0x56 0x34 0x12 give
		/// 0x12345678.
		/// </summary>
		private ulong read32(byte[] data, ref int idx)
		{
			ushort first = this.read16(data, ref idx);
			ushort second = this.read16(data, ref idx);
			return (ulong)((second << 16) | first);
		}

		private void write8(byte[] buf, ref int idx, byte val)
		{
			buf[idx++] = val;
		}

		/// <summary>
		/// Low byte first, mirroring read16; 9600 (0x2580) is written as 0x80, then 0x25.
		/// </summary>
		private void write16(byte[] buf, ref int idx, ushort val)
		{
			this.write8(buf, ref idx, (byte)val);
			this.write8(buf, ref idx, (byte)(val >> 8));
		}

		/// <summary>
		/// Only the low 32 bits of val are written, low half first.
		/// </summary>
		private void write32(byte[] buf, ref int idx, ulong val)
		{
			this.write16(buf, ref idx, (ushort)val);
			this.write16(buf, ref idx, (ushort)(val >> 16));
		}

		/// <summary>
		/// Maps a stored index of 0..6 to the rate written into the image; any other index writes
		/// 9600.
		/// </summary>
		private int baudRateFromIndex(int idx)
		{
			switch (idx)
			{
				case 0:
					return 57600;
				case 1:
					return 38400;
				case 2:
					return 19200;
				case 3:
					return 9600;
				case 4:
					return 4800;
				case 5:
					return 2400;
				case 6:
					return 1200;
				default:
					return 9600;
			}
		}

		/// <summary>
		/// Inverse of baudRateFromIndex, used on decode; a rate not in the list becomes index 3, so
		/// it round-trips as 9600.
		/// </summary>
		private int baudRateToIndex(int baudRate)
		{
			switch (baudRate)
			{
				case 57600:
					return 0;
				case 38400:
					return 1;
				case 19200:
					return 2;
				case 9600:
					return 3;
				case 4800:
					return 4;
				case 2400:
					return 5;
				case 1200:
					return 6;
				default:
					return 3;
			}
		}

		/// <summary>
		/// Index 0 encodes as 3 and every other index as 2. dataBitsToIndex maps 2 back to 1 and
		/// anything else to 0, so only indices 0 and 1 survive a round trip unchanged.
		/// </summary>
		private int dataBitsFromIndex(int idx)
		{
			if (idx == 0)
			{
				return 3;
			}
			else
			{
				return 2;
			}
		}

		private int dataBitsToIndex(int bits)
		{
			if (bits == 2)
			{
				return 1;
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Index 1 encodes as 2 and any other index as 0; stopBitsToIndex turns 2 back into 1 and
		/// any other value into 0.
		/// </summary>
		private int stopBitsFromIndex(int idx)
		{
			if (idx == 1)
			{
				return 2;
			}
			else
			{
				return 0;
			}
		}

		private int stopBitsToIndex(int bits)
		{
			if (bits == 2)
			{
				return 1;
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Parity passes through unchanged in both directions.
		/// </summary>
		private int parityFromIndex(int idx)
		{
			return idx;
		}

		private int parityToIndex(int parity)
		{
			return parity;
		}

		#endregion

		#region External API

		/// <summary>
		/// True only after a decode that passed the size, CRC and code page checks, until the next
		/// reset or 5-byte decode.
		/// </summary>
		public bool configIsValid()
		{
			return configValid;
		}

		/// <summary>
		/// inputNum is used directly as an array index, so it must be 0..15 or an
		/// IndexOutOfRangeException follows; the same holds for every per-input accessor below. Any
		/// nonzero stored byte reads as true.
		/// </summary>
		public bool getInputEnabled(int inputNum)
		{
			return (config.inputs[inputNum].enabled == 0) ? false : true;
		}

		/// <summary>
		/// Booleans are stored as 1 or 0 in the image byte.
		/// </summary>
		public void setInputEnabled(int inputNum, bool enabled)
		{
			config.inputs[inputNum].enabled = (enabled == true) ? (byte)1 : (byte)0;
		}

		#region Message

		/// <summary>
		/// encodingIndex 0 selects the POCSAG text and 1 the serial text. A decoded message comes
		/// from the whole 80-byte field, so it may carry trailing characters decoded from the zero
		/// padding.
		/// </summary>
		public string getInputMessage(int inputNum, int encodingIndex)
		{
			return config.inputs[inputNum].message[encodingIndex];
		}

		/// <summary>
		/// The string is stored as given; its length is limited only when encoding, where it is cut
		/// to 80 bytes in its code page.
		/// </summary>
		public void setInputMessage(int inputNum, int encodingIndex, string message)
		{
			config.inputs[inputNum].message[encodingIndex] = message;
		}

		public int getInputMessageType(int inputNum)
		{
			return config.inputs[inputNum].messageType;
		}

		/// <summary>
		/// The int is cast to byte, so only its low 8 bits are kept: 300 becomes 44.
		/// </summary>
		public void setInputMessageType(int inputNum, int messageType)
		{
			config.inputs[inputNum].messageType = (byte)messageType;
		}

		/// <summary>
		/// addrNum selects one of the four addresses, 0..3.
		/// </summary>
		public int getInputActivationMessageAlertType(int inputNum, int addrNum)
		{
			return config.inputs[inputNum].activationMessageAlertType[addrNum];
		}

		public void setInputActivationMessageAlertType(int inputNum, int addrNum, int alertType)
		{
			config.inputs[inputNum].activationMessageAlertType[addrNum] = (byte)alertType;
		}

		public int getInputEscalationMessageAlertType(int inputNum, int addrNum)
		{
			return config.inputs[inputNum].escalationMessageAlertType[addrNum];
		}

		public void setInputEscalationMessageAlertType(int inputNum, int addrNum, int alertType)
		{
			config.inputs[inputNum].escalationMessageAlertType[addrNum] = (byte)alertType;
		}

		#endregion

		#region Activation

		public int getInputActivationType(int inputNum)
		{
			return config.inputs[inputNum].activationType;
		}

		public void setInputActivationType(int inputNum, int activationType)
		{
			config.inputs[inputNum].activationType = (byte)activationType;
		}

		public int getInputActivationDelay(int inputNum)
		{
			return config.inputs[inputNum].activationDelay;
		}

		/// <summary>
		/// Stored as ushort, so values wrap modulo 65536: 70000 becomes 4464.
		/// </summary>
		public void setInputActivationDelay(int inputNum, int delay)
		{
			config.inputs[inputNum].activationDelay = (ushort)delay;
		}

		/// <summary>
		/// Decoded addresses are always 16 chars long, trailing zero bytes included, because decode
		/// copies the whole field; encode writes at most 16 chars, keeping the low byte of each.
		/// </summary>
		public string getInputDestinationAddress(int inputNum, int destNum)
		{
			return config.inputs[inputNum].destinationAddress[destNum];
		}

		public void setInputDestinationAddress(int inputNum, int destNum, string dest)
		{
			config.inputs[inputNum].destinationAddress[destNum] = dest;
		}

		public bool getInputDestinationViaPocsag(int inputNum, int destNum)
		{
			if (config.inputs[inputNum].destinationViaPocsag[destNum] == 0)
				return false;
			else
				return true;
		}

		public void setInputDestinationViaPocsag(int inputNum, int destNum, bool state)
		{
			config.inputs[inputNum].destinationViaPocsag[destNum] = (state == true) ? (byte)1 : (byte)0;
		}

		#endregion

		#region Escalation

		/// <summary>
		/// The escalation type is exposed as a flag: any nonzero byte reads as true and the setter
		/// stores 1 or 0.
		/// </summary>
		public bool getInputEscalationType(int inputNum)
		{
			return (config.inputs[inputNum].escalationType == 0) ? false : true;
		}

		public void setInputEscalationType(int inputNum, bool state)
		{
			config.inputs[inputNum].escalationType = (state == true) ? (byte)1 : (byte)0;
		}

		public int getInputEscalationDelay(int inputNum)
		{
			return config.inputs[inputNum].escalationDelay;
		}

		public void setInputEscalationDelay(int inputNum, int delay)
		{
			config.inputs[inputNum].escalationDelay = (ushort)delay;
		}

		public string getInputEscalationAddress(int inputNum, int destNum)
		{
			return config.inputs[inputNum].escalationAddress[destNum];
		}

		public void setInputEscalationAddress(int inputNum, int destNum, string dest)
		{
			config.inputs[inputNum].escalationAddress[destNum] = dest;
		}

		public bool getInputEscalationViaPocsag(int inputNum, int destNum)
		{
			if (config.inputs[inputNum].escalationViaPocsag[destNum] == 0)
				return false;
			else
				return true;
		}

		public void setInputEscalationViaPocsag(int inputNum, int destNum, bool state)
		{
			config.inputs[inputNum].escalationViaPocsag[destNum] = (state == true) ? (byte)1 : (byte)0;
		}

		public int getInputEscalationRepeats(int inputNum)
		{
			return config.inputs[inputNum].escalationRepeats;
		}

		/// <summary>
		/// Cast to byte, so repeat counts above 255 keep only their low 8 bits.
		/// </summary>
		public void setInputEscalationRepeats(int inputNum, int repeats)
		{
			config.inputs[inputNum].escalationRepeats = (byte)repeats;
		}

		#endregion

		#region Others

		public bool getInputSendResets(int inputNum)
		{
			return (config.inputs[inputNum].sendResets == 0) ? false : true;
		}

		public void setInputSendResets(int inputNum, bool state)
		{
			config.inputs[inputNum].sendResets = (state == true) ? (byte)1 : (byte)0;
		}

		public bool getInputThreePressInputEnable(int inputNum)
		{
			return (config.inputs[inputNum].threePressInputEnable == 0) ? false : true;
		}

		public void setInputThreePressInputEnable(int inputNum, bool state)
		{
			config.inputs[inputNum].threePressInputEnable = (state == true) ? (byte)1 : (byte)0;
		}

		public bool getInputLatching(int inputNum)
		{
			return (config.inputs[inputNum].latching == 0) ? false : true;
		}

		public void setInputLatching(int inputNum, bool state)
		{
			config.inputs[inputNum].latching = (state == true) ? (byte)1 : (byte)0;
		}

		public bool getInputLatchResetAll(int inputNum)
		{
			return (config.inputs[inputNum].latchResetAll == 0) ? false : true;
		}

		public void setInputLatchResetAll(int inputNum, bool state)
		{
			config.inputs[inputNum].latchResetAll = (state == true) ? (byte)1 : (byte)0;
		}

		public bool getInputDisableMessaging(int inputNum)
		{
			return (config.inputs[inputNum].disableMessaging == 0) ? false : true;
		}

		public void setInputDisableMessaging(int inputNum, bool state)
		{
			config.inputs[inputNum].disableMessaging = (state == true) ? (byte)1 : (byte)0;
		}
		#endregion

		#region Header
		/// <summary>
		/// The key is encoded as exactly 15 bytes: a shorter key is zero-padded, a longer one is
		/// cut, and each char is reduced to its low byte.
		/// </summary>
		public string LicenseKey
		{
			get { return config.licenseKey; }
			set { config.licenseKey = value; }
		}
		#endregion

		#region Code Pages
		public int getCodePage(int encodingIndex)
		{
			return config.codePage[encodingIndex];
		}

		/// <summary>
		/// The code page chooses the Encoding used for the matching message and prefix texts;
		/// encode produces no image if no Encoding exists for it (see getEncoder).
		/// </summary>
		public void setCodePage(int encodingIndex, int codePage)
		{
			config.codePage[encodingIndex] = (ushort)codePage;
		}
		#endregion

		#region Message Prefixes
		public string getResetPrefixMessage(int encodingIndex)
		{
			return config.resetPrefixMessage[encodingIndex];
		}

		public void setResetPrefixMessage(int encodingIndex, string message)
		{
			config.resetPrefixMessage[encodingIndex] = message;
		}

		/// <summary>
		/// Gets the escalation prefix text, which takes 20 bytes in the image for each encoding.
		/// </summary>
		public string getEscalationMessage(int encodingIndex)
		{
			return config.escalationPrefixMessage[encodingIndex];
		}

		public void setEscalationMessage(int encodingIndex, string message)
		{
			config.escalationPrefixMessage[encodingIndex] = message;
		}

		public string getThreePressPrefixMessage(int encodingIndex)
		{
			return config.threePressPrefixMessage[encodingIndex];
		}

		public void setThreePressPrefixMessage(int encodingIndex, string message)
		{
			config.threePressPrefixMessage[encodingIndex] = message;
		}
		#endregion

		#region Port Protocol
		public int PortProtocol
		{
			get { return config.portProtocol; }
			set { config.portProtocol = (byte)value; }
		}

		/// <summary>
		/// Reads and writes the stored index 0..6, not a bit rate; the rate itself appears only in
		/// the encoded image.
		/// </summary>
		public int PortBaudRate
		{
			get { return config.baudRate; }
			set { config.baudRate = (ushort)value; }
		}

		/// <summary>
		/// Also in index form: 0 is written as 3 and any other value as 2.
		/// </summary>
		public int PortDataBits
		{
			get { return config.dataBits; }
			set { config.dataBits = (byte)value; }
		}

		public int PortParity
		{
			get { return config.parity; }
			set { config.parity = (byte)value; }
		}

		/// <summary>
		/// Index form: 1 is written as 2 and any other value as 0.
		/// </summary>
		public int PortStopBits
		{
			get { return config.stopBits; }
			set { config.stopBits = (byte)value; }
		}

		public int PortFlowControl
		{
			get { return config.flowControl; }
			set { config.flowControl = (byte)value; }
		}

		/// <summary>
		/// Stored as 1 or 0; any nonzero decoded byte reads as true.
		/// </summary>
		public bool PortIsModem
		{
			get { return config.usingModem != 0; }
			set { config.usingModem = value ? (byte)1 : (byte)0; }
		}

		/// <summary>
		/// Encoded in 16 bytes, one per char and zero-padded; a null number is written as zeros.
		/// </summary>
		public string PortPhoneNumber
		{
			get { return config.phoneNumber; }
			set { config.phoneNumber = value; }
		}
		#endregion

		#region Transmitter Protocol
		public int TransmitterProtocol
		{
			get { return config.protocolType; }
			set { config.protocolType = (byte)value; }
		}

		public int TransmitterType
		{
			get { return config.transmitterType; }
			set { config.transmitterType = (byte)value; }
		}

		public int PocsagSpeed
		{
			get { return config.pocsagSpeed; }
			set { config.pocsagSpeed = (byte)value; }
		}

		public bool PocsagDataInvert
		{
			get { return config.pocsagDataInvert != 0; }
			set { config.pocsagDataInvert = value ? (byte)1 : (byte)0; }
		}

		public bool PocsagPttInvert
		{
			get { return config.pocsagPttInvert != 0; }
			set { config.pocsagPttInvert = value ? (byte)1 : (byte)0; }
		}

		public bool BusyDetectEnable
		{
			get { return config.busyDetectEnable != 0; }
			set { config.busyDetectEnable = value ? (byte)1 : (byte)0; }
		}

		public bool BusyDetectInvert
		{
			get { return config.busyInvert != 0; }
			set { config.busyInvert = value ? (byte)1 : (byte)0; }
		}

		public bool KirkProtocolMSFSetupII
		{
			get { return config.MSFSetupII != 0; }
			set { config.MSFSetupII = value ? (byte)1 : (byte)0; }
		}
		#endregion

		#region TAP Protocol
		/// <summary>
		/// Encoded in 7 bytes, one per char, zero-padded or cut; decoded back as a 7-char string
		/// that includes the padding.
		/// </summary>
		public string TAPProtocolPassword
		{
			get { return config.TAPPassword; }
			set { config.TAPPassword = value; }
		}

		/// <summary>
		/// Held as ushort and written little-endian, together with the timeout, in the last four
		/// bytes of the encoded fields.
		/// </summary>
		public int TAPProtocolMaxMessages
		{
			get { return config.TAPMaxMessages; }
			set { config.TAPMaxMessages = (ushort)value; }
		}

		public int TAPProtocolSessionTimeout
		{
			get { return config.TAPSessionTimeout; }
			set { config.TAPSessionTimeout = (ushort)value; }
		}
		#endregion
		#endregion

		#region Decode/Encode

		#region Local Utility Methods

		/// <summary>
		/// Returns null instead of throwing when the runtime has no Encoding for the code page;
		/// decode and encode both test for null before using enc0 or enc1. Only
		/// NotSupportedException is caught.
		/// </summary>
		private System.Text.Encoding getEncoder(int codePage)
		{
			System.Text.Encoding enc = null;

			try {
				enc = Encoding.GetEncoding(codePage);
			}
			catch( NotSupportedException ) {
				enc = null;
			}
			return enc;
		}

		/// <summary>
		/// The serial number is the first four bytes of the 5-byte buffer, little-endian.
		/// </summary>
		private int getSerialNumber(byte[] data, ref int index) {
			return (int)read32(data, ref index);
		}

		/// <summary>
		/// The capabilities value is the single byte that follows the serial number.
		/// </summary>
		private int getCapabilities(byte[] data, ref int index)
		{
			return read8(data, ref index);
		}
		#endregion

		/// <summary>
		/// Fills config from an image in the exact field order that EncodeRawConfigData writes.
		/// Images longer than MaximumSize are ignored, and a 5-byte buffer carries a serial number
		/// and capabilities byte used to build a licence key. Any other len is parsed as a full
		/// image whose length comes from its own size word, not from len.
		/// </summary>
		public void DecodeRawConfigData(int len, byte[] data)
		{
			int i, k, m;
			int size;
			int index = 0;
			char[] licenseKey;
			char[] destAddr;
			char[] phoneNumber;
			char[] password;
			byte[] srcChars;
			byte[] message;
			Encoding enc0, enc1;
			MLicense lic;
			int sn, cap;

			if (len > MITEVEX_CONFIG_RAW_SIZE)
				return;

			// Bytes 0..3 hold the serial number and byte 4 the capabilities; all other settings
			// are reset and the result is not a valid configuration, only a licence key.
			if (len == 5)
			{
				configValid = false;

				resetConfig();

				lic = new MLicense();
				sn = getSerialNumber(data, ref index);
				cap = getCapabilities(data, ref index);
				// The string returned by MLicense.encodeLicense for these two values becomes the
				// licence key.
				config.licenseKey = lic.encodeLicense(sn, cap);

				return;
			}

			config.thisSize = this.read16(data, ref index);
			config.CRC = read16(data, ref index);
			// The CRC covers bytes from offset 4 (after the size and CRC words) up to thisSize,
			// matching how EncodeRawConfigData computes it. thisSize comes from the data itself,
			// so a value beyond the buffer rejects the image like a CRC mismatch.
			if (config.thisSize > data.Length)
			{
				resetConfig();
				return;
			}
			// index is 4 here, so for the 5275-byte image that EncodeRawConfigData produces, the
			// CRC covers 5271 bytes.
			ushort crc = this.Generate_CRC16(data, index, (config.thisSize - index));
			if (crc != config.CRC)
			{
				resetConfig();
				return;
			}

			// Marked valid before the code page check below, which can clear the flag again.
			configValid = true;
			// The licence key is read as a fixed 15 bytes, one char per byte, as EncodeRawConfigData writes it.
			licenseKey = new char[15];
			for(i=0; i<15; i++)
			{
				licenseKey[i] = (char)read8(data, ref index);
			}
			string s = new string(licenseKey);
			config.licenseKey = s;
			config.operatingMode = read8(data, ref index);
			config.codePage[MITEVEX_POCSAG_ENCODING] = read16(data, ref index);
			config.codePage[MITEVEX_SERIAL_ENCODING] = read16(data, ref index);
			enc0 = getEncoder(config.codePage[MITEVEX_POCSAG_ENCODING]);
			enc1 = getEncoder(config.codePage[MITEVEX_SERIAL_ENCODING]);
			// If either stored code page has no available Encoding, decoding stops here and the
			// configuration is reported invalid; the header, licence key, mode and code pages are
			// set and everything after keeps its previous values.
			if ( (enc0 == null) || (enc1 == null) )
			{
				configValid = false;
				return;
			}

			// Input configurations
			for (i = 0; i < MITEVEX_NUM_INPUTS; i++)
			{
				config.inputs[i].enabled = read8(data, ref index);
				// A fresh 80-byte buffer for each input, reused for the serial text after the
				// POCSAG text has been turned into a string.
				srcChars = new byte[MITEVEX_INPUT_MESSAGE_SIZE];
				for( k=0; k<MITEVEX_INPUT_MESSAGE_SIZE; k++) {
					srcChars[k] = read8(data, ref index);
				}
				// All 80 bytes, zero padding included, go to GetChars, so the string keeps
				// whatever the padding decodes to.
				config.inputs[i].message[MITEVEX_POCSAG_ENCODING] = new string(enc0.GetChars(srcChars));
				for( k=0; k<MITEVEX_INPUT_MESSAGE_SIZE; k++) {
					srcChars[k] = read8(data, ref index);
				}
				config.inputs[i].message[MITEVEX_SERIAL_ENCODING] = new string(enc1.GetChars(srcChars));
				config.inputs[i].messageType = read8(data, ref index);
				for (k = 0; k < NUM_ADDRESSES; k++)
				{
					config.inputs[i].activationMessageAlertType[k] = read8(data, ref index);
				}
				for (k = 0; k < NUM_ADDRESSES; k++)
				{
					config.inputs[i].escalationMessageAlertType[k] = read8(data, ref index);
				}
				config.inputs[i].activationType = read8(data, ref index);
				config.inputs[i].activationDelay = read16(data, ref index);

				// Activation destination addresses
				size = MITEVEX_DEST_ADDR_SIZE;
				// Addresses are read one byte per char, so bytes map to chars 0..255 without any
				// code page; the buffer is reused for all four addresses and copied into a new
				// string each time.
				destAddr = new char[size];
				for (k = 0; k < MITEVEX_NUM_ADDRS; k++)
				{
					for(m=0; m<size; m++)
					{
						destAddr[m] = (char)read8(data, ref index);
					}
					s = new string(destAddr);
					config.inputs[i].destinationAddress[k] = s;
				}

				// Activation dest addr destinations
				for (k = 0; k < NUM_ADDRESSES; k++)
				{
					config.inputs[i].destinationViaPocsag[k] = read8(data, ref index);
				}

				// Escalation
				config.inputs[i].escalationType = read8(data, ref index);
				config.inputs[i].escalationDelay = read16(data, ref index);

				// Escalation destination addresses
				destAddr = new char[size];
				for (k = 0; k < MITEVEX_NUM_ADDRS; k++)
				{
					for(m=0; m<size; m++)
					{
						destAddr[m] = (char)read8(data, ref index);
					}
					s = new string(destAddr);
					config.inputs[i].escalationAddress[k] = s;
				}

				// Escalation dest addr destinations
				for (k = 0; k < MITEVEX_NUM_ADDRS; k++)
				{
					config.inputs[i].escalationViaPocsag[k] = read8(data, ref index);
				}

				// Rest of escalation stuff
				config.inputs[i].escalationRepeats = read8(data, ref index);

				// Other stuff
				config.inputs[i].sendResets = read8(data, ref index);
				config.inputs[i].threePressInputEnable = read8(data, ref index);
				config.inputs[i].latching = read8(data, ref index);
				config.inputs[i].latchResetAll = read8(data, ref index);
				config.inputs[i].disableMessaging = read8(data, ref index);
			}

			// Message prefixes
			size = MITEVEX_RESET_PREFIX_SIZE;
			// Six 20-byte prefix fields follow the inputs: reset, escalation and three-press, each
			// as POCSAG then serial.
			message = new byte[size];
			for(k=0; k<size; k++) {
				message[k] = read8(data, ref index);
			}
			config.resetPrefixMessage[MITEVEX_POCSAG_ENCODING] = new string(enc0.GetChars(message));
			for(k=0; k<size; k++) {
				message[k] = read8(data, ref index);
			}
			config.resetPrefixMessage[MITEVEX_SERIAL_ENCODING] = new string(enc1.GetChars(message));

			size = MITEVEX_ESCALATION_PREFIX_SIZE;
			message = new byte[size];
			for(k=0; k<size; k++) {
				message[k] = read8(data, ref index);
			}
			config.escalationPrefixMessage[MITEVEX_POCSAG_ENCODING] = new string(enc0.GetChars(message));
			for(k=0; k<size; k++) {
				message[k] = read8(data, ref index);
			}
			config.escalationPrefixMessage[MITEVEX_SERIAL_ENCODING] = new string(enc1.GetChars(message));

			size = MITEVEX_THREE_PRESS_PREFIX_SIZE;
			message = new byte[size];
			for(k=0; k<size; k++) {
				message[k] = read8(data, ref index);
			}
			config.threePressPrefixMessage[MITEVEX_POCSAG_ENCODING] = new string(enc0.GetChars(message));
			for(k=0; k<size; k++) {
				message[k] = read8(data, ref index);
			}
			config.threePressPrefixMessage[MITEVEX_SERIAL_ENCODING] = new string(enc1.GetChars(message));

			// Port protocol parameters
			config.portProtocol = read8(data, ref index);
			// The image holds the real baud rate, for example 9600, while config.baudRate holds a
			// list index, for example 3. An unlisted rate on the wire becomes index 3 (9600), the
			// default of the reverse mapping.
			config.baudRate = (ushort)baudRateToIndex(read16(data, ref index));
			// dataBits, parity and stopBits are also turned into index form; see the
			// FromIndex/ToIndex pairs.
			config.dataBits = (byte)dataBitsToIndex(read8(data, ref index));
			config.parity = (byte)parityToIndex(read8(data, ref index));
			config.stopBits = (byte)stopBitsToIndex(read8(data, ref index));
			config.flowControl = read8(data, ref index);
			config.usingModem = read8(data, ref index);
			size = MITEVEX_PHONE_NUMBER_SIZE;
			// 16 bytes of phone number, one char per byte.
			phoneNumber = new char[size];
			for(k=0; k<size; k++) {
				phoneNumber[k] = (char)read8(data, ref index);
			}
			config.phoneNumber = new string(phoneNumber);

			// Transmitter protocol parameters
			config.protocolType = read8(data, ref index);
			config.transmitterType = read8(data, ref index);
			config.pocsagSpeed = read8(data, ref index);
			config.pocsagDataInvert = read8(data, ref index);
			config.pocsagPttInvert = read8(data, ref index);
			config.busyDetectEnable = read8(data, ref index);
			config.busyInvert = read8(data, ref index);
			config.MSFSetupII = read8(data, ref index);

			// TAP protocol parameters
			size = TAP_PROTOCOL_PASSWORD_SIZE;
			password = new char[size];
			for(k=0; k<size; k++) {
				password[k] = (char)read8(data, ref index);
			}
			config.TAPPassword = new string(password);
			// These are the last two 16-bit words of the image; nothing after them is read.
			config.TAPMaxMessages = read16(data, ref index);
			config.TAPSessionTimeout = read16(data, ref index);
		}

		/// <summary>
		/// Builds a MaximumSize buffer prefilled with 0xFF, writes every field in decode's order,
		/// then fills in the header. On success len is set to the number of bytes used, 5275 with
		/// the sizes above, and the bytes after that stay 0xFF. If either code page has no
		/// Encoding, the all-0xFF buffer is returned and len is left unchanged.
		/// </summary>
		public byte[] EncodeRawConfigData(ref int len)
		{
			int i, j;
			int index = 0;
			string s;
			char[] charArray;
			int srcByteCount;
			byte[] byteArray;
			byte[] data = new byte[MITEVEX_CONFIG_RAW_SIZE];
			Encoding enc0, enc1;

			for(i=0; i<MITEVEX_CONFIG_RAW_SIZE; i++) {
				data[i] = 0xff;
			}

			enc0 = getEncoder(config.codePage[MITEVEX_POCSAG_ENCODING]);
			enc1 = getEncoder(config.codePage[MITEVEX_SERIAL_ENCODING]);
			if ( (enc0 == null) || (enc1 == null) ) return data;

			// Header
			this.write16(data, ref index, 0);
			this.write16(data, ref index, 0);
			// License Key
			charArray = config.licenseKey.ToCharArray();
			for (i = 0; i < 15; i++)
			{
				// a fixed 15 bytes, a shorter key padded with zeros
				if (i < charArray.Length)
					this.write8(data, ref index, (byte)charArray[i]);
				else
					this.write8(data, ref index, 0);
			}
			// Operating Mode 
			this.write8(data, ref index, config.operatingMode);
			// Code Pages
			this.write16(data, ref index, config.codePage[MITEVEX_POCSAG_ENCODING]);
			this.write16(data, ref index, config.codePage[MITEVEX_SERIAL_ENCODING]);

			// Input configurations
			for (i = 0; i < MITEVEX_NUM_INPUTS; i++)
			{
				this.write8(data, ref index, config.inputs[i].enabled);
				// POCSAG encoding only
				s = config.inputs[i].message[MITEVEX_POCSAG_ENCODING];
				// Encoded bytes past the 80-byte field are dropped and missing ones are
				// zero-filled; for example, a 5-byte encoded message writes its 5 bytes, then 75
				// zeros.
				srcByteCount = enc0.GetByteCount(s);
				byteArray = enc0.GetBytes(s);
				for(j=0; j<MITEVEX_INPUT_MESSAGE_SIZE; j++) {
					if (j < srcByteCount) {
						this.write8(data, ref index, byteArray[j]);
					}
					else {
						this.write8(data, ref index, 0);
					}
				}
				// Serial encoding only
				s = config.inputs[i].message[MITEVEX_SERIAL_ENCODING];
				srcByteCount = enc1.GetByteCount(s);
				byteArray = enc1.GetBytes(s);
				for(j=0; j<MITEVEX_INPUT_MESSAGE_SIZE; j++) {
					if (j < srcByteCount) {
						this.write8(data, ref index, byteArray[j]);
					}
					else {
						this.write8(data, ref index, 0);
					}
				}
				this.write8(data, ref index, config.inputs[i].messageType);
				for (j = 0; j < NUM_ADDRESSES; j++)
				{
					this.write8(data, ref index, config.inputs[i].activationMessageAlertType[j]);
				}
				for (j = 0; j < NUM_ADDRESSES; j++)
				{
					this.write8(data, ref index, config.inputs[i].escalationMessageAlertType[j]);
				}
				this.write8(data, ref index, config.inputs[i].activationType);
				this.write16(data, ref index, config.inputs[i].activationDelay);

				// Activation destination addresses
				for (j = 0; j < MITEVEX_NUM_ADDRS; j++)
				{
					s = config.inputs[i].destinationAddress[j];
					for (int k = 0; k < MITEVEX_DEST_ADDR_SIZE; k++)
					{
						// Each char is cast to byte, so only its low 8 bits are stored; a null
						// address becomes 16 zero bytes.
						if ((s != null) && (k < s.Length))
							this.write8(data, ref index, (byte)s[k]);
						else
							this.write8(data, ref index, 0);
					}
				}

				// Activation dest addr destinations
				for (j = 0; j < NUM_ADDRESSES; j++)
				{
					this.write8(data, ref index, config.inputs[i].destinationViaPocsag[j]);
				}

				// Escalation
				this.write8(data, ref index, config.inputs[i].escalationType);
				this.write16(data, ref index, config.inputs[i].escalationDelay);

				// Escalation destination addresses
				for (j = 0; j < MITEVEX_NUM_ADDRS; j++)
				{
					s = config.inputs[i].escalationAddress[j];
					for (int k = 0; k < MITEVEX_DEST_ADDR_SIZE; k++)
					{
						if ((s != null) && (k < s.Length))
							this.write8(data, ref index, (byte)s[k]);
						else
							this.write8(data, ref index, 0);
					}
				}

				// Escalation dest addr destinations
				for (j = 0; j < NUM_ADDRESSES; j++)
				{
					this.write8(data, ref index, config.inputs[i].escalationViaPocsag[j]);
				}

				// Rest of escalation stuff
				this.write8(data, ref index, config.inputs[i].escalationRepeats);

				// Other stuff
				this.write8(data, ref index, config.inputs[i].sendResets);
				this.write8(data, ref index, config.inputs[i].threePressInputEnable);
				this.write8(data, ref index, config.inputs[i].latching);
				this.write8(data, ref index, config.inputs[i].latchResetAll);
				this.write8(data, ref index, config.inputs[i].disableMessaging);
			}

			// Message prefixes
			// POCSAG encoding only
			s = config.resetPrefixMessage[MITEVEX_POCSAG_ENCODING];
			// Prefixes follow the same fill rule as messages, with a 20-byte field.
			srcByteCount = enc0.GetByteCount(s);
			byteArray = enc0.GetBytes(s);
			for(j=0; j<MITEVEX_RESET_PREFIX_SIZE; j++) {
				if (j < srcByteCount) {
					this.write8(data, ref index, byteArray[j]);
				}
				else {
					this.write8(data, ref index, 0);
				}
			}
			// Serial encoding only
			s = config.resetPrefixMessage[MITEVEX_SERIAL_ENCODING];
			srcByteCount = enc1.GetByteCount(s);
			byteArray = enc1.GetBytes(s);
			for(j=0; j<MITEVEX_RESET_PREFIX_SIZE; j++) {
				if (j < srcByteCount) {
					this.write8(data, ref index, byteArray[j]);
				}
				else {
					this.write8(data, ref index, 0);
				}
			}

			s = config.escalationPrefixMessage[MITEVEX_POCSAG_ENCODING];
			srcByteCount = enc0.GetByteCount(s);
			byteArray = enc0.GetBytes(s);
			for(j=0; j<MITEVEX_ESCALATION_PREFIX_SIZE; j++) {
				if (j < byteArray.Length) {
					this.write8(data, ref index, byteArray[j]);
				}
				else {
					this.write8(data, ref index, 0);
				}
			}

			s = config.escalationPrefixMessage[MITEVEX_SERIAL_ENCODING];
			srcByteCount = enc1.GetByteCount(s);
			byteArray = enc1.GetBytes(s);
			for(j=0; j<MITEVEX_ESCALATION_PREFIX_SIZE; j++) {
				if (j < byteArray.Length) {
					this.write8(data, ref index, byteArray[j]);
				}
				else {
					this.write8(data, ref index, 0);
				}
			}

			s = config.threePressPrefixMessage[MITEVEX_POCSAG_ENCODING];
			srcByteCount = enc0.GetByteCount(s);
			byteArray = enc0.GetBytes(s);
			for(j=0; j<MITEVEX_THREE_PRESS_PREFIX_SIZE; j++) {
				if (j < byteArray.Length) {
					this.write8(data, ref index, byteArray[j]);
				}
				else {
					this.write8(data, ref index, 0);
				}
			}

			s = config.threePressPrefixMessage[MITEVEX_SERIAL_ENCODING];
			srcByteCount = enc1.GetByteCount(s);
			byteArray = enc1.GetBytes(s);
			for(j=0; j<MITEVEX_THREE_PRESS_PREFIX_SIZE; j++) {
				if (j < byteArray.Length) {
					this.write8(data, ref index, byteArray[j]);
				}
				else {
					this.write8(data, ref index, 0);
				}
			}

			// Port protocol parameters
			this.write8(data, ref index, config.portProtocol);
			// The stored index is turned back into a real rate here: index 3 writes 9600 as the
			// bytes 0x80, 0x25.
			this.write16(data, ref index, (ushort)baudRateFromIndex(config.baudRate));
			this.write8(data, ref index, (byte)dataBitsFromIndex(config.dataBits));
			this.write8(data, ref index, (byte)parityFromIndex(config.parity));
			this.write8(data, ref index, (byte)stopBitsFromIndex(config.stopBits));
			this.write8(data, ref index, config.flowControl);
			this.write8(data, ref index, config.usingModem);
			s = config.phoneNumber;
			for (j = 0; j < MITEVEX_PHONE_NUMBER_SIZE; j++)
			{
				if ((s != null) && (j < s.Length))
					this.write8(data, ref index, (byte)s[j]);
				else
					this.write8(data, ref index, 0);
			}

			// Transmitter protocol parameters
			this.write8(data, ref index, config.protocolType);
			this.write8(data, ref index, config.transmitterType);
			this.write8(data, ref index, config.pocsagSpeed);
			this.write8(data, ref index, config.pocsagDataInvert);
			this.write8(data, ref index, config.pocsagPttInvert);
			this.write8(data, ref index, config.busyDetectEnable);
			this.write8(data, ref index, config.busyInvert);
			this.write8(data, ref index, config.MSFSetupII);

			// TAP protocol parameters
			s = config.TAPPassword;
			for (j = 0; j < TAP_PROTOCOL_PASSWORD_SIZE; j++)
			{
				if ((s != null) && (j < s.Length))
					this.write8(data, ref index, (byte)s[j]);
				else
					this.write8(data, ref index, 0);
			}
			this.write16(data, ref index, config.TAPMaxMessages);
			this.write16(data, ref index, config.TAPSessionTimeout);

			// Fill in header stuff
			len = index;
			// The CRC starts at offset 4, so it excludes the header words it will be stored in;
			// decode checks the same range using the size word.
			ushort crc = this.Generate_CRC16(data, 4, (index - 4));
			// index is rewound to 0 to overwrite the placeholder header with the size, then the
			// CRC, both little-endian.
			index = 0;
			this.write16(data, ref index, (ushort)len);
			this.write16(data, ref index, crc);

			return data;
		}
		#endregion
	}
	#endregion
}
