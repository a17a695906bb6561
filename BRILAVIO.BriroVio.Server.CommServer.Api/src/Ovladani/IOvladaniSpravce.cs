/*
 * Control contract for addressable points: reading state, time, configuration and a RAM dump,
 * setting the time, starting full or firmware updates and resets, uploading firmware, listing the
 * command progress, and sending raw numbered commands that return reply bytes.
 */
using System;
using System.Collections.Generic;

namespace BRILAVIO.BriroVio.Server.CommServer.Api.Ovladani
{
	public interface IOvladaniSpravce
	{
		StavAdresovehoBodu DejStavAdresovehoBodu(Guid adresovyBodId);
		List<DateTime> DejCasAdresovehoBodu(params Guid[] adresovyBodId);
		void NastavCasAdresovehoBodu(DateTime cas, params Guid[] adresovyBodId);
		List<KonfiguraceTerminalu> DejKonfiguraciTerminalu(params Guid[] adresovyBodId);
		byte[] DejVypisRAM(Guid adresovyBodId);
		void PlnaAktualizaceAdresovehoBodu(Guid[] ids);
		void AutomatickaAktualizaceFirmwareAdresovehoBodu(Guid[] ids);
		void ResetAdresovehoBodu(Guid[] ids);
		void NahrajFirmware(FirmwareUpdateInfo firmware, Guid adresovyBodId);
		Prikaz[] DejPrubeh(Guid guid);
		/// <summary>
		/// Sends one command number with an optional byte payload and returns the raw reply.
		/// </summary>
		byte[] SendMessage(Guid adresovyBodId, byte commandNumber, params byte[] data);
	}
}
