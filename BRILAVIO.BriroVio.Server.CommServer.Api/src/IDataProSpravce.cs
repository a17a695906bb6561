/*
 * Contract a device manager uses to read its configuration, identifiers, calendars, message items,
 * fingerprint reader parameters, time modes and firmware update plans, and to hand over events
 * recorded at an addressable point. Most lookups take Guid keys and return the serializable
 * records defined alongside. GetIdentifiersForAP takes flags choosing whether to include the whole
 * line, conditional cards and fingerprints, plus an optional UTC time.
 */
using System;
using System.Collections.Generic;

namespace BRILAVIO.BriroVio.Server.CommServer.Api
{
    public interface IDataProSpravce
    {
        SpravceZarizeniInfo DejSpravceZarizeni(Guid spravceZarizeniId);
        void SendEvent(Guid adresovyBodId, UdalostInfo[] udalostiInfo);
        string GetNewFirmware(string p);
        int ReadGraphicSetNumberFromDB(Guid guid);
        string[] Read10SpecialCardsFromDB(Guid guid);
        ParametrySnimaceOtisku DejParametrSnimaceOtisku(Guid parametrSnimaceOtiskuId);
        GetIdentifiersResult GetIdentifiersForAP(Guid adresovyBodId, bool celaLinka, bool podmineneKarty, bool otisky, DateTime? utcOdKdy);
        CasovyModRow[] DejCasoveMody(CasovyModTyp typ);
        bool ReadIsGlobalAntipassback(Guid guid, Guid guid_2);
        bool ReadZoneIsAntipassback(Guid guid);
        NestandardniDenInfo[] Dej10NestandardnichDnu(Guid guid);
        HlaseniPolozka[] DejPolozkyHlaseni(Guid hlaseniId);
        bool JeMoznoProvestPlnouAktualizaci(Guid modAktualizaceId, Guid kalendarId);
        List<FirmwareUpdateInfo> DejUpdatovaciPlan(TypZarizeni typZarizeni, string aktualniVerze);
        bool JeTrebaAktualizovat(DateTime casPlneAktualizace);
    }
}
