using System.Threading;

namespace Aperio
{
	/// <summary>
	/// Ring buffer of 1024 bytes with a blocking single-byte reader. Writes never check for
	/// overrun, so more than 1024 unread bytes overwrite the oldest.
	/// </summary>
	internal class PseudoStream
	{
		private ManualResetEvent noData = new ManualResetEvent(false);

		private byte[] pseudoBuffer = new byte[1024];
		int start, end;

		public void Write(byte[] buffer, int count)
		{
			lock (pseudoBuffer)
			{
				for (int i = 0; i < count; i++)
				{
					//zapsat data
					pseudoBuffer[end] = buffer[i];

					//zvětšit pomyslný konec bufferu
					end++;

					//je konec na konci bufferu?
					if (end == pseudoBuffer.Length)
					{
						//přesunout konec na začátek
						end = 0;
					}

					//nastavit, že v bufferu existuje nějaké číslo
					noData.Set();
				}
			}
		}

		/// <summary>
		/// Blocks until data exists; the event is reset only when the read index catches up with
		/// the write index.
		/// </summary>
		public byte ReadByte()
		{
			//počkat než přijde záznam o existenci dat v bufferu
			noData.WaitOne();

			//data nepromazat, jen zkopírovat z bufferu
			byte value;
			lock (pseudoBuffer)
			{
				//přečtenou hodnotu předat jako return hodnotu
				value = pseudoBuffer[start];
				//zvětšit pomyslný začátek
				start++;

				//je pomyslný začátek na konci bufferu?
				if (start == pseudoBuffer.Length)
				{
					//přesunout pomyslný začátek na začátek
					start = 0;
				}
				//došel pomyslný konec na úroveň pomyslného začátku? -> údaje v bufferu došly
				if (start == end)
				{
					noData.Reset();
				}
			}
			return value;
		}
	}
}
