/*
 * Reads access-control configuration for remote callers and writes received events back, through
 * SQL text, views, table functions and stored procedures on one database. DejSpravceZarizeni
 * builds the largest result in stages. It loads the manager row, then its communication links,
 * then the active address points of each link, then each point's numbered properties, which
 * fillBodInfo and fillSnimac map onto fields by fixed number. Durations stored as text go through
 * parseTimeSpan, and weekly time-mode strings are indexed by quarter-hour in
 * JeMoznoProvestPlnouAktualizaci. DejUpdatovaciPlan instead scans a Firmware folder beside the
 * application and picks newer hex files by the version encoded in their names.
 */
using System;
using System.Data.Common;
using BRILAVIO.BriroVio.Server.BaseDbObjects;
using System.Collections.Generic;
using BRILAVIO.BriroVio.Server.CommServer.Api;
using System.Net;
using BRILAVIO.BriroVio.Server.CommServer.Api.KomunikacniLinky;
using BRILAVIO.BriroVio.Server.CommServer.Api.KomunikacniLinky.UdpLinky;
using System.IO;
using System.Data;
using static BRILAVIO.BriroVio.Server.BaseDbObjects.BaseDataAccess;

namespace BRILAVIO.BriroVio.Server.AccessService
{
    /// <summary>
    /// Exposed over .NET Remoting, so callers get a proxy and every call runs here. Each method
    /// opens and disposes its own connection (a new data access of the server), and no state is kept
    /// between calls.
    /// </summary>
    public class DataProSpravce : MarshalByRefObject, IDataProSpravce
    {

        #region IDataProSpravce Members

        /// <summary>
        /// Returns null when no manager row matches the id, and only then are the link, address
        /// point and property queries skipped. Those queries all run on this one connection, one
        /// after another, and each reader is disposed before the next command executes on it.
        /// </summary>
        public SpravceZarizeniInfo DejSpravceZarizeni(Guid spravceZarizeniId)
        {
            BaseDataAccess db = DataAccess;
            using (DbConnection conn = db.Connection)
            {
                conn.Open();
                SpravceZarizeniInfo info = null;

                using (DbCommand cmd = db.CreateCommandText("select * from SpravceZarizeni where ID_SpravceZarizeni = @id"))
                {
                    // The same id is bound again for the link query below, because each command
                    // carries its own parameter collection.
                    db.CreateParameter(cmd, "@id", spravceZarizeniId);
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            info = new SpravceZarizeniInfo();
                            info.Id = spravceZarizeniId;
                            // The IPAddress column must hold parseable, non-null text: the direct
                            // cast throws InvalidCastException on DBNull and Parse throws
                            // FormatException on bad text.
                            info.IPadresa = IPAddress.Parse((String)reader["IPAddress"]);
                            info.RemoteAdminPort = (int)reader["remoteAdminPort"];
                            info.RemoteAdminNet = (bool)reader["remoteAdminNet"];
                            // The as cast turns a DBNull name into null instead of throwing,
                            // unlike the casts above.
                            info.Nazev = reader["Nazev"] as String;
                        }
                    }
                }

                if (info != null)
                {
                    using (DbCommand cmd = db.CreateCommandText("select * from KomunikacniLinka where ID_SpravceZarizeni = @id"))
                    {
                        // The link type column decides the info class. 0 is serial, 1 an Ethernet
                        // converter and 2 Ethernet. Type 1 or 2 becomes an Aperio converter link
                        // instead when obsahujeAperio finds a matching point on the link, and any
                        // other type throws NotSupportedException.
                        List<KomunikacniLinkaInfo> links = new List<KomunikacniLinkaInfo>();
                        db.CreateParameter(cmd, "@id", spravceZarizeniId);

                        using (DbDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                KomunikacniLinkaInfo link = null;
                                int typ = (int)reader["typ"];
                                Guid linkId = (Guid)reader["ID_KomunikacniLinka"];
                                // obsahujeAperio runs on a connection of its own, so it can query
                                // while this reader is still open. Because of short-circuit
                                // evaluation it is called only for types 1 and 2. Aperio links get
                                // just address and port here, none of the CBC, router or
                                // partial-update fields set below.
                                if ((typ == 1 || typ == 2) && obsahujeAperio(linkId))
                                {
                                    link = new AperioConvertorLinkaInfo()
                                    {
                                        IPAddress = IPAddress.Parse(reader["IpAddress"].ToString()),
                                        Port = (int)reader["Port"]
                                    };
                                }
                                else
                                {
                                    if (typ == 0)
                                    {
                                        link = new SeriovaLinkaInfo()
                                        {
                                            COMPortNumber = (int)reader["Com"],
                                            COMPortSpeed = (COMportSpeeds)reader["Speed"]
                                        };
                                    }
                                    else
                                    {
                                        UdpLinkaInfo linkaInfo;
                                        if (typ == 1)
                                        {
                                            linkaInfo = new EthernetConvertorLinkaInfo();
                                        }
                                        else if (typ == 2)
                                        {
                                            linkaInfo = new EthernetLinkaInfo();
                                        }
                                        else
                                            throw new NotSupportedException(String.Format("Nepodporovaný typ zařízení {0}", typ));

                                        // link and linkaInfo refer to the same object, so the
                                        // fields set next also end up on the link stored in the
                                        // list.
                                        link = linkaInfo;

                                        linkaInfo.IPAddress = IPAddress.Parse(reader["IpAddress"].ToString());
                                        linkaInfo.CBC = (bool)reader["CBC"];
                                        linkaInfo.Port = (int)reader["Port"];

                                        // Refresh is parsed only when CBC is on, so its column may
                                        // be null on rows with CBC off.
                                        if (linkaInfo.CBC)
                                        {
                                            linkaInfo.Refresh = parseTimeSpan((String)reader["Refresh"]);
                                        }

                                        // The router is optional. A null or empty address takes
                                        // the branch below, and PortRouter is read only when an
                                        // address is present.
                                        String adr = reader["IpAddressRouter"] as String;
                                        if (!String.IsNullOrEmpty(adr))
                                        {
                                            linkaInfo.RouterIPAddress = System.Net.IPAddress.Parse(adr);
                                            // With a router address, PortRouter must be a non-null
                                            // int or the unboxing cast throws.
                                            linkaInfo.RouterPort = (int)reader["PortRouter"];
                                        }
                                        else
                                        {
                                            // No router is marked with 255.255.255.255 (the value of
                                            // IPAddress.None, whose read-only instance Mono's remoting
                                            // can't serialize) and port 0, never with null.
                                            linkaInfo.RouterIPAddress = System.Net.IPAddress.Parse("255.255.255.255");
                                            linkaInfo.RouterPort = 0;
                                        }
                                    }

                                    // Both the serial and the UDP link types are cast here, so
                                    // each must derive from BRILAVIOKomunikacniLinkaInfo or an
                                    // InvalidCastException follows.
                                    BRILAVIOKomunikacniLinkaInfo brilavioInfo = (BRILAVIOKomunikacniLinkaInfo)link;
                                    // These apply to serial and UDP links alike; PartialUpdating
                                    // must be non-null, while a null CBC counts as false.
                                    brilavioInfo.CastecnaAktualizace = (bool)reader["PartialUpdating"];
                                    brilavioInfo.CBC = reader["CBC"] != DBNull.Value ? (bool)reader["CBC"] : false;
                                }

                                // These fields are set on every link type, Aperio included, so
                                // CasZmeny and UpdatingInterval must be non-null on every row.
                                // UpdatingInterval text is parsed as a duration, e.g. "10 m"
                                // becomes 600 seconds.
                                link.Changed = (DateTime)reader["CasZmeny"];
                                link.Id = linkId;
                                link.IntervalAktualizace = parseTimeSpan((String)reader["UpdatingInterval"]);

                                // The update mode is optional; a null leaves ModAktualizaceId as
                                // the new link object starts it.
                                if (reader["ID_ModAktualizace"] != DBNull.Value)
                                {
                                    link.ModAktualizaceId = (Guid)reader["ID_ModAktualizace"];
                                }

                                links.Add(link);
                            }
                        }

                        // A manager with no links gets an empty array rather than null, so the
                        // loops below simply do nothing.
                        info.KomunikacniLinky = links.ToArray();
                    }


