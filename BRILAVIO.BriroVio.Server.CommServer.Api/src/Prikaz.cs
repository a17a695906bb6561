/*
 * A command number with optional data bytes, together with creation and write times and text views
 * of them for display.
 */
using System;
using System.Text;

namespace BRILAVIO.BriroVio.Server.CommServer.Api
{
	[Serializable]
	public class Prikaz
	{
		#region Public Fields

		public Guid Id;
		public int CommandNumber;
		public byte[] Data;
		/// <summary>
		/// Set to local time when the object is created.
		/// </summary>
		public DateTime CasVygenerovani = DateTime.Now;
		/// <summary>
		/// MinValue marks a command not yet written, which CasZapisuText shows as an empty string.
		/// </summary>
		public DateTime CasZapisu = DateTime.MinValue;

		#endregion

		#region Public Properties

		public string CommandNumberText
		{
			get
			{
				return CommandNumber.ToString();
			}
		}

		/// <summary>
		/// Each byte becomes two hex digits followed by a space, so {0x0A, 0xFF} gives "0A FF "
		/// with a trailing space; null data gives "".
		/// </summary>
		public string DataText
		{
			get
			{
				if (Data == null) {
					return "";
				} else {
					StringBuilder sb = new StringBuilder();
					foreach (byte b in Data) {
						sb.Append(b.ToString("X2")).Append(' ');
					}
					return sb.ToString();
				}
			}
		}

		public string CasVygenerovaniText
		{
			get
			{
				return CasVygenerovani.ToString();
			}
		}

		public string CasZapisuText
		{
			get
			{
				if (CasZapisu == DateTime.MinValue) {
					return "";
				}
				return CasZapisu.ToString();
			}
		}

		#endregion

		#region Object Members

		/// <summary>
		/// For example command 5 with data {0x01} gives "5 - 01 ", and with null data just "5".
		/// </summary>
		public override string ToString()
		{
			string hodnota = CommandNumber.ToString();
			if (Data != null) {
				hodnota += " - " + DataText;
			}
			return hodnota;
		}

		#endregion
	}
}
