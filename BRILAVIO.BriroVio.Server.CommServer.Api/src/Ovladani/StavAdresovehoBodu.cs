/*
 * Snapshot of one addressable point: last communication time and error, last update time, current
 * state and progress counters.
 */
using System;

namespace BRILAVIO.BriroVio.Server.CommServer.Api.Ovladani
{
	[Serializable]
	public class StavAdresovehoBodu
	{
		public DateTime CasPosledniKomunikace;
		public Exception StavPosledniKomunikace;
		public DateTime CasPosledniAktualizace;
		public StavAktualizace AktualniStav;
		public int Prubeh_Pocet;
		public int Prubeh_AktualniPozice;
	}
}