                    // Only active address points are loaded, since column v1020 is property 1020,
                    // which fillBodInfo maps to Aktivni. They are ordered by property 2010, the
                    // value that becomes Parametry_HWAdresa.
                    using (DbCommand cmd = db.CreateCommandText(@"select * from view_PresList_AdresovyBod where ID_KomunikacniLinka = @LinkaId AND v1020 = 1 ORDER BY v2010"))
                    {
                        // The parameter is created once without a value and the command prepared,
                        // then only the value changes for each link.
                        db.CreateParameter(cmd, "@LinkaId", null);
                        cmd.Prepare();

                        foreach (KomunikacniLinkaInfo linkainfo in info.KomunikacniLinky)
                        {
                            List<AdresovyBodInfo> adrbody = new List<AdresovyBodInfo>();
                            // Setting the value by name relies on the parameter having been
                            // created above under exactly "@LinkaId".
                            cmd.Parameters["@LinkaId"].Value = linkainfo.Id;
                            using (DbDataReader reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    AdresovyBodInfo body = new AdresovyBodInfo();
                                    body.Id = (Guid)reader["ID_AdresovyBod"];
                                    // Nazev is cast directly here, so a null name on an address
                                    // point throws, unlike the manager name above.
                                    body.Nazev = (String)reader["Nazev"];
                                    body.CasZmeny = (DateTime)reader["CasZmeny"];
                                    adrbody.Add(body);
                                }
                            }

                            // Each link always gets an array, possibly empty, which the property
                            // loop below relies on.
                            linkainfo.AdresoveBody = adrbody.ToArray();
                        }
                    }

