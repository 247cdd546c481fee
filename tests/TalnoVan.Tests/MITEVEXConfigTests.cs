/*
 * Round-trips MITEVEXConfig through its raw byte image. filledConfig sets inputs, messages, port
 * and TAP values, and EncodeRawConfigData returns the image with its length given back through a
 * ref parameter. DecodeRawConfigData into a new object must then give the same values, with
 * strings padded by NUL characters, which is why the comparisons use TrimEnd. Other tests change
 * one byte so the CRC no longer matches, write a code page that leaves the configuration invalid
 * while recomputing the CRC, and decode a five-byte serial record into a licence key that MLicense
 * accepts.
 */
using System;
using TalnoVan;
using Xunit;

namespace TalnoVan.Tests
{
	public class MITEVEXConfigTests
	{
		/// <summary>
		/// A null key is replaced by a key from encodeLicense(1234, 0). An empty string is kept as
		/// it is, because ?? replaces only null.
		/// </summary>
		private static MITEVEXConfig filledConfig(string key = null)
		{
			MITEVEXConfig c = new MITEVEXConfig();
			c.LicenseKey = key ?? new MLicense().encodeLicense(1234, 0);
			c.setCodePage(0, 1252);
			c.setCodePage(1, 1252);
			c.setInputEnabled(2, true);
			c.setInputMessage(2, 0, "Door open");
			c.setInputMessage(2, 1, "Door open serial");
			c.setInputActivationType(2, 1);
			c.setInputActivationDelay(2, 300);
			c.setInputDestinationAddress(2, 1, "1234567");
			c.setInputDestinationViaPocsag(2, 1, true);
			c.setInputActivationMessageAlertType(2, 1, 3);
			c.setInputEscalationDelay(2, 60);
			c.setInputEscalationAddress(2, 3, "555");
			c.setInputEscalationRepeats(2, 4);
			// Latching is set on input 15 rather than input 2, so the round trip also covers a
			// second input index.
			c.setInputLatching(15, true);
			c.setResetPrefixMessage(1, "RST");
			c.setEscalationMessage(0, "ESC");
			c.setThreePressPrefixMessage(0, "3P");
			c.PortProtocol = 2;
			c.PortBaudRate = 1;
			c.PortDataBits = 1;
			c.PortParity = 2;
			c.PortStopBits = 1;
			c.PortPhoneNumber = "0123";
			c.TAPProtocolPassword = "pw";
			c.TAPProtocolMaxMessages = 7;
			return c;
		}

		// A key shorter than its 15-byte field (none, as after Load Defaults) leaves the later
		// fields where the decoder reads them.
		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void EncodedImageDecodesToTheSameConfiguration(bool emptyKey)
		{
			string key = emptyKey ? "" : new MLicense().encodeLicense(1234, 0);
			int len = 0;
			byte[] image = filledConfig(key).EncodeRawConfigData(ref len);

			MITEVEXConfig d = new MITEVEXConfig();
			d.DecodeRawConfigData(len, image);

			Assert.True(d.configIsValid());
			Assert.Equal(key, d.LicenseKey.TrimEnd('\0'));
			Assert.True(d.getInputEnabled(2));
			Assert.Equal("Door open", d.getInputMessage(2, 0).TrimEnd('\0'));
			Assert.Equal("Door open serial", d.getInputMessage(2, 1).TrimEnd('\0'));
			Assert.Equal(1, d.getInputActivationType(2));
			Assert.Equal(300, d.getInputActivationDelay(2));
			Assert.Equal("1234567", d.getInputDestinationAddress(2, 1).TrimEnd('\0'));
			Assert.True(d.getInputDestinationViaPocsag(2, 1));
			Assert.Equal(3, d.getInputActivationMessageAlertType(2, 1));
			Assert.Equal(60, d.getInputEscalationDelay(2));
			Assert.Equal("555", d.getInputEscalationAddress(2, 3).TrimEnd('\0'));
			Assert.Equal(4, d.getInputEscalationRepeats(2));
			Assert.True(d.getInputLatching(15));
			Assert.Equal("RST", d.getResetPrefixMessage(1).TrimEnd('\0'));
			Assert.Equal("ESC", d.getEscalationMessage(0).TrimEnd('\0'));
			Assert.Equal("3P", d.getThreePressPrefixMessage(0).TrimEnd('\0'));
			Assert.Equal(2, d.PortProtocol);
			Assert.Equal(1, d.PortBaudRate);
			Assert.Equal(1, d.PortDataBits);
			Assert.Equal(2, d.PortParity);
			Assert.Equal(1, d.PortStopBits);
			Assert.Equal("0123", d.PortPhoneNumber.TrimEnd('\0'));
			Assert.Equal("pw", d.TAPProtocolPassword.TrimEnd('\0'));
			Assert.Equal(7, d.TAPProtocolMaxMessages);
		}

		[Fact]
		public void ImageWithOneChangedByteIsRefusedByItsCrc()
		{
			int len = 0;
			byte[] image = filledConfig().EncodeRawConfigData(ref len);
			// Flipping the low bit of byte 100, which lies inside the CRC-covered range, makes the
			// decoder reject the whole image. The key then reads back empty and input 2 stays
			// disabled, so none of the image's values are kept.
			image[100] ^= 0x01;

			MITEVEXConfig d = new MITEVEXConfig();
			d.DecodeRawConfigData(len, image);

			Assert.False(d.configIsValid());
			Assert.Equal("", d.LicenseKey);
			Assert.False(d.getInputEnabled(2));
		}

		[Fact]
		public void ImageWithAnUnknownCodePageIsNotValid()
		{
			int len = 0;
			MITEVEXConfig c = filledConfig();
			byte[] image = c.EncodeRawConfigData(ref len);
			// the POCSAG code page after size, CRC, 15-byte key and mode, then the CRC made again
			image[20] = 0x39;
			image[21] = 0x30;
			// The CRC covers the len - 4 bytes from byte 4 to the end and is stored low byte first
			// at bytes 2 and 3, so the image passes its CRC check and only the code page makes it
			// invalid.
			ushort crc = (ushort)FormDriver.Call(c, "Generate_CRC16", image, 4, len - 4);
			image[2] = (byte)crc;
			image[3] = (byte)(crc >> 8);

			MITEVEXConfig d = new MITEVEXConfig();
			d.DecodeRawConfigData(len, image);

			Assert.False(d.configIsValid());
		}

		[Fact]
		public void SerialRecordGivesAKeyThatLicensesNothing()
		{
			// 32-bit serial number 0x12345678, low byte first, then capabilities 0.
			byte[] record = { 0x78, 0x56, 0x34, 0x12, 0x00 };
			MITEVEXConfig d = new MITEVEXConfig();
			// Five bytes are decoded as a serial record rather than as a full image, and the
			// result is a 15-character licence key.
			d.DecodeRawConfigData(record.Length, record);

			MLicense lic = new MLicense();
			Assert.Equal(15, d.LicenseKey.Length);
			Assert.True(lic.decodeLicense(d.LicenseKey));
			Assert.Equal(0x12345678, lic.SerialNumber);
			Assert.Equal(0, lic.Capabilities);

			char[] changed = d.LicenseKey.ToCharArray();
			// Changing character 3 makes decodeLicense fail, and after a failed decode
			// SerialNumber reads 0.
			changed[3] = changed[3] == '0' ? '1' : '0';
			Assert.False(lic.decodeLicense(new string(changed)));
			Assert.Equal(0, lic.SerialNumber);
		}
	}
}
