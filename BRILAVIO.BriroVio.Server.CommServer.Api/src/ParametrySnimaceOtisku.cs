/*
 * Holds fingerprint reader parameters and packs them into the 40-byte block that GetBytes sends
 * for one reader. Zero means "not set": a parameter is written only when non-zero, and at the same
 * time a presence bit is set for it in bytes 1 to 4. The receiver can therefore tell which values
 * were sent, but a real value of zero can never be transmitted.
 */
using System;

namespace BRILAVIO.BriroVio.Server.CommServer.Api
{
	[Serializable]
	public class ParametrySnimaceOtisku
	{
		#region Public Fields

		public int Timeout;
		public int TemplateSize;
		public int EnrollMode;
		public int SecurityLevel;
		public int EncryptionMode;
		public int SensorType;
		public int BaudRate;
		public int ImageFormat;
		public int BaudRate2;
		public int SendScanSuccess;
		public int AsciiPacket;
		public int RotateImage;
		public int Rotation;
		public int Sensitivity;
		public int ImageQuality;
		public int AutoResponse;
		public int NetworkMode;
		public int FreeScan;
		public int ProvisionalEnroll;
		public int PassWhenEmpty;
		public int ResponseDelay;
		public int MatchingTimeout;
		public int EnrollDisplacement;
		public int LightingCondition;
		public int FreeScanDelay;
		public int FastMode;

		#endregion

		#region Public Methods

		/// <summary>
		/// Byte 0 holds the reader number, bytes 1 to 4 are presence bitmasks, bytes 5 to 31 hold
		/// values, and bytes 32 to 39 stay zero.
		/// </summary>
		public byte[] GetBytes(byte cisloSnimace)
		{
			byte[] dataIn = new byte[40];
			dataIn[0] = cisloSnimace;
			// Convert.ToByte throws OverflowException for negative values or values above 255,
			// here and in every single-byte field below.
			if (Timeout != 0) {
				dataIn[5] = Convert.ToByte(Timeout);
				dataIn[1] |= 1;
			}
			// Two bytes, high byte first, under flag 2; 384 becomes 1 and 128.
			if (TemplateSize != 0) {
				dataIn[6] = Convert.ToByte(TemplateSize / 256);
				dataIn[7] = Convert.ToByte(TemplateSize % 256);
				dataIn[1] |= 2;
			}
			if (EnrollMode != 0) {
				dataIn[8] = Convert.ToByte(EnrollMode);
				dataIn[1] |= 4;
			}
			if (SecurityLevel != 0) {
				dataIn[9] = Convert.ToByte(SecurityLevel);
				dataIn[1] |= 8;
			}
			if (EncryptionMode != 0) {
				dataIn[10] = Convert.ToByte(EncryptionMode);
				dataIn[1] |= 16;
			}
			if (SensorType != 0) {
				dataIn[11] = Convert.ToByte(SensorType);
				dataIn[1] |= 32;
			}
			// Positions follow the bit order, not the field order: ImageFormat takes byte 12 and
			// bit 64, BaudRate byte 13 and bit 128.
			if (ImageFormat != 0) {
				dataIn[12] = Convert.ToByte(ImageFormat);
				dataIn[1] |= 64;
			}
			if (BaudRate != 0) {
				dataIn[13] = Convert.ToByte(BaudRate);
				dataIn[1] |= 128;
			}
			// Byte 2 carries presence bits 1 to 128 for the next eight parameters, in the same way
			// as byte 1.
			if (BaudRate2 != 0) {
				dataIn[14] = Convert.ToByte(BaudRate2);
				dataIn[2] |= 1;
			}
			if (SendScanSuccess != 0) {
				dataIn[15] = Convert.ToByte(SendScanSuccess);
				dataIn[2] |= 2;
			}
			if (AsciiPacket != 0) {
				dataIn[16] = Convert.ToByte(AsciiPacket);
				dataIn[2] |= 4;
			}
			if (RotateImage != 0) {
				dataIn[17] = Convert.ToByte(RotateImage);
				dataIn[2] |= 8;
			}
			if (Rotation != 0) {
				dataIn[18] = Convert.ToByte(Rotation);
				dataIn[2] |= 16;
			}
			if (Sensitivity != 0) {
				dataIn[19] = Convert.ToByte(Sensitivity);
				dataIn[2] |= 32;
			}
			if (ImageQuality != 0) {
				dataIn[20] = Convert.ToByte(ImageQuality);
				dataIn[2] |= 64;
			}
			if (AutoResponse != 0) {
				dataIn[21] = Convert.ToByte(AutoResponse);
				dataIn[2] |= 128;
			}
			// For example Timeout=5 and SecurityLevel=3 alone give byte 5=5, byte 9=3 and byte
			// 1=1|8=9, with bytes 2 to 4 left at 0.
			if (NetworkMode != 0) {
				dataIn[22] = Convert.ToByte(NetworkMode);
				dataIn[3] |= 1;
			}
			if (FreeScan != 0) {
				dataIn[23] = Convert.ToByte(FreeScan);
				dataIn[3] |= 2;
			}
			if (ProvisionalEnroll != 0) {
				dataIn[24] = Convert.ToByte(ProvisionalEnroll);
				dataIn[3] |= 4;
			}
			if (PassWhenEmpty != 0) {
				dataIn[25] = Convert.ToByte(PassWhenEmpty);
				dataIn[3] |= 8;
			}
			if (ResponseDelay != 0) {
				dataIn[26] = Convert.ToByte(ResponseDelay);
				dataIn[3] |= 16;
			}
			if (MatchingTimeout != 0) {
				dataIn[27] = Convert.ToByte(MatchingTimeout);
				dataIn[3] |= 32;
			}
			if (EnrollDisplacement != 0) {
				dataIn[28] = Convert.ToByte(EnrollDisplacement);
				dataIn[3] |= 64;
			}
			if (LightingCondition != 0) {
				dataIn[29] = Convert.ToByte(LightingCondition);
				dataIn[3] |= 128;
			}
			// Byte 4 uses only bits 1 and 2.
			if (FreeScanDelay != 0) {
				dataIn[30] = Convert.ToByte(FreeScanDelay);
				dataIn[4] |= 1;
			}
			if (FastMode != 0) {
				dataIn[31] = Convert.ToByte(FastMode);
				dataIn[4] |= 2;
			}
			return dataIn;
		}

		#endregion
	}
}