                    // The view is expected to return one row per address point with one column per
                    // property, each named "v" followed by the property number.
                    using (DbCommand cmdParams = db.CreateCommandText("select * from view_AdresovyBodVlastnost where view_AdresovyBodVlastnost.ID_AdresovyBod = @AdresovyBodId"))
                    {
                        db.CreateParameter(cmdParams, "@AdresovyBodId", null);
                        cmdParams.Prepare();

                        foreach (KomunikacniLinkaInfo linkainfo in info.KomunikacniLinky)
                        {
                            foreach (AdresovyBodInfo accesspoint in linkainfo.AdresoveBody)
                            {
                                cmdParams.Parameters["@AdresovyBodId"].Value = accesspoint.Id;
                                // A fresh dictionary is built for each point. If the view has no
                                // row for the point it stays empty, and fillBodInfo throws
                                // KeyNotFoundException on its first lookup.
                                Dictionary<int, Object> Vlastnosti = new Dictionary<int, Object>();
                                using (DbDataReader reader = cmdParams.ExecuteReader())
                                {
                                    if (reader.Read())
                                    {
                                        // Column 0 is skipped; every other column name loses its
                                        // first character and the rest is parsed as the key, so
                                        // "v2010" becomes 2010. A name whose remainder is not a
                                        // number makes int.Parse throw, and two columns with the
                                        // same number make Add throw.
                                        for (int i = 1; i < reader.FieldCount; i++)
                                        {
                                            int paramNum = int.Parse(reader.GetName(i).Substring(1));
                                            object paramValue = reader[i];
                                            if (paramValue == DBNull.Value)
                                            {
                                                System.Type t = reader.GetFieldType(i);
                                                // A null value becomes the default of the column's
                                                // type: false, 0 or Guid.Empty for value types, and
                                                // null for strings. This keeps the unboxing casts in
                                                // fillBodInfo and fillSnimac from failing on nulls.
                                                paramValue = t.IsValueType ? Activator.CreateInstance(t) : null;
                                            }
                                            Vlastnosti.Add(paramNum, paramValue);
                                        }
                                    }
                                }

                                fillBodInfo(accesspoint, Vlastnosti);
                            }
                        }
                    }
                }

                return info;
            }
        }

        /// <summary>
        /// True when the link has at least one active address point whose type property 1010 equals
        /// 100. It opens its own connection so it can be called while DejSpravceZarizeni still
        /// holds an open reader on another.
        /// </summary>
        private bool obsahujeAperio(Guid komunikacniLinkaId)
        {
            BaseDataAccess db = DataAccess;
            using (DbConnection conn = db.Connection)
            {
                conn.Open();
                using (DbCommand cmd = db.CreateCommandText(@"select count(*) from view_PresList_AdresovyBod where ID_KomunikacniLinka = @LinkaId AND v1020 = 1 AND v1010 = 100"))
                {
                    db.CreateParameter(cmd, "@LinkaId", komunikacniLinkaId);
                    // Convert.ToInt32 accepts whatever numeric type count(*) is returned as, where
                    // a direct unboxing cast would need an exact int.
                    int pocet = Convert.ToInt32(cmd.ExecuteScalar());
                    return pocet > 0;
                }
            }
        }

        /// <summary>
        /// Maps numbered properties onto fields by fixed keys, and every key read here must be
        /// present or KeyNotFoundException follows. Values are unboxed as int, bool, String or
        /// Guid, so each column must come back with exactly that type. Bytes and enums are cast
        /// from the unboxed int.
        /// </summary>
        private void fillBodInfo(AdresovyBodInfo info, Dictionary<int, Object> Vlastnosti)
        {
            // The double cast unboxes an int first, because unboxing a boxed int straight to byte
            // throws InvalidCastException.
            info.TypAdresovehoBodu = (TypAdresovehoBodu)(byte)(int)Vlastnosti[1010];
            info.Aktivni = (bool)Vlastnosti[1020];
            info.Parametry_HWAdresa = new byte?((byte)(int)Vlastnosti[2010]);
            // The reading interval in key 2021 is parsed only when flag 2020 is non-zero;
            // otherwise it is zero, whatever 2021 holds.
            info.Parametry_IntervalVycitani = (int)Vlastnosti[2020] != 0 ? parseTimeSpan((String)Vlastnosti[2021]) : TimeSpan.Zero;
            info.Parametry_DobaZobrazeniHlaseni = parseTimeSpan((String)Vlastnosti[2030]);
            info.Parametry_NahravatJmena = (bool)Vlastnosti[2040];
            info.Parametry_Antipassback = (bool)Vlastnosti[2060];
            info.Parametry_Antipassback_PruchodOffline = (bool)Vlastnosti[2065];
            info.Parametry_PouzeJedenUvnitr = (bool)Vlastnosti[2080];
            info.Parametry_SpolecneOpravneniOsob = (bool)Vlastnosti[2090];
            info.Parametry_SekundarniTMCL = (bool)Vlastnosti[2100];
            info.Parametry_FormatSnimacu = (FormatSnimacu)(int)Vlastnosti[2110];
            // A null calendar id reaches here as Guid.Empty, because null values were replaced by
            // type defaults when the dictionary was filled.
            info.Parametry_PristupovyKalendar = (Guid)Vlastnosti[2120];

            // Both readers share one key layout offset by a base: reader 0 reads keys 3000 to 3175
            // and reader 1 reads 4000 to 4175. info.Snimac must already hold two objects, since
            // they are filled in place.
            fillSnimac(info.Snimac[0], Vlastnosti, 3000);
            fillSnimac(info.Snimac[1], Vlastnosti, 4000);

            info.Vstup_BUTT = (bool)Vlastnosti[5010];
            info.Vstup_DOOR = (bool)Vlastnosti[5020];
            info.Vstup_TAMPER = (bool)Vlastnosti[5030];
            info.Vystup_TlacitkoNaRele2 = (bool)Vlastnosti[6010];
            info.Vystup_TlacitkoNaRele3 = (bool)Vlastnosti[6020];
            info.Vystup_NatlakovyPinRele2 = (bool)Vlastnosti[6030];
            info.Vystup_NatlakovyPinRele3 = (bool)Vlastnosti[6040];
            info.Vystup_PrunikRele2 = (bool)Vlastnosti[6050];
            info.Vystup_PrunikRele3 = (bool)Vlastnosti[6060];
            info.Vystup_TimeoutRele2 = (bool)Vlastnosti[6070];
            info.Vystup_TimeoutRele3 = (bool)Vlastnosti[6080];
            info.Vystup_OdkrytiRele2 = (bool)Vlastnosti[6090];
            info.Vystup_OdkrytiRele3 = (bool)Vlastnosti[6100];
            info.Vystup_ZapnutiRele2 = (bool)Vlastnosti[6110];
            info.Vystup_ZapnutiRele3 = (bool)Vlastnosti[6120];
            info.Vystup_PokusOPruchodRele2 = (bool)Vlastnosti[6130];
            info.Vystup_PokusOPruchodRele3 = (bool)Vlastnosti[6140];
            info.Vystup_SpecialniKartaRele3 = (bool)Vlastnosti[6150];
            info.Vystup_Rele2naSnimac1 = (bool)Vlastnosti[6160];
            info.Vystup_Rele3naSnimac1 = (bool)Vlastnosti[6170];
            info.Vystup_Rele2naSnimac2 = (bool)Vlastnosti[6180];
            info.Vystup_Rele3naSnimac2 = (bool)Vlastnosti[6190];
            info.Alarmy_RTC = (bool)Vlastnosti[7010];
            info.Alarmy_PlnaPamet = (bool)Vlastnosti[7020];
            info.Alarmy_Prunik = (bool)Vlastnosti[7030];
            info.Alarmy_TimeOut = (bool)Vlastnosti[7040];
            info.Alarmy_Odkryti = (bool)Vlastnosti[7050];
            info.Alarmy_Zapnuti = (bool)Vlastnosti[7060];
            info.Alarmy_PokusOPruchod = (bool)Vlastnosti[7070];
            info.Bezpecnost_NatlakovyPin = (bool)Vlastnosti[8010];
            info.Bezpecnost_Pin = (String)Vlastnosti[8015];
            info.Bezpecnost_BlokacePriChybnemPin = (bool)Vlastnosti[8020];
            // The count is unboxed as int and truncated to byte, so values above 255 wrap, e.g.
            // 300 becomes 44.
            info.Bezpecnost_BlokacePriChybnemPin_PocetChybnychZadani = (byte)(int)Vlastnosti[8022];
            // Property 8024 is taken as whole minutes, e.g. 5 gives a five-minute block.
            info.Bezpecnost_BlokacePriChybnemPin_DobaBlokovani = TimeSpan.FromMinutes((int)Vlastnosti[8024]);
        }

        /// <summary>
        /// Reads one reader's settings from keys at fixed offsets from index. With index 3000 the
        /// type is key 3020 and the entry zone key 3100, and the same numbers are queried as
        /// columns v3100 and v4100 in ReadIsGlobalAntipassback.
        /// </summary>
        private void fillSnimac(Snimac snimac, Dictionary<int,Object> Vlastnosti, int index)
        {
            snimac.Aktivni = (bool)Vlastnosti[index];
            snimac.Typ = (TypSnimace)(int)Vlastnosti[index + 20];
            snimac.Hlaseni = (Guid)Vlastnosti[index + 30];
            snimac.DvereOteviratTlacitkem = (bool)Vlastnosti[index + 40];
            snimac.HlaseniAzPoOtevreni = (bool)Vlastnosti[index + 50];
            snimac.NahodnaKontrolaOsob = (bool)Vlastnosti[index + 60];
            snimac.NahodnaKontrolaOsob_Pocet = (byte)(int)Vlastnosti[index + 65];
            // Lock and door times are duration texts like the others, so null or empty text gives
            // zero seconds.
            snimac.DobaSepnutiZamku = parseTimeSpan((String)Vlastnosti[index + 70]);
            snimac.DobaOtevreniDveri = parseTimeSpan((String)Vlastnosti[index + 80]);
            snimac.ModOtevirani = (Guid)Vlastnosti[index + 90];
            snimac.ZonaVstup = (Guid)Vlastnosti[index + 100];
            snimac.ZonaVystup = (Guid)Vlastnosti[index + 110];
            // SmerPruchodu stays a plain int, with no enum cast unlike Typ above.
            snimac.SmerPruchodu = (int)Vlastnosti[index + 120];
            snimac.PrepinaniSmeruPruchodu = (bool)Vlastnosti[index + 140];
            snimac.PrepinaniSmeruPruchodu_ModDochazky = (Guid)Vlastnosti[index + 145];
            snimac.VynutitVolbuSmeru = (bool)Vlastnosti[index + 147];
            snimac.AutomatickeDvere = (bool)Vlastnosti[index + 150];
            snimac.PodmineneKarty = (bool)Vlastnosti[index + 160];
            snimac.FingerPrint = (bool)Vlastnosti[index + 170];
            snimac.FingerPrint_Parametry = (Guid)Vlastnosti[index + 175];
        }

        private TimeSpan parseTimeSpan(String str)
        {
            // The parsed number is taken as seconds.
            return TimeSpan.FromSeconds(parseTime(str));
        }
        /// <summary>
        /// Converts a duration text to seconds. The last character picks the unit: 'm' minutes, 'h'
        /// hours, 's' seconds, and anything else means the whole string is a number of seconds.
        /// With a unit letter the last two characters are dropped before parsing, so "30 m" gives
        /// 1800, "2 h" gives 7200 and "45" gives 45. Null or empty gives 0, and text int.Parse
        /// can't read throws FormatException.
        /// </summary>
        private static int parseTime(String str)
        {
            if (!String.IsNullOrEmpty(str))
            {
                char c = str[str.Length - 1];
                switch (c)
                {
                    case 'm':
                        return int.Parse(str.Substring(0, str.Length - 2)) * 60;
                    case 'h':
                        return int.Parse(str.Substring(0, str.Length - 2)) * 60 * 60;
                    case 's':
                        return int.Parse(str.Substring(0, str.Length - 2));
                    default:
                        return int.Parse(str);
                }
            }
            return 0;
        }

        /// <summary>
        /// Builds the identifier list for one address point or, with celaLinka, for its whole link.
        /// The procedure returns three result sets: the generation time, the identifier rows, then
        /// the fingerprint templates.
        /// </summary>
        public GetIdentifiersResult GetIdentifiersForAP(Guid adresovyBodId, bool celaLinka, bool podmineneKarty, bool otisky, DateTime? utcOdKdy)
        {
            GetIdentifiersResult result = new GetIdentifiersResult();
            const int pocetSnimacu = 2;
            // The number of per-reader column groups is 2 for one point and 32 for a whole link.
            // Each identifier row gets arrays of this length, and the procedure must return
            // columns s1_ to sN_, e.g. s32_Pristup when celaLinka is set.
            int pocetS = celaLinka ? 32 : pocetSnimacu;
            result.PocetSnimacu = pocetS;

            BaseDataAccess db = DataAccess;
            using (DbConnection conn = db.Connection)
            {
                conn.Open();
                using (DbCommand cmd = db.CreateCommandText("exec proc_GetIdentifiersForAP @adresovyBodId, @bCelaLinka, @bPodmineni, @bOtisky, @utcOdKdy"))
                {
                    db.CreateParameter(cmd, "@adresovyBodId", adresovyBodId);
                    db.CreateParameter(cmd, "@bCelaLinka", celaLinka);
                    db.CreateParameter(cmd, "@bPodmineni", podmineneKarty);
                    db.CreateParameter(cmd, "@bOtisky", otisky);
                    // A missing start time is bound as DBNull rather than as a null parameter
                    // value.
                    if (utcOdKdy != null)
                        db.CreateParameter(cmd, "@utcOdKdy", utcOdKdy.Value);
                    else
                        db.CreateParameter(cmd, "@utcOdKdy", DBNull.Value);

                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        // The first result set must contain a row; if it is empty, reading
                        // CasZmeny throws.
                        reader.Read();
                        result.CasVygenerovani = (DateTime)reader["CasZmeny"];

                        reader.NextResult();
                        List<IdentifikatorRow> ids = new List<IdentifikatorRow>();
                        while (reader.Read())
                        {
                            IdentifikatorRow row = new IdentifikatorRow();
                            // A null holder id becomes Guid.Empty, a null holder name an empty
                            // string and a null PIN "0000", while InterniCislo may stay null.
                            row.ID_Drzitel = reader["ID_Drzitel"] == DBNull.Value ? Guid.Empty : (Guid)reader["ID_Drzitel"];
                            row.InterniCislo = reader["InterniCislo"] as String;
                            row.Drzitel = reader["Drzitel"] == DBNull.Value ? String.Empty : reader["Drzitel"] as String;
                            row.PIN = reader["PIN"] == DBNull.Value ? "0000" : reader["PIN"] as String;

                            row.PristupS = new bool[pocetS];
                            row.IdModS = new Guid[pocetS];
                            row.PlatnostOdS = new DateTime?[pocetS];
                            row.PlatnostDoS = new DateTime?[pocetS];
                            row.RezimS = new byte?[pocetS];
                            for (int i = 0; i < pocetS; i++)
                            {
                                // Column groups are numbered from 1, so array slot 0 reads the s1_
                                // columns.
                                String sid = "s" + (i + 1).ToString();

                                // The access flag must never be null. The other per-reader columns
                                // are optional: a null mode id gives Guid.Empty, null validity
                                // dates stay null, and a mode value is converted to byte only when
                                // present.
                                row.PristupS[i] = (bool)reader[sid + "_Pristup"];
                                row.IdModS[i] = reader[sid + "_IdMod"] != DBNull.Value ? (Guid)reader[sid + "_IdMod"] : Guid.Empty;
                                row.PlatnostOdS[i] = reader[sid + "_PlatnostOd"] as DateTime?;
                                row.PlatnostDoS[i] = reader[sid + "_PlatnostDo"] as DateTime?;
                                if (reader[sid + "_Rezim"] != DBNull.Value)
                                {
                                    row.RezimS[i] = Convert.ToByte(reader[sid + "_Rezim"]);
                                }
                                else
                                {
                                    row.RezimS[i] = null;
                                }
                            }

                            ids.Add(row);
                        }
                        result.Identifikatory = ids.ToArray();
                        ids = null;

                        // The reader is always moved to the fingerprint result set, but that set
                        // is read only when otisky is set; otherwise Otisky is left unset.
                        reader.NextResult();
                        if (otisky)
                        {
                            List<OtiskRow> rows = new List<OtiskRow>();
                            while (reader.Read())
                            {
                                OtiskRow row = new OtiskRow();
                                row.Id_Drzitel = (Guid)reader["ID_Drzitel"];
                                // Holder id and template must both be non-null, as they are cast
                                // directly.
                                row.Template = (byte[])reader["Template"];

                                rows.Add(row);
                            }

                            result.Otisky = rows.ToArray();
                        }
                    }
                }



                // Runs after the procedure's reader is disposed, reusing the same connection. It
                // loads every time mode of type 0 regardless of the address point.
                using (DbCommand cmd = db.CreateCommandText("select Hodnota, ID_CasovyMod from CasovyMod where Typ=0"))
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    List<CasovaZonaRow> rows = new List<CasovaZonaRow>();
                    while (reader.Read())
                    {
                        CasovaZonaRow row = new CasovaZonaRow();
                        row.CasovaZonaId = (Guid)reader["ID_CasovyMod"];
                        row.Hodnota = reader["Hodnota"] as String;
                        rows.Add(row);
                    }
                    result.CasoveZony = rows.ToArray();
                }
            }
            return result;
        }
        
        /// <summary>
        /// Returns the items of one message in the procedure's order, and an empty array when it
        /// returns no rows.
        /// </summary>
        public HlaseniPolozka[] DejPolozkyHlaseni(Guid hlaseniId)
        {
            List<HlaseniPolozka> list = new List<HlaseniPolozka>();
            BaseDataAccess db = DataAccess;
            using (DbConnection conn = db.Connection)
            {
                conn.Open();
                using(DbCommand cmd = db.CreateCommandText("exec dbo.proc_HlaseniPolozkaSelectListAP @ID_Hlaseni"))
                {
                    db.CreateParameter(cmd, "@ID_Hlaseni", hlaseniId);
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            HlaseniPolozka polozka = new HlaseniPolozka();
                            polozka.Text = reader["Popis"] as String;
                            // Typ and Klavesa must be non-null ints; Popis may be null.
                            polozka.Typ = (int)reader["Typ"];
                            polozka.Klavesa = (int)reader["Klavesa"];
                            list.Add(polozka);
                        }
                    }
                }
            }
            return list.ToArray();
        }

        public String GetNewFirmware(String p)
        {
            // tato metoda uz neni zapotrebi
            return null;
        }

        /// <summary>
        /// Returns at most ten card numbers from the table function, sorted by InterniCislo, and
        /// keeps null numbers as null entries.
        /// </summary>
        public String[] Read10SpecialCardsFromDB(Guid adresovyBodId)
        {
            List<String> lst = new List<string>();
            BaseDataAccess db = DataAccess;
            using (DbConnection connection = db.Connection)
            {
                connection.Open();
                using (DbCommand cmd = db.CreateCommandText("select top 10 InterniCislo from [dbo].[uf_GetSpecialIdentifiers] (@adresovyBodId) order by InterniCislo"))
                {
                    db.CreateParameter(cmd, "@adresovyBodId", adresovyBodId);
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            lst.Add(reader["InterniCislo"] as String);
                        }
                    }
                }
            }
            return lst.ToArray();
        }

        /// <summary>
        /// Lists up to ten calendar entries dated later than exactly one day before the database's
        /// current time, earliest first.
        /// </summary>
        public NestandardniDenInfo[] Dej10NestandardnichDnu(Guid kalendarId)
        {
            List<NestandardniDenInfo> list = new List<NestandardniDenInfo>();
            BaseDataAccess db = DataAccess;
            using (DbConnection conn = db.Connection)
            {
                conn.Open();
                using(DbCommand cmd = db.CreateCommandText("select top 10 Datum, Typ from PristupovyKalendarPolozka where ID_Kalendar = @kalendarId AND Datum > getDate()-1 order by Datum"))
                {
                    db.CreateParameter(cmd, "@kalendarId", kalendarId);
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            NestandardniDenInfo info = new NestandardniDenInfo();
                            // The time of day is dropped so the date can be compared with
                            // DateTime.Now.Date.
                            info.Datum = ((DateTime)reader["datum"]).Date;
                            // Shifted by 7 so special day types sit after the weekday indices 0 to
                            // 6. Stored type 1 becomes 8, which JeMoznoProvestPlnouAktualizaci
                            // then uses as a block index.
                            info.Typ = (Byte)((int)reader["typ"] + 7);
                            list.Add(info);
                        }
                    }
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Dej casove mody, ktere odpovidaji danemu typu. Pokud jsou parametrem Logickou hodnotou, pak jsou to casy dverovych otevirani / tmcl / atd.,
        /// pokud jsou parametrem UpdatingInterval, pak jsou to casy pro planovanou aktualizaci, pokud je ts parametr ausame, tak se vracejí casove mody pro parametry
        /// planovane aktualizace v editaci planu aktualizace. Ocekava a vraci se v UTC
        /// </summary>
        public CasovyModRow[] DejCasoveMody(CasovyModTyp typ)
        {
            // The enum is passed as the parameter value and copied onto each row; Hodnota may be
            // null.
            List<CasovyModRow> list = new List<CasovyModRow>();
            BaseDataAccess db = DataAccess;
            using (DbConnection conn = db.Connection)
            {
                conn.Open();
                using(DbCommand cmd = db.CreateCommandText("select ID_CasovyMod, Hodnota from CasovyMod where Typ=@typ"))
                {
                    db.CreateParameter(cmd, "@typ", typ);
                    using (DbDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            CasovyModRow polozka = new CasovyModRow();
                            polozka.CasovyModId = (Guid)reader["ID_CasovyMod"];
                            polozka.Hodnota = reader["Hodnota"] as String;
                            polozka.Typ = typ;
                            list.Add(polozka);
                        }
                    }
                }
            }
            return list.ToArray();
        }

        public bool JeMoznoProvestPlnouAktualizaci(Guid modAktualizaceId, Guid kalendarId)
        {
            // Local time is used both for the calendar match and for the quarter-hour position.
            DateTime now = DateTime.Now;
            int denkal = -1;//toto udrzi neco jineho nez 0-6 v pripade ze se v kalendari nasel speciální den
            // If more than one entry falls on today, the last one wins.
            foreach (var item in Dej10NestandardnichDnu(kalendarId))
            {
                if (item.Datum.Date == now.Date)
                {
                    denkal = item.Typ;
                }
            }
            
            // The update mode is looked up as a time mode of type 1. A missing mode or an empty
            // value means a full update is always allowed.
            string modString = casovyMod(modAktualizaceId, 1);
            if (String.IsNullOrEmpty(modString))
                return true;

            if (denkal != -1)	// v kalendari byl nalezen specialni den
            {
                // Special days are placed after the seven weekday blocks, each 96 quarter-hours
                // long (24*4); denkal is already shifted by 7. For example, denkal 8 at 14:37 gives
                // 8*96 + 14*4 + 37/15 = 768 + 56 + 2 = 826. A '0' at that position allows the full update.
                int index = (denkal * 24*4 + now.Hour * 4 + now.Minute / 15);
                return modString[index]=='0';
            }
            else
            {
                // Weekdays count from Monday as 0. Wednesday at 09:50 gives 2*96 + 9*4 + 50/15 =
                // 192 + 36 + 3 = 231. A string shorter than the computed position makes the
                // indexer throw IndexOutOfRangeException.
                int index = (denVTydnu(now)*24*4 + now.Hour * 4 + now.Minute / 15);
                return modString[index] == '0';
            }
        }
        /// <summary>
        /// Maps DayOfWeek, which starts with Sunday as 0, to Monday 0 through Sunday 6.
        /// </summary>
        private int denVTydnu(DateTime date)
        {
            if (date.DayOfWeek == DayOfWeek.Sunday)
                return (int)(6);
            return (int)(date.DayOfWeek-1);
        }
        /// <summary>
        /// Returns the value only when both id and type match. No row, or a null value, gives null
        /// through the as cast.
        /// </summary>
        private String casovyMod(Guid casovyModId, int typ)
        {
            BaseDataAccess db = DataAccess;
            using (DbConnection conn = db.Connection)
            {
                conn.Open();
                using(DbCommand cmd = db.CreateCommandText("select Hodnota from CasovyMod where ID_CasovyMod = @casovyModId AND Typ=@typ"))
                {
                    db.CreateParameter(cmd, "@casovyModId", casovyModId);
                    db.CreateParameter(cmd, "@typ", typ);
                    return cmd.ExecuteScalar() as String;
                }
            }
        }
        /// <summary>
        /// The procedure must return a non-null boolean scalar, or the cast throws.
        /// </summary>
        public bool JeTrebaAktualizovat(DateTime casPlneAktualizace)
        {
            BaseDataAccess db = DataAccess;
            using (DbConnection connection = db.Connection)
            {
                connection.Open();
                using(DbCommand cmd = db.CreateCommandText("exec proc_JeTrebaAktualizovat @dCasAkt"))
                {
                    db.CreateParameter(cmd, "@dCasAkt", casPlneAktualizace);
                    return (bool)cmd.ExecuteScalar();
                }
            }
        }
        /// <summary>
        /// Returns null when no row matches. Every column read must be a non-null int.
        /// </summary>
        public ParametrySnimaceOtisku DejParametrSnimaceOtisku(Guid parametrSnimaceOtiskuId)
        {
            List<ParametrySnimaceOtisku> list = new List<ParametrySnimaceOtisku>();
            BaseDataAccess db = DataAccess;
            using (DbConnection conn = db.Connection)
            {
                conn.Open();
                using (DbCommand command = db.CreateCommandText("select * from ParametrSnimaceOtisku where ID_ParametrSnimaceOtisku = @fingerPrintConfigId"))
                {
                    db.CreateParameter(command, "@fingerPrintConfigId", parametrSnimaceOtiskuId);
                    using (DbDataReader reader = command.ExecuteReader())
                    {
                        if (reader.Read())
                        {
                            ParametrySnimaceOtisku row = new ParametrySnimaceOtisku();
                            row.Timeout = (int)reader["Timeout"];
                            row.TemplateSize = (int)reader["TemplateSize"];
                            row.EnrollMode = (int)reader["EnrollMode"];
                            row.SecurityLevel = (int)reader["SecurityLevel"];
                            row.EncryptionMode = (int)reader["EncryptionMode"];
                            row.SensorType = (int)reader["SensorType"];
                            row.BaudRate = (int)reader["BaudRate"];
                            row.ImageFormat = (int)reader["ImageFormat"];
                            row.BaudRate2 = (int)reader["BaudRate2"];
                            row.SendScanSuccess = (int)reader["SendScanSuccess"];
                            row.AsciiPacket = (int)reader["AsciiPacket"];
                            row.RotateImage = (int)reader["RotateImage"];
                            row.Rotation = (int)reader["Rotation"];
                            row.Sensitivity = (int)reader["Sensitivity"];
                            row.ImageQuality = (int)reader["ImageQuality"];
                            row.AutoResponse = (int)reader["AutoResponse"];
                            row.NetworkMode = (int)reader["NetworkMode"];
                            row.FreeScan = (int)reader["FreeScan"];
                            row.ProvisionalEnroll = (int)reader["ProvisionalEnroll"];
                            row.PassWhenEmpty = (int)reader["PassWhenEmpty"];
                            row.ResponseDelay = (int)reader["ResponseDelay"];
                            row.MatchingTimeout = (int)reader["MatchingTimeout"];
                            row.EnrollDisplacement = (int)reader["EnrollDisplacement"];
                            row.LightingCondition = (int)reader["LightingCondition"];
                            row.FreeScanDelay = (int)reader["FreeScanDelay"];
                            row.FastMode = (int)reader["FastMode"];
                            return row;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// A missing row or a null Grafika gives 0.
        /// </summary>
        public int ReadGraphicSetNumberFromDB(Guid reportID)
        {
            BaseDataAccess db = DataAccess;
            using (DbConnection conn = db.Connection)
            {
                conn.Open();
                using(DbCommand cmd = db.CreateCommandText("select Grafika from Hlaseni where ID_Hlaseni = @reportID"))
                {
                    db.CreateParameter(cmd, "@reportID", reportID);
                    object num = cmd.ExecuteScalar();
                    return (num != null && num != DBNull.Value) ? (int)num : 0;
                }
            }
        }
        /// <summary>
        /// True when an address point on any other link has this zone in property 3100 or 4100.
        /// Those are the entry zones of its first and second reader, as mapped by fillSnimac.
        /// </summary>
        public bool ReadIsGlobalAntipassback(Guid linkaId, Guid zoneId)
        {
            BaseDataAccess db = DataAccess;
            using (DbConnection conn = db.Connection)
            {
                conn.Open();
                using(DbCommand cmd = db.CreateCommandText(@"select count(*) 
                    from view_AdresovyBodVlastnost 
                    where ID_AdresovyBod in 
                        (select ID_AdresovyBod from AdresovyBod where ID_KomunikacniLinka <> @linkaId) 
                    and (v3100 = @ZonaId or v4100 = @ZonaId)"))
                {
                    db.CreateParameter(cmd, "@linkaId", linkaId);
                    db.CreateParameter(cmd, "@zonaId", zoneId);
                    return Convert.ToInt32(cmd.ExecuteScalar()) != 0;
                }
            }
        }
        /// <summary>
        /// True only when a zone with this id exists and has Antipassback set to 1.
        /// </summary>
        public bool ReadZoneIsAntipassback(Guid zoneId)
        {
            BaseDataAccess db = DataAccess;
            using (DbConnection conn = db.Connection)
            {
                conn.Open();
                using(DbCommand cmd = db.CreateCommandText("select count(*) from Zona where Antipassback = 1 and ID_Zona = @zoneId"))
                {
                    db.CreateParameter(cmd, "@zoneId", zoneId);
                    return Convert.ToInt32(cmd.ExecuteScalar()) != 0;

                }
            }
        }
        /// <summary>
        /// Inserts each event through one prepared procedure call, changing only the parameter
        /// values per event, and an empty array inserts nothing. An exception from one event ends
        /// the loop, so later events in the array are not sent.
        /// </summary>
        public void SendEvent(Guid adresovyBodId, UdalostInfo[] udalostiInfo)
        {
            BaseDataAccess db = DataAccess;
            using (DbConnection conn = db.Connection)
            {
                conn.Open();
                String sql = @"exec proc_PrijataDataInsert @adresovyBodId, @identifikatorId, @drzitelId, @identifikator, @udalost, @smer, @cas";
                using (DbCommand command = db.CreateCommandText(sql))
                {
                    db.CreateParameter(command, "@adresovyBodId", adresovyBodId);
                    db.CreateParameter(command, "@identifikatorId", null);
                    db.CreateParameter(command, "@drzitelId", null);
                    db.CreateParameter(command, "@identifikator", null);
                    db.CreateParameter(command, "@udalost", null);
                    db.CreateParameter(command, "@cas", null);
                    db.CreateParameter(command, "@smer", null);
                    command.Prepare();
                    foreach (UdalostInfo info in udalostiInfo)
                    {
                        // Identifier and holder ids are always sent as DBNull, and a null card id
                        // is sent as DBNull too.
                        command.Parameters["@identifikatorId"].Value = DBNull.Value;
                        command.Parameters["@drzitelId"].Value = DBNull.Value;
                        command.Parameters["@identifikator"].Value = (object)info.IdKarty ?? DBNull.Value;
                        command.Parameters["@udalost"].Value = info.TypUdalosti;
                        command.Parameters["@cas"].Value = info.CasUdalosti;
                        command.Parameters["@smer"].Value = info.Smer;
                        command.ExecuteNonQuery();
                    }
                }

            }
        }

        /// <summary>
        /// Returns the hex files newer than the current version, as text, ordered oldest first. If
        /// the Firmware folder is missing the list is empty.
        /// </summary>
        public List<FirmwareUpdateInfo> DejUpdatovaciPlan(TypZarizeni typZarizeni, String aktualniVerze)
        {
            List<FirmwareUpdateInfo> infos = new List<FirmwareUpdateInfo>();

            String cesta = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Firmware");
            // The second character of the version is removed and the rest read as hex, e.g. "1.5"
            // becomes "15", that is 0x15 = 21.
            Int32 intAktVer = int.Parse(aktualniVerze.Remove(1, 1), System.Globalization.NumberStyles.HexNumber);

            if (System.IO.Directory.Exists(cesta))
            {
                List<tData> datas = new List<tData>();

                // The prefix comes from dejPrefixSouboru, so device types it rejects throw before
                // any folder is read.
                String fileMask = dejPrefixSouboru(typZarizeni) + "*.hex";
                foreach (string s in System.IO.Directory.GetFiles(cesta, fileMask))
                {
                    String filename = Path.GetFileNameWithoutExtension(s);
                    // The first three characters, the device prefix, are dropped. A following
                    // "ZAV" marks a Zavadec file, otherwise the file is Aplikace, and Verze keeps
                    // the rest of the name.
                    filename = filename.Substring(3);
                    if (filename.StartsWith("ZAV", StringComparison.OrdinalIgnoreCase))
                    {
                        filename = filename.Substring(3);
                        // The next two characters are the hex version, so "KPCZAV1A" gives 0x1A =
                        // 26, and the file is kept only when that is above the current version.
                        int cisloVerze = int.Parse(filename.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                        if (cisloVerze > intAktVer)
                            datas.Add(new tData() { Verze = filename, FullFileName = s, UpdateTyp = UpdateTyp.Zavadec });
                    }
                    else
                    {
                        // Likewise "KPC1C" gives 0x1C = 28 for an Aplikace file. A name with fewer
                        // than two characters left makes Substring throw.
                        Int32 intVer = int.Parse(filename.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                        if (intVer > intAktVer)
                            datas.Add(new tData() { Verze = filename, FullFileName = s, UpdateTyp = UpdateTyp.Aplikace });
                    }
                }

                // After the descending sort, an item is taken only when its type differs from the
                // item before, starting from Zavadec. A run of same-type files therefore yields
                // only its newest, and a leading run of Zavadec files yields none. Aplikace 16,
                // Zavadec 15, Aplikace 14 all give entries, but Aplikace 17 followed by Aplikace
                // 16 gives only 17.
                UpdateTyp? typ = UpdateTyp.Zavadec;
                datas.Sort(tDataCompare);
                foreach (var item in datas)
                {
                    if (item.UpdateTyp != typ)
                    {
                        // The whole file is read as text only for the chosen items.
                        infos.Add(new FirmwareUpdateInfo() { UpdateTyp = item.UpdateTyp, UpdateHexa = System.IO.File.ReadAllText(item.FullFileName), Verze = item.Verze });
                    }
                    typ = item.UpdateTyp;
                }
            }

            // Turns the newest-first order into oldest-first.
            infos.Reverse();

            return infos;
        }
        
        /// <summary>
        /// Maps a device type to its three-letter file-name prefix; the types listed first and any
        /// unknown value throw NotSupportedException.
        /// </summary>
        private String dejPrefixSouboru(TypZarizeni typZarizeni)
        {
            switch (typZarizeni)
            {
                case TypZarizeni.Neurceno:
                case TypZarizeni.Nedostupna:
                case TypZarizeni.Konfigurace:
                case TypZarizeni.Aperio:
                case TypZarizeni.AperioST3:
                case TypZarizeni.AperioST3v3:
                case TypZarizeni.AperioLCK:
                case TypZarizeni.S2000ISGW:
                    throw new NotSupportedException();
                case TypZarizeni.KPC:
                case TypZarizeni.KPCB:
                    return "KPC";
                case TypZarizeni.KMC:
                case TypZarizeni.KMCB:
                    return "KMC";
                case TypZarizeni.KMEB:
                case TypZarizeni.KMED:
                    return "KME";
                case TypZarizeni.SSN33:
                    return "TSL";
                case TypZarizeni.KSL:
                    return "KSL";
                default:
                    throw new NotSupportedException();
            }
        }
        private int tDataCompare(tData a, tData b)
        {
            // Arguments are swapped to sort Verze in descending order, as case-insensitive
            // strings, so versions compare by their hex digits character by character. Equal
            // versions are then ordered by UpdateTyp ascending.
            int result = String.Compare(b.Verze, a.Verze, StringComparison.OrdinalIgnoreCase);
            if (result == 0)
                result = a.UpdateTyp.CompareTo(b.UpdateTyp);
            return result;
        }
        /// <summary>
        /// Holds one candidate file between the folder scan and the selection in DejUpdatovaciPlan.
        /// </summary>
        class tData
        {
            public UpdateTyp UpdateTyp;
            public String Verze;
            public String FullFileName;
            public override string ToString()
            {
                // Shows version and type together, e.g. "1A Zavadec".
                return Verze + " " + UpdateTyp;
            }
        }
        #endregion
    }
}
