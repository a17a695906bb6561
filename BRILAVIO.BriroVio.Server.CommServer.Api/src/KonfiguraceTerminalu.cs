/*
 * Decodes a terminal's raw configuration reply into named fields through a single static parser
 * that reads fixed byte offsets. The struct holds no other logic, so every field depends on the
 * reply following this exact layout.
 */
using System;

namespace BRILAVIO.BriroVio.Server.CommServer.Api
{
	[Serializable]
	public struct KonfiguraceTerminalu
	{
		#region Public Fields

		public byte Vystupy;
		public byte Alarmy;
		public byte VstupyAPriznaky;
		public int PocetOsob;
		public int PocetUdalosti;
		public byte RizeniRele2;
		public byte RizeniRele3;
		public byte RizeniAlarmovychHlaseni;
		public byte DobaSepnutiZamkuDveri1;
		public byte DobaSepnutiZamkuDveri2;
		public byte MaxDobaOtevreniDveri1;
		public ushort KonfiguraceCtecek;
		public byte LimitNahodneKontrolyCtecka1;
		public byte LimitNahodneKontrolyCtecka2;
		public byte DobaZobrazeniHlaseniNaDispleji;
		public byte NastaveniPIN;
		public ushort NatlakovyPIN;
		public TypZarizeni TypZarizeni;
		public string VerzeSW;

		#endregion

		#region Public Static Methods

		/// <summary>
		/// Needs at least 24 bytes; a shorter array throws IndexOutOfRangeException, and bytes past
		/// index 23 are ignored.
		/// </summary>
		public static KonfiguraceTerminalu FromBytes(byte[] dataOut)
		{
			KonfiguraceTerminalu rlt = new KonfiguraceTerminalu();
			rlt.Vystupy = dataOut[0];
			rlt.Alarmy = dataOut[1];
			rlt.VstupyAPriznaky = dataOut[2];
			// Big-endian pair: bytes 1 and 44 give 1*256+44 = 300.
			rlt.PocetOsob = dataOut[3] * 256 + dataOut[4];
			rlt.PocetUdalosti = dataOut[5] * 256 + dataOut[6];
			rlt.RizeniRele2 = dataOut[7];
			rlt.RizeniRele3 = dataOut[8];
			rlt.RizeniAlarmovychHlaseni = dataOut[9];
			rlt.DobaSepnutiZamkuDveri1 = dataOut[10];
			rlt.DobaSepnutiZamkuDveri2 = dataOut[11];
			rlt.MaxDobaOtevreniDveri1 = dataOut[12];
			// Unlike the other pairs this one is little-endian, so byte 14 is the high byte: bytes
			// 13=0x34 and 14=0x12 give 0x1234.
			rlt.KonfiguraceCtecek = (ushort)(dataOut[14] * 256 + dataOut[13]);
			rlt.LimitNahodneKontrolyCtecka1 = dataOut[15];
			rlt.LimitNahodneKontrolyCtecka2 = dataOut[16];
			rlt.DobaZobrazeniHlaseniNaDispleji = dataOut[17];
			rlt.NastaveniPIN = dataOut[18];
			rlt.NatlakovyPIN = (ushort)(dataOut[19] * 256 + dataOut[20]);
			// The cast does not validate, so an unlisted code is kept as a bare number.
			rlt.TypZarizeni = (TypZarizeni)dataOut[21];
			// Each byte is taken as a character, so bytes '2' and '5' give "2.5".
			rlt.VerzeSW = ((char)dataOut[22]).ToString() + '.' + ((char)dataOut[23]).ToString();
			return rlt;
		}

		#endregion
	}
}
