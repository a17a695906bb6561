/*
 * Reads and writes the local SQL Server Compact database named by TempDBConnectionString. It holds
 * per-address-point copies of identifiers, fingerprints, time zones, queued commands, events,
 * timestamps and log lines, plus a serialized hardware structure and the calendar and time-mode
 * tables. Each query runs on a connection opened for that call and closed before it returns,
 * except in the iterator methods, whose connection stays open while the caller enumerates.
 * PlnaSynchronizacePovoleni replaces a point's identifiers, fingerprints and time zones in one
 * transaction and stamps Casy; the single-record methods then insert, update or delete individual
 * rows. The sensor count passed in or taken from a row must match the s{n}_ columns in
 * Identifikatory, because readers and writers build those column names from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlServerCe;
using BRILAVIO.BriroVio.Server.CommServer.Api;
using System.Runtime.Serialization.Formatters.Binary;
using System.Data;
using System.IO;
using System.Collections;
using BRILAVIO.BriroVio.Server.CommServer.Kernel.Struktury;

namespace BRILAVIO.BriroVio.Server.CommServer.Kernel.Database
{
    /// <summary>
    /// Holds no fields, so calls share nothing in memory; all state lives in the database tables
    /// and each method works independently on its own connection.
    /// </summary>
    static class TempDBWorker
    {
        #region ulozeni hardwarove struktury

        /// <summary>
        /// Serializes the whole SpravceZarizeniInfo graph with BinaryFormatter and stores the bytes
        /// in the struktura column of System; NactiStrukturuHardware reverses this.
        /// </summary>
        public static void UlozStrukturuHardware( SpravceZarizeniInfo info )
        {
            if( info == null )
                throw new ArgumentNullException( "info" );

            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream ms = new MemoryStream();

            bf.Serialize( ms, info );

            using( SqlCeConnection conn = new SqlCeConnection( Properties.Settings.Default.TempDBConnectionString ) )
            {
                conn.Open();

                // The update has no where clause, so it overwrites struktura in every row of
                // System; if System has no rows, nothing is stored and no error is raised.
                using( SqlCeCommand command = new SqlCeCommand( "update System set struktura = @Struktura", conn ) )
                {
                    command.Parameters.AddWithValue( "@Struktura", ms.ToArray() );

                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns null when System has no rows, when struktura is DBNull, or when the stored bytes
        /// deserialize to some other type.
        /// </summary>
        public static SpravceZarizeniInfo NactiStrukturuHardware()
        {
            using( SqlCeConnection conn = new SqlCeConnection( Properties.Settings.Default.TempDBConnectionString ) )
            {
                conn.Open();

                using( SqlCeCommand command = new SqlCeCommand( "select struktura from System", conn ) )
                {
                    // ExecuteScalar reads only the first column of the first row, and the as-cast
                    // turns DBNull or a missing row into null instead of throwing.
                    byte[] b = command.ExecuteScalar() as byte[];

                    if( b != null )
                    {
                        MemoryStream ms = new MemoryStream( b );
                        BinaryFormatter bf = new BinaryFormatter();
                        // The as-cast yields null rather than an exception if the deserialized
                        // object is not a SpravceZarizeniInfo; a malformed byte array still throws
                        // from Deserialize.
                        return bf.Deserialize( ms ) as SpravceZarizeniInfo;
                    }

                    return null;
                }
            }
        }

        #endregion ulozeni hardwarove struktury

        #region synchronizace

        /// <summary>
        /// Replaces all Identifikatory, Otisky and CasoveZony rows of one address point with
        /// centralDBData and records its CasVygenerovani in Casy. Every statement runs in one
        /// transaction, so any failure rolls the point back to its previous contents.
        /// centralDBData.Identifikatory must not be null; Otisky may be null.
        /// </summary>
        public static void PlnaSynchronizacePovoleni(GetIdentifiersResult centralDBData, Guid adresovyBodId)
        {
            using (SqlCeConnection conn = new SqlCeConnection(Properties.Settings.Default.TempDBConnectionString))
            {
                conn.Open();

                using (SqlCeTransaction transact = conn.BeginTransaction())
                {
                    try
                    {
                        // vlozeni identifikatoru

                        // pocet snimacu
                        int pocetSnimacu = centralDBData.PocetSnimacu;

                        // vymazani identifikatoru daneho AdresovehoBodu

                        using( SqlCeCommand deleteCommand = new SqlCeCommand( "delete from Identifikatory where adresovyBodId = @adresovyBodId", conn, transact ) )
                        {
                            // Deleting first lets the insert loop add every incoming row without
                            // checking for existing ones; only rows of this adresovyBodId are
                            // touched, other points keep theirs.
                            deleteCommand.Parameters.AddWithValue( "@adresovyBodId", adresovyBodId );
                            deleteCommand.ExecuteNonQuery();
                        }

                        // The column list depends on pocetSnimacu, so the same count drives the
                        // query text, the declared parameters and the per-row array indexing
                        // below; all three must agree.
                        String queryString = buildInsertIdentifikatoryQuery(pocetSnimacu);

                        // vlozeni identifikatoru

                        using (SqlCeCommand insertCommand = new SqlCeCommand(queryString, conn, transact))
                        {
                            // Parameters are declared with explicit types and sizes, and names
                            // without the @ prefix, before Prepare so the prepared plan is reused
                            // for every row; the names mirror those buildInsertIdentifikatoryQuery
                            // emits.
                            insertCommand.Parameters.Add(new SqlCeParameter("AdresovyBodId", SqlDbType.UniqueIdentifier));
                            insertCommand.Parameters.Add(new SqlCeParameter("ID_Drzitel", SqlDbType.UniqueIdentifier));
                            insertCommand.Parameters.Add(new SqlCeParameter("InterniCislo", SqlDbType.NVarChar, 13));
                            insertCommand.Parameters.Add(new SqlCeParameter("Drzitel", SqlDbType.NVarChar, 100 + 100 + 1)); // Prijmeni Jmeno a mezera
                            insertCommand.Parameters.Add(new SqlCeParameter("PIN", SqlDbType.NVarChar, 4));


                            // pravo vyuziti snimace, casova zona mode
                            for (int i = 1; i <= pocetSnimacu; i++)
                            {
                                // Five parameters per sensor; for example, pocetSnimacu = 2 adds
                                // s1_Pristup through s1_Rezim and s2_Pristup through s2_Rezim,
                                // giving 5 + 10 = 15 parameters in all.
                                insertCommand.Parameters.Add(new SqlCeParameter("s" + i + "_Pristup", SqlDbType.Bit));
                                insertCommand.Parameters.Add(new SqlCeParameter("s" + i + "_IdMod", SqlDbType.UniqueIdentifier));
                                insertCommand.Parameters.Add(new SqlCeParameter("s" + i + "_PlatnostOd", SqlDbType.DateTime));
                                insertCommand.Parameters.Add(new SqlCeParameter("s" + i + "_PlatnostDo", SqlDbType.DateTime));
                                insertCommand.Parameters.Add(new SqlCeParameter("s" + i + "_Rezim", SqlDbType.Int));
                            }

                            // AdresovyBodId is the same for every row, so it is set once after
                            // Prepare and only the per-row values change inside the loop.
                            insertCommand.Prepare();
                            insertCommand.Parameters["AdresovyBodId"].Value = adresovyBodId;

                            // One insert per incoming identifier; each row's PristupS, IdModS,
                            // PlatnostOdS, PlatnostDoS and RezimS arrays must have at least
                            // pocetSnimacu entries or the indexing throws and the transaction
                            // rolls back.
                            foreach (IdentifikatorRow row in centralDBData.Identifikatory)
                            {
                                insertCommand.Parameters["ID_Drzitel"].Value = row.ID_Drzitel;
                                insertCommand.Parameters["InterniCislo"].Value = row.InterniCislo;
                                insertCommand.Parameters["Drzitel"].Value = row.Drzitel;
                                insertCommand.Parameters["PIN"].Value = row.PIN;

                                for (int i = 1; i <= pocetSnimacu; i++)
                                {
                                    // Sensor numbers in column names start at 1 while array
                                    // indexes start at 0, hence i - 1.
                                    insertCommand.Parameters["s" + i + "_Pristup"].Value = row.PristupS[i - 1];
                                    // Guid.Empty is written as NULL; dejIdentifiktorZReaderu turns
                                    // NULL back into Guid.Empty, so the round trip keeps the
                                    // value.
                                    insertCommand.Parameters["s" + i + "_IdMod"].Value = row.IdModS[i - 1] != Guid.Empty ? (object)row.IdModS[i - 1] : DBNull.Value;
                                    insertCommand.Parameters["s" + i + "_PlatnostOd"].Value = row.PlatnostOdS[i - 1].HasValue ? (object)row.PlatnostOdS[i - 1] : DBNull.Value;
                                    insertCommand.Parameters["s" + i + "_PlatnostDo"].Value = row.PlatnostDoS[i - 1].HasValue ? (object)row.PlatnostDoS[i - 1] : DBNull.Value;
                                    insertCommand.Parameters["s" + i + "_Rezim"].Value = row.RezimS[i - 1].HasValue ? (object)row.RezimS[i - 1] : DBNull.Value;
                                }

                                // The prepared command keeps the parameter values from the
                                // previous row, so every per-row parameter is reassigned above
                                // before each execution.
                                insertCommand.ExecuteNonQuery();
                            }
                        }

                        // vymazani otisku daneho adresoveho bodu
                        using (SqlCeCommand command = new SqlCeCommand("delete from Otisky where adresovyBodId = @adresovyBodId", conn, transact))
                        {
                            // Fingerprints are deleted even when centralDBData.Otisky is null, so
                            // a null list leaves the point with no fingerprints at all.
                            command.Parameters.AddWithValue("@adresovyBodId", adresovyBodId);
                            command.ExecuteNonQuery();
                        }

                        //vlozeni otisku
                        if (centralDBData.Otisky != null)
                        {
                            using (SqlCeCommand cmd = new SqlCeCommand("Insert into Otisky (AdresovyBodId, ID_Drzitel, CisloOtisku, Template) values (@AdresovyBodId, @ID_Drzitel, @CisloOtisku, @Template)", conn, transact))
                            {
                                cmd.Parameters.Add(new SqlCeParameter("AdresovyBodId", SqlDbType.UniqueIdentifier));
                                cmd.Parameters.Add(new SqlCeParameter("ID_Drzitel", SqlDbType.UniqueIdentifier));
                                cmd.Parameters.Add(new SqlCeParameter("CisloOtisku", SqlDbType.Int));
                                cmd.Parameters.Add(new SqlCeParameter("Template", SqlDbType.Binary, 382));

                                // ve velkoklavacovych centralach ma 1 identifikator jen jeden otisk
                                // proto s kazdym ID_Drzitel, ke kteremu je otisk vlozen, zvysime cislo otisku 

                                cmd.Prepare();
                                cmd.Parameters["AdresovyBodId"].Value = adresovyBodId;

                                // The counter rises each time Id_Drzitel differs from the previous
                                // row, not once per distinct holder: rows for holders A, A, B, A
                                // get numbers 1, 1, 2, 3. Input grouped by holder therefore gives
                                // one number per holder.
                                int cisloOtisku = 0;
                                Guid posldni_ID_Drzitel = Guid.Empty;

                                foreach (OtiskRow row in centralDBData.Otisky)
                                {
                                    // Starting from Guid.Empty means a first row whose Id_Drzitel
                                    // is Guid.Empty does not advance the counter and is stored
                                    // with CisloOtisku 0.
                                    if (posldni_ID_Drzitel != row.Id_Drzitel)
                                    {
                                        cisloOtisku++;
                                        posldni_ID_Drzitel = row.Id_Drzitel;
                                    }

                                    cmd.Parameters["ID_Drzitel"].Value = row.Id_Drzitel;
                                    cmd.Parameters["CisloOtisku"].Value = cisloOtisku;
                                    cmd.Parameters["Template"].Value = row.Template;

                                    cmd.ExecuteNonQuery();
                                }
                            }
                        }

                        // odstraneni starych casovych zon ze srovnavaci tabulky
                        using (SqlCeCommand cmd = new SqlCeCommand("delete from CasoveZony where adresovyBodId = @adresovyBodId", conn, transact))
                        {
                            // Time zones are rebuilt from scratch for the point, in the same
                            // transaction, so their numbers always correspond to the identifiers
                            // just inserted.
                            cmd.Parameters.AddWithValue("@adresovyBodId", adresovyBodId);
                            cmd.ExecuteNonQuery();
                        }

                        // vlozeni casovych zon dostupnych danemu adresovemu bodu (tzn. tech, ktere jsou pouzity v identifikatorech)

                        using (SqlCeCommand cmd = new SqlCeCommand("Insert into CasoveZony (AdresovyBodId, ZonaId, CisloZony, Hodnota) values (@AdresovyBodId, @ZonaId, @CisloZony, @Hodnota)", conn, transact))
                        {
                            cmd.Parameters.Add(new SqlCeParameter("AdresovyBodId", SqlDbType.UniqueIdentifier));
                            cmd.Parameters.Add(new SqlCeParameter("ZonaId", SqlDbType.UniqueIdentifier));
                            cmd.Parameters.Add(new SqlCeParameter("CisloZony", SqlDbType.TinyInt));
                            cmd.Parameters.Add(new SqlCeParameter("Hodnota", SqlDbType.NVarChar, 1056));

                            cmd.Prepare();
                            cmd.Parameters["AdresovyBodId"].Value = adresovyBodId;

                            // Zone numbers start at 1 and are handed out in order of first
                            // appearance while scanning identifiers row by row and sensor by
                            // sensor; pouziteZony remembers which zone ids already have a number.
                            byte cisloZony = 1;
                            Dictionary<Guid, byte> pouziteZony = new Dictionary<Guid, byte>();

                            // v centralDBData.Identifikatory jsou jen ty zony, ktere se pouzivaji

                            foreach (IdentifikatorRow row in centralDBData.Identifikatory)
                            {
                                for (int i = 1; i <= pocetSnimacu; i++)
                                {
                                    // For example, if the first identifier uses zone X on sensor 1
                                    // and zone Y on sensor 2, and the second uses Y and Z, then X
                                    // gets 1, Y gets 2 and Z gets 3.
                                    Guid zonaId = row.IdModS[i - 1];

                                    if (zonaId != Guid.Empty) // prazdne je bez omezeni
                                    {
                                        // Only the first occurrence of a zone id is inserted, so
                                        // each zone appears once per address point however many
                                        // identifiers use it.
                                        if (!pouziteZony.ContainsKey(zonaId))
                                        {
                                            pouziteZony.Add(zonaId, cisloZony);

                                            cmd.Parameters["ZonaId"].Value = zonaId;
                                            cmd.Parameters["CisloZony"].Value = cisloZony;
                                            // Single throws when centralDBData.CasoveZony holds no
                                            // zone, or more than one, with this id; the exception
                                            // lands in the catch below and rolls back the whole
                                            // synchronization.
                                            cmd.Parameters["Hodnota"].Value = centralDBData.CasoveZony.Where(z => z.CasovaZonaId == zonaId).Single().Hodnota;
                                            cmd.ExecuteNonQuery();

                                            // cisloZony is a byte, so in the default unchecked
                                            // context the increment after 255 wraps to 0, and a
                                            // 257th distinct zone would be numbered 0.
                                            cisloZony++;
                                        }
                                    }
                                }
                            }
                        }
                        // The timestamp is written with the same connection and transaction, so
                        // Casy changes only if the data changes commit too.
                        zapisCasPosledniAktualizace( centralDBData.CasVygenerovani, adresovyBodId, conn, transact );
                        transact.Commit();
                    }
                    catch (Exception ex)
                    {
                        // Rollback undoes every delete and insert made above; the original
                        // exception is kept as InnerException of the rethrown one.
                        transact.Rollback();
                        throw new Exception( "Chyba při plné aktualizaci tempDB", ex );
                    }
                }
            }
        }

        /// <summary>
        /// Upserts CasSynchronizace for the point: counts its Casy rows, then reuses the same
        /// command with insert text when there are none and update text otherwise. trans may be
        /// null, as ZapisCasPosledniAktualizace passes.
        /// </summary>
        private static void zapisCasPosledniAktualizace( DateTime cas, Guid adresovyBodId, SqlCeConnection conn, SqlCeTransaction trans )
        {
            using( SqlCeCommand command = new SqlCeCommand( "select count(*) from Casy where AdresovyBodId = @AdresovyBodId", conn, trans ) )
            {
                // This parameter stays on the command when CommandText is replaced, so both the
                // insert and the update use it.
                command.Parameters.AddWithValue( "@adresovyBodId", adresovyBodId );

                // count(*) comes back as a boxed int, so the direct cast works; a point with no
                // row takes the insert branch.
                if( (int) command.ExecuteScalar() == 0 )
                {
                    command.CommandText = "insert into Casy (AdresovyBodId, CasSynchronizace) values (@AdresovyBodId, @Cas)";
                }
                else
                {
                    command.CommandText = "update Casy set CasSynchronizace = @Cas where AdresovyBodId = @AdresovyBodId";
                }

                // @Cas is added only after the text is chosen, since the count query has no such
                // placeholder.
                command.Parameters.AddWithValue( "@Cas", cas );
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Builds the Identifikatory insert with five columns per sensor, matching the parameter
        /// names added in PlnaSynchronizacePovoleni and parametryZRow. With pocetSnimacu = 1 the
        /// result lists AdresovyBodId, ID_Drzitel, InterniCislo, Drzitel, PIN, s1_Pristup,
        /// s1_IdMod, s1_PlatnostOd, s1_PlatnostDo and s1_Rezim, with the same names prefixed by @
        /// as values.
        /// </summary>
        private static String buildInsertIdentifikatoryQuery(int pocetSnimacu)
        {
            StringBuilder buffer = new StringBuilder("insert into Identifikatory (AdresovyBodId, ID_Drzitel, InterniCislo, Drzitel, PIN, ");

            for (int i = 1; i <= pocetSnimacu; i++)
            {
                buffer.Append("s" + i + "_Pristup,");
                buffer.Append("s" + i + "_IdMod,");
                buffer.Append("s" + i + "_PlatnostOd,");
                buffer.Append("s" + i + "_PlatnostDo,");
                buffer.Append("s" + i + "_Rezim,");

            }

            // smazani posledniho znaku carka ','
            buffer.Remove(buffer.Length - 1, 1);
            // With at least one sensor the removed character is the comma after the last _Rezim
            // column, so the column list closes cleanly before values.
            buffer.Append(")values(@AdresovyBodId, @ID_Drzitel, @InterniCislo, @Drzitel, @PIN, ");

            for (int i = 1; i <= pocetSnimacu; i++)
            {
                buffer.Append("@s" + i + "_Pristup,");
                buffer.Append("@s" + i + "_IdMod,");
                buffer.Append("@s" + i + "_PlatnostOd,");
                buffer.Append("@s" + i + "_PlatnostDo,");
                buffer.Append("@s" + i + "_Rezim,");
            }
            // Same trimming for the values list, whose entries are in the same order as the column
            // list so each @ name lines up with its column.
            buffer.Remove(buffer.Length - 1, 1); // smazani posledniho znaku carka ','
            buffer.Append(")");

            return buffer.ToString();
        }

        /// <summary>
        /// Builds the update used by AktualizujIdentifikator; rows are located by AdresovyBodId
        /// together with InterniCislo, so InterniCislo itself is never changed by it.
        /// </summary>
        private static String buildUpdateIdentifikatoryQuery(int pocetSnimacu)
        {
            StringBuilder buffer = new StringBuilder("update Identifikatory set ID_Drzitel = @ID_Drzitel, Drzitel = @Drzitel, PIN = @PIN, ");

            for (int i = 1; i <= pocetSnimacu; i++)
            {
                buffer.Append("s" + i + "_Pristup = @s" + i + "_Pristup,");
                buffer.Append("s" + i + "_IdMod = @s" + i + "_IdMod,");
                buffer.Append("s" + i + "_PlatnostOd = @s" + i + "_PlatnostOd,");
                buffer.Append("s" + i + "_PlatnostDo = @s" + i + "_PlatnostDo,");
                buffer.Append("s" + i + "_Rezim = @s" + i + "_Rezim,");
            }

            // smazani posledniho znaku carka ','
            buffer.Remove(buffer.Length - 1, 1);

            buffer.Append(" where AdresovyBodId = @AdresovyBodId and InterniCislo = @InterniCislo");

            return buffer.ToString();
        }
        #endregion synchronizace

        #region identifikatory

        /// <summary>
        /// Counts the point's Identifikatory rows; a result that is not an int gives 0.
        /// </summary>
        public static int DejPocetIdentifikatoru( Guid adresovyBodId )
        {
            using( SqlCeConnection conn = new SqlCeConnection( Properties.Settings.Default.TempDBConnectionString ) )
            {
                conn.Open();

                using( SqlCeCommand command = new SqlCeCommand( "select count(*) from Identifikatory where adresovyBodId = @adresovyBodId", conn ) )
                {
                    command.Parameters.AddWithValue( "@adresovyBodId", adresovyBodId );
                    object result = command.ExecuteScalar();

                    // count(*) normally returns an int, so the 0 branch covers only an unexpected
                    // scalar type or null.
                    return result is int? (int)result : 0;
                }
            }
        }

        /// <summary>
        /// Conditional cards come among the identifiers of the address point (the server adds
        /// them when the point uses them); no separate mark is kept here, so they are counted
        /// with the identifiers.
        /// </summary>
        public static int DejPocetPodminenychKaret( Guid adresovyBodId )
        {
            return DejPocetIdentifikatoru( adresovyBodId );
        }

        /// <summary>
        /// Looks up one identifier by point and InterniCislo and maps it with the given sensor
        /// count; returns null when no row matches.
        /// </summary>
        internal static IdentifikatorRow DejIdentifikator( Guid adresovyBodId, string interniCislo, int pocetSnimacu )
        {
            using( SqlCeConnection conn = new SqlCeConnection( Properties.Settings.Default.TempDBConnectionString ) )
            {
                conn.Open();

                using( SqlCeCommand command = new SqlCeCommand( "select * from Identifikatory where adresovyBodId = @adresovyBodId and InterniCislo = @interniCislo", conn ) )
                {
                    command.Parameters.AddWithValue( "@adresovyBodId", adresovyBodId );
                    command.Parameters.AddWithValue( "@interniCislo", interniCislo );

                    using( SqlCeDataReader reader = command.ExecuteReader() )
                    {
                        while( reader.Read() )
                        {
                            // The method returns inside the loop, so only the first matching row
                            // is mapped even if several share the same InterniCislo.
                            return dejIdentifiktorZReaderu( pocetSnimacu, reader );
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// An iterator: nothing runs until the caller enumerates, and the connection and reader
        /// stay open until enumeration ends or the enumerator is disposed. Rows come out ordered by
        /// InterniCislo.
        /// </summary>
        internal static IEnumerable<IdentifikatorRow> DejIdentifikatory( Guid adresovyBodId, int pocetSnimacu )
        {
            using( SqlCeConnection conn = new SqlCeConnection( Properties.Settings.Default.TempDBConnectionString ) )
            {
                conn.Open();

                using( SqlCeCommand command = new SqlCeCommand( "select * from Identifikatory where adresovyBodId = @adresovyBodId order by InterniCislo", conn ) )
                {
                    command.Parameters.AddWithValue( "@adresovyBodId", adresovyBodId );

                    using( SqlCeDataReader reader = command.ExecuteReader() )
                    {
                        while( reader.Read() )
                        {
                            yield return dejIdentifiktorZReaderu( pocetSnimacu, reader );
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps the reader's current row to an IdentifikatorRow, sizing every per-sensor array to
        /// pocetSnimacu. Asking for more sensors than the table has s{n}_ columns makes the column
        /// lookup throw.
        /// </summary>
        private static IdentifikatorRow dejIdentifiktorZReaderu( int pocetSnimacu, SqlCeDataReader reader )
        {
            IdentifikatorRow result = new IdentifikatorRow();

            // A direct cast, so a NULL ID_Drzitel throws here; the text columns use as and become
            // null instead.
            result.ID_Drzitel = (Guid)reader["ID_Drzitel"];
            result.InterniCislo = reader["InterniCislo"] as String;
            result.Drzitel = reader["Drzitel"] as String;
            result.PIN = reader["PIN"] as String;

            result.PristupS = new Boolean[pocetSnimacu];
            result.IdModS = new Guid[pocetSnimacu];
            result.PlatnostOdS = new DateTime?[pocetSnimacu];
            result.PlatnostDoS = new DateTime?[pocetSnimacu];
            result.RezimS = new Byte?[pocetSnimacu];

            for( int i = 0; i < pocetSnimacu; i++ )
            {
                String sloupec = "s" + (i + 1).ToString();
                // s{n}_Pristup is cast directly, so it must be non-NULL; the insert always writes
                // a bool there.
                result.PristupS[i] = (Boolean)reader[sloupec + "_Pristup"];
                // NULL becomes Guid.Empty, the same marker the writers turn into NULL.
                result.IdModS[i] = reader[sloupec + "_IdMod"] != DBNull.Value ? (Guid)reader[sloupec + "_IdMod"] : Guid.Empty;
                // The as-cast gives null for DBNull, keeping the validity bounds optional.
                result.PlatnostOdS[i] = reader[sloupec + "_PlatnostOd"] as DateTime?;
                result.PlatnostDoS[i] = reader[sloupec + "_PlatnostDo"] as DateTime?;

                if( reader[sloupec + "_Rezim"] != DBNull.Value )
                {
                    // Convert.ToByte accepts the stored int but throws OverflowException if it is
                    // outside 0 to 255.
                    result.RezimS[i] = Convert.ToByte(reader[sloupec + "_Rezim"]);
                }
                else
                {
                    result.RezimS[i] = null;
                }
            }

            return result;
        }

        #endregion identifikatory

        #region otisky

        /// <summary>
        /// Returns the CisloOtisku of the holder's first fingerprint row at the point, or 0 when
        /// the holder has none; VlozOtisk treats 0 as asking for a new number.
        /// </summary>
        internal static int DejCisloOtiskuProDrzitele( Guid ID_Drzitel, Guid adresovyBodId )
        {
            using( SqlCeConnection conn = new SqlCeConnection( Properties.Settings.Default.TempDBConnectionString ) )
            {
                conn.Open();

                using( SqlCeCommand command = new SqlCeCommand( "select CisloOtisku from Otisky where ID_Drzitel = @ID_Drzitel and adresovyBodId = @adresovyBodId", conn ) )
                {
                    command.Parameters.AddWithValue( "@adresovyBodId", adresovyBodId );
                    command.Parameters.AddWithValue( "@ID_Drzitel", ID_Drzitel );
                    // ExecuteScalar yields null when no row matches, which the is-check turns into
                    // 0.
                    object result = command.ExecuteScalar();

                    return result is int? (int)result : 0;
                }
            }
        }

        /// <summary>
        /// An iterator listing which fingerprint number each identifier's InterniCislo maps to,
        /// through the shared ID_Drzitel within the same point; the connection stays open during
        /// enumeration.
        /// </summary>
        internal static IEnumerable<IdKartyCisloOtiskuRow> DejVazbyKaretNaOtisky(Guid adresovyBodId)
        {
            using( SqlCeConnection conn = new SqlCeConnection( Properties.Settings.Default.TempDBConnectionString ) )
            {
                conn.Open();

                // Grouping by both columns removes duplicates, so a holder with several
                // fingerprint rows of one number yields one pair per identifier.
                using( SqlCeCommand command = new SqlCeCommand( "select i.InterniCislo, o.CisloOtisku from Identifikatory i join Otisky o on i.ID_Drzitel = o.ID_Drzitel and i.adresovyBodId = o.adresovyBodId where i.adresovyBodId = @adresovyBodId group by i.InterniCislo, o.CisloOtisku", conn ) )
                {
                    command.Parameters.AddWithValue( "@adresovyBodId", adresovyBodId );

                    using( SqlCeDataReader reader = command.ExecuteReader() )
                    {
                        while( reader.Read() )
                        {
                            IdKartyCisloOtiskuRow row = new IdKartyCisloOtiskuRow();

                            row.IdKarty = IDKarty.Parse( reader["InterniCislo"] as String );
                            // CisloOtisku is cast directly, so the column must hold a non-NULL
                            // int.
                            row.CisloOtisku = (int)reader["CisloOtisku"];

                            yield return row;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An iterator over every fingerprint row of the point, in whatever order the database
        /// returns; the connection stays open while enumerating.
        /// </summary>
        internal static IEnumerable<OtiskRow> DejOtisky( Guid adresovyBodId )
        {
            using (SqlCeConnection conn = new SqlCeConnection(Properties.Settings.Default.TempDBConnectionString))
            {
                conn.Open();

                using (SqlCeCommand command = new SqlCeCommand("select * from Otisky where adresovyBodId = @adresovyBodId", conn ))
                {
                    command.Parameters.AddWithValue("@adresovyBodId", adresovyBodId);

                    using (SqlCeDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            OtiskRow row = new OtiskRow();

                            // Direct casts throw when ID_Drzitel or Template is NULL, so each
                            // stored fingerprint must carry both.
                            row.Id_Drzitel = (Guid)reader["ID_Drzitel"];
                            row.CisloOtisku = (Int32)reader["CisloOtisku"];
                            row.Template = (Byte[])reader["Template"];

                            yield return row;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Like DejOtisky but limited to one holder; an iterator, so the query runs only on
        /// enumeration.
        /// </summary>
        internal static IEnumerable<OtiskRow> DejOtiskyDrzitele( Guid id_Drzitel, Guid adresovyBodId )
        {
            using (SqlCeConnection conn = new SqlCeConnection(Properties.Settings.Default.TempDBConnectionString))
            {
                conn.Open();

                using (SqlCeCommand command = new SqlCeCommand("select * from Otisky where ID_Drzitel = @ID_Drzitel and adresovyBodId = @adresovyBodId", conn))
                {
                    command.Parameters.AddWithValue("@ID_Drzitel", id_Drzitel);
                    command.Parameters.AddWithValue("@adresovyBodId", adresovyBodId);

                    using (SqlCeDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            OtiskRow row = new OtiskRow();

                            // Takes the holder id from the argument, since the where clause
                            // already pins it.
                            row.Id_Drzitel = id_Drzitel;
                            row.CisloOtisku = (Int32)reader["CisloOtisku"];
                            row.Template = (Byte[])reader["Template"];

                            yield return row;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Inserts one fingerprint for the point. cisloOtisku is in and out: 0 means pick a new
        /// number, which is written back so the caller can reuse it for the holder's further
        /// fingerprints. For example, with a current maximum of 4 at the point, the call stores 5
        /// and leaves cisloOtisku at 5.
        /// </summary>
        public static void VlozOtisk( OtiskRow row, Guid adresovyBodId, ref int cisloOtisku )
        {

            using( SqlCeConnection conn = new SqlCeConnection( Properties.Settings.Default.TempDBConnectionString ) )
            {

                conn.Open();

                using( SqlCeTransaction trans = conn.BeginTransaction() )
                {
                    // The max lookup and the insert share one transaction, so the chosen number
                    // and the new row commit together.
                    if( cisloOtisku == 0 )
                    {
                        using( SqlCeCommand command = new SqlCeCommand( "select max(CisloOtisku) from Otisky where AdresovyBodId = @AdresovyBodId", conn, trans ) )
                        {
                            command.Parameters.AddWithValue( "@adresovyBodId", adresovyBodId );

                            object result = command.ExecuteScalar();
                            // max over no rows returns DBNull, which fails the is int test and
                            // starts numbering at 1.
                            cisloOtisku = result is int ? ( (int)result ) + 1 : 1;
                        }
                    }

                    using( SqlCeCommand command = new SqlCeCommand( "Insert into Otisky (AdresovyBodId, ID_Drzitel, CisloOtisku, Template) values (@AdresovyBodId, @ID_Drzitel, @CisloOtisku, @Template)", conn, trans ) )
                    {
                        command.Parameters.AddWithValue( "@adresovyBodId", adresovyBodId );
                        command.Parameters.AddWithValue( "@ID_Drzitel", row.Id_Drzitel );
                        command.Parameters.AddWithValue( "@CisloOtisku", cisloOtisku );
                        // Template is declared as binary of fixed size rather than through
                        // AddWithValue, matching the declaration used during full synchronization.
                        command.Parameters.Add( new SqlCeParameter( "Template", SqlDbType.Binary, 382 ) );

                        command.Parameters["Template"].Value = row.Template;

                        command.ExecuteNonQuery();
                    }

                    // If an exception skips Commit, disposing the transaction leaves nothing
                    // committed.
                    trans.Commit();
                }
            }
        }

        #endregion otisky

        #region casove zony

        /// <summary>
        /// Maps each zone id of the point to its number, as assigned by PlnaSynchronizacePovoleni
        /// or PridejCasovouZonu.
        /// </summary>
        internal static Dictionary<Guid, byte> DejCasoveZony( Guid adresovyBodId )
        {
            Dictionary<Guid, byte> result = new Dictionary<Guid, byte>();

            using( SqlCeConnection conn = new SqlCeConnection( Properties.Settings.Default.TempDBConnectionString ) )
            {
                conn.Open();

                using( SqlCeCommand command = new SqlCeCommand( "select * from CasoveZony where adresovyBodId = @adresovyBodId", conn ) )
                {
                    command.Parameters.AddWithValue( "@adresovyBodId", adresovyBodId );

                    using( SqlCeDataReader reader = command.ExecuteReader() )
                    {
                        while( reader.Read() )
                        {
                            // The unboxing cast needs the column to come back as a byte, which a
                            // tinyint column gives; any other type throws.
                            byte cisloZony = (byte)reader["CisloZony"];
                            Guid zonaId = (Guid)reader["ZonaId"];
                            // Dictionary.Add throws ArgumentException if the point has two rows
                            // with the same ZonaId.
                            result.Add( zonaId, cisloZony );
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Same rows as DejCasoveZony but maps each zone id to its Hodnota text; a NULL Hodnota
        /// becomes null, and duplicate zone ids throw.
        /// </summary>
        internal static Dictionary<Guid, string> DejHodnotyCasovychZon( Guid adresovyBodId )
        {
            Dictionary<Guid, string> result = new Dictionary<Guid, string>();

            using (SqlCeConnection conn = new SqlCeConnection(Properties.Settings.Default.TempDBConnectionString))
            {
                conn.Open();

                using (SqlCeCommand command = new SqlCeCommand("select * from CasoveZony where adresovyBodId = @adresovyBodId", conn))
                {
                    command.Parameters.AddWithValue("@adresovyBodId", adresovyBodId);

                    using (SqlCeDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            String hodnota = reader["Hodnota"] as String;
                            Guid zonaId = (Guid)reader["ZonaId"];
                            result.Add(zonaId, hodnota);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Inserts a single zone row without checking for an existing id or number, so the caller
        /// is responsible for keeping both unique within the point.
        /// </summary>
        internal static void PridejCasovouZonu(Guid casovaZonaId, byte cisloZony, Guid adresovyBodId, String hodnota)
        {
            using (SqlCeConnection conn = new SqlCeConnection(Properties.Settings.Default.TempDBConnectionString))
            {
                conn.Open();

                using (SqlCeCommand command = new SqlCeCommand("insert into CasoveZony (zonaId, cisloZony, adresovyBodId, hodnota) values (@zonaId, @cisloZony, @adresovyBodId, @hodnota)", conn))
                {
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@zonaId", casovaZonaId);
                    command.Parameters.AddWithValue("@cisloZony", cisloZony);
                    command.Parameters.AddWithValue("@adresovyBodId", adresovyBodId);
                    command.Parameters.AddWithValue("@hodnota", hodnota);

                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Updates Hodnota by zone id alone, so every address point's row for that zone receives
        /// the new text.
        /// </summary>
        internal static void AktualizujHodnotuCasoveZony(Guid casovaZonaId, String hodnota)
        {
            using (SqlCeConnection conn = new SqlCeConnection(Properties.Settings.Default.TempDBConnectionString))
            {
                conn.Open();

                using (SqlCeCommand command = new SqlCeCommand("update CasoveZony set hodnota = @hodnota where zonaId = @zonaId", conn))
                {
                    command.Parameters.Clear();
                    command.Parameters.AddWithValue("@zonaId", casovaZonaId);
                    command.Parameters.AddWithValue("@hodnota", hodnota);

                    command.ExecuteNonQuery();
                }
            }
        }

        #endregion casove zony

        #region identifikatory a otisky

        /// <summary>
        /// True when the holder of row has any fingerprint at the point; only Id_Drzitel is
        /// compared, not the template or its number.
        /// </summary>
        internal static bool ExistujeOtisk( OtiskRow row, Guid adresovyBodId )
        {
            using (SqlCeConnection conn = new SqlCeConnection(Properties.Settings.Default.TempDBConnectionString))
            {
                conn.Open();

                using (SqlCeCommand command = new SqlCeCommand("select count(*) from Otisky where Id_Drzitel = @Id_Drzitel and adresovyBodId = @adresovyBodId", conn))
                {
                    command.Parameters.AddWithValue("@adresovyBodId", adresovyBodId);
                    command.Parameters.AddWithValue("@Id_Drzitel", row.Id_Drzitel);

                    return (int)command.ExecuteScalar() != 0;
                }
            }
        }

        /// <summary>
        /// True when an identifier with row's InterniCislo exists at the point, whatever its other
        /// values.
        /// </summary>
        internal static bool JeVAdresovemBode( IdentifikatorRow row, Guid adresovyBodId )
        {
            using (SqlCeConnection conn = new SqlCeConnection(Properties.Settings.Default.TempDBConnectionString))
            {
                conn.Open();

                using (SqlCeCommand command = new SqlCeCommand("select count(*) from Identifikatory where InterniCislo = @InterniCislo and adresovyBodId = @adresovyBodId", conn))
                {
                    command.Parameters.AddWithValue("@adresovyBodId", adresovyBodId);
                    command.Parameters.AddWithValue("@interniCislo", row.InterniCislo);

                    return (int)command.ExecuteScalar() != 0;
                }
            }
        }

        /// <summary>
        /// Overwrites the identifier at this point with the same InterniCislo; no row changes when
        /// none matches, and no error is raised.
        /// </summary>
        internal static void AktualizujIdentifikator( IdentifikatorRow row, Guid adresovyBodId )
        {
            using (SqlCeConnection conn = new SqlCeConnection(Properties.Settings.Default.TempDBConnectionString))
            {
                conn.Open();

                // The sensor count comes from PristupS.Length, so the other per-sensor arrays of
                // row must be at least that long.
                String queryString = buildUpdateIdentifikatoryQuery(row.PristupS.Length);

                using (SqlCeCommand command = new SqlCeCommand(queryString.ToString(), conn))
                {
                    parametryZRow(command, row, adresovyBodId);

                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Inserts one identifier outside any transaction, with as many sensor columns as
        /// row.PristupS has entries.
        /// </summary>
        internal static void VlozIdentifikator( IdentifikatorRow row, Guid adresovyBodId )
        {
            if (row == null)
                throw new ArgumentNullException("row");

            using (SqlCeConnection conn = new SqlCeConnection(Properties.Settings.Default.TempDBConnectionString))
            {
                conn.Open();

                String queryString = buildInsertIdentifikatoryQuery(row.PristupS.Length);



                using (SqlCeCommand command = new SqlCeCommand(queryString, conn))
                {
                    parametryZRow(command, row, adresovyBodId );

                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Adds a parameter for every column either query can name, from row's values and arrays; a
        /// null value that is not handled below is passed as given.
        /// </summary>
        private static void parametryZRow( SqlCeCommand command, IdentifikatorRow row, Guid adresovyBodId )
        {
            command.Parameters.AddWithValue("AdresovyBodId", adresovyBodId);

            // prava pripojenych snimacu    
            command.Parameters.AddWithValue("ID_Drzitel", row.ID_Drzitel);
            command.Parameters.AddWithValue("InterniCislo", row.InterniCislo);
            command.Parameters.AddWithValue("Drzitel", row.Drzitel);
            command.Parameters.AddWithValue("PIN", row.PIN);

            // Guid.Empty and missing nullable values become DBNull, the same mapping the full
            // synchronization uses.
            for (int i = 1; i <= row.PristupS.Length; i++) // prava snimacu priraditelne do drzitele
            {
                command.Parameters.AddWithValue("s" + i + "_Pristup", row.PristupS[i - 1]);
                command.Parameters.AddWithValue("s" + i + "_IdMod", row.IdModS[i - 1] != Guid.Empty ? (object)row.IdModS[i - 1] : DBNull.Value);
                command.Parameters.AddWithValue("s" + i + "_PlatnostOd", row.PlatnostOdS[i - 1].HasValue ? (object)row.PlatnostOdS[i - 1] : DBNull.Value);
                command.Parameters.AddWithValue("s" + i + "_PlatnostDo", row.PlatnostDoS[i - 1].HasValue ? (object)row.PlatnostDoS[i - 1] : DBNull.Value);
                command.Parameters.AddWithValue("s" + i + "_Rezim", row.RezimS[i - 1].HasValue ? (object)row.RezimS[i - 1] : DBNull.Value );
            }
        }

        /// <summary>
        /// Deletes by InterniCislo at the point; the holder's Otisky rows are not touched.
        /// </summary>
        internal static void VymazIdentifikator( IdentifikatorRow row, Guid adresovyBodId )
        {
            if (row == null)
                throw new ArgumentNullException("row");

            using (SqlCeConnection conn = new SqlCeConnection(Properties.Settings.Default.TempDBConnectionString))
            {
                conn.Open();

                using (SqlCeCommand command = new SqlCeCommand("delete from Identifikatory where InterniCislo = @InterniCislo and AdresovyBodId = @AdresovyBodId", conn))
                {
                    command.Parameters.AddWithValue("@AdresovyBodId", adresovyBodId);
                    command.Parameters.AddWithValue("@InterniCislo", row.InterniCislo);

                    command.ExecuteNonQuery();
                }
            }
        }

        #endregion identifikatory a otisky

        #region synchronizace
        /// <summary>
        /// Public upsert of CasSynchronizace on its own connection, passing a null transaction so
        /// the helper's commands run outside any transaction.
        /// </summary>
        internal static void ZapisCasPosledniAktualizace( DateTime cas, Guid adresovyBodId )
        {
            using (SqlCeConnection conn = new SqlCeConnection(Properties.Settings.Default.TempDBConnectionString))
            {
                conn.Open();

                zapisCasPosledniAktualizace( cas, adresovyBodId, conn, null );
            }
        }
        #endregion synchronizace

        #region log

        /// <summary>
        /// Severity stored in the Typ column of Log.
        /// </summary>
        public enum TypLogu
        {
            Info,
            Warning
        }

        /// <summary>
        /// Formats the message with args and appends it to Log with the current local time and the
        /// given severity.
        /// </summary>
        internal static void ZapisDoLogu( TypLogu typLogu, Guid adresovyBodId, string hlaseni, params object[] args )
        {
            // String.Format treats braces in hlaseni as format items even when args is empty, so
            // an unmatched or out-of-range placeholder throws FormatException before anything is
            // written.
            String message = String.Format( hlaseni, args );

            using( SqlCeConnection conn = new SqlCeConnection( Properties.Settings.Default.TempDBConnectionString ) )
            {
                conn.Open();

                using( SqlCeCommand command = new SqlCeCommand( "insert into Log (Cas, Typ, AdresovyBodId, Hlaseni) values (@Cas, @Typ, @AdresovyBodId, @Hlaseni)", conn ) )
                {
                    command.Parameters.AddWithValue( "@AdresovyBodId", adresovyBodId );
                    command.Parameters.AddWithValue( "@Cas", DateTime.Now );
                    command.Parameters.AddWithValue( "@Typ", typLogu );
                    command.Parameters.AddWithValue( "@Hlaseni", message );
                    command.ExecuteNonQuery();
                }
            }
        }

        #endregion log

        #region ostatni

        /// <summary>
        /// Removes all of one holder's fingerprints at the point, whatever their numbers.
        /// </summary>
        internal static void VymazOtisk( Guid id_Drzitel, Guid adresovyBodId  )
        {
            using( SqlCeConnection conn = new SqlCeConnection( Properties.Settings.Default.TempDBConnectionString ) )
            {
                conn.Open();

                using( SqlCeCommand command = new SqlCeCommand( "delete from Otisky where ID_Drzitel = @ID_Drzitel and AdresovyBodId = @AdresovyBodId", conn ) )
                {
                    command.Parameters.AddWithValue( "@AdresovyBodId", adresovyBodId );
                    command.Parameters.AddWithValue( "@ID_Drzitel", id_Drzitel );
                    command.ExecuteNonQuery();
                }
            }
        }

        #region prikazy
        /// <summary>
        /// Deletes a single queued command by its Id.
        /// </summary>
        internal static void Prikazy_Vymazat( Prikaz prikaz )
        {
            using( SqlCeConnection conn = new SqlCeConnection( Properties.Settings.Default.TempDBConnectionString ) )
            {
                conn.Open();

                using( SqlCeCommand command = new SqlCeCommand( "delete from Prikazy where Id = @Id", conn ) )
                {
                    command.Parameters.AddWithValue( "@Id", prikaz.Id );
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Deletes every queued command of the point, written or not.
        /// </summary>
        internal static void Prikazy_Vymazat(Guid adresovyBodId)
        {
            using (SqlCeConnection conn = new SqlCeConnection(Properties.Settings.Default.TempDBConnectionString))
            {
                conn.Open();

                using (SqlCeCommand command = new SqlCeCommand("delete from Prikazy where AdresovyBodId = @AdresovyBodId", conn))
                {
                    command.Parameters.AddWithValue("@AdresovyBodId", adresovyBodId);
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns the point's queued commands, oldest CasVygenerovani first; with pouzeNezapsane
        /// only those still lacking CasZapisu.
        /// </summary>
        internal static Prikaz[] Prikazy_DejPrikazy( bool pouzeNezapsane, Guid adresovyBodId )
        {
            List<Prikaz> result = new List<Prikaz>();

            using( SqlCeConnection conn = new SqlCeConnection( Properties.Settings.Default.TempDBConnectionString ) )
            {
                conn.Open();

                using( SqlCeCommand command = new SqlCeCommand( "select * from Prikazy where adresovyBodId = @adresovyBodId", conn ) )
                {

                    // The filter is appended before the order clause so the resulting SQL stays in
                    // valid clause order.
                    if( pouzeNezapsane )
                        command.CommandText += " and casZapisu is null";

                    command.CommandText += " order by CasVygenerovani";


                    command.Parameters.AddWithValue( "@adresovyBodId", adresovyBodId );

                    using( SqlCeDataReader reader = command.ExecuteReader() )
                    {
                        while( reader.Read() )
                        {
                            // A NULL CasZapisu, meaning not yet written, is reported as
                            // DateTime.MinValue; data becomes null when the column is NULL.
                            result.Add( new Prikaz()
                                {
                                    Id = (Guid)reader["id"],
                                    CasVygenerovani = (DateTime)reader["CasVygenerovani"],
                                    CommandNumber = (Int32)reader["Prikaz"],
                                    Data = reader["data"] as byte[],
                                    CasZapisu = reader["CasZapisu"] == DBNull.Value ? DateTime.MinValue : (DateTime)reader["CasZapisu"]
                                }
                            );
                        }
                    }
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Stamps the command with the current local time, which removes it from the pouzeNezapsane
        /// results of Prikazy_DejPrikazy.
        /// </summary>
        internal static void Prikazy_AktualizujCasZapisu( Prikaz prikaz )
        {
            using( SqlCeConnection conn = new SqlCeConnection( Properties.Settings.Default.TempDBConnectionString ) )
            {
                conn.Open();

                using( SqlCeCommand command = new SqlCeCommand( "update Prikazy set CasZapisu = @casZapisu where Id = @Id", conn ) )
                {
                    command.Parameters.AddWithValue( "@Id", prikaz.Id );
                    command.Parameters.AddWithValue( "@CasZapisu", DateTime.Now );
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Queues a new command with a fresh Guid and the current local time; null data is stored
        /// as NULL and read back as null.
        /// </summary>
        internal static void Prikazy_Vygenerovani( int commandNumber, byte[] data, Guid adresovyBodId )
        {
            using( SqlCeConnection conn = new SqlCeConnection( Properties.Settings.Default.TempDBConnectionString ) )
            {
                conn.Open();

                using( SqlCeCommand command = new SqlCeCommand( "insert into Prikazy (id, casVygenerovani, prikaz, data, adresovyBodId) values (@id, @casVygenerovani, @prikaz, @data, @adresovyBodId)", conn ) )
                {
                    command.Parameters.AddWithValue( "@Id", Guid.NewGuid() );
                    command.Parameters.AddWithValue( "@casVygenerovani", DateTime.Now );
                    command.Parameters.AddWithValue( "@prikaz", commandNumber );
                    command.Parameters.AddWithValue( "@data", data != null ? (object)data : DBNull.Value );
                    command.Parameters.AddWithValue( "@adresovyBodId", adresovyBodId );
                    command.ExecuteNonQuery();
                }
            }
        }
        #endregion prikazy

        #region casy

        /// <summary>
        /// These wrappers pass fixed column names of Casy to dejCas and ulozCas, which place the
        /// name directly into the SQL text.
        /// </summary>
        internal static DateTime? DejCasPosledniSynchronizace( Guid adresovyBodId )
        {
            return dejCas(adresovyBodId, "CasSynchronizace");
        }

        internal static DateTime? DejCasPlneAktualizace( Guid adresovyBodId )
        {
            return dejCas(adresovyBodId, "CasPlneAktualizace");
        }

        internal static void UlozCasPlneAktualizace( Guid adresovyBodId, DateTime value )
        {
            ulozCas(adresovyBodId, "CasPlneAktualizace", value);
        }

        internal static DateTime? DejCasCastecneAktualizace( Guid adresovyBodId )
        {
            return dejCas(adresovyBodId, "CasCastecneAktualizace");
        }

        internal static void UlozCasCastecneAktualizace( Guid adresovyBodId, DateTime value )
        {
            ulozCas(adresovyBodId, "CasCastecneAktualizace", value);
        }

        internal static void UlozCasKontrolyJeLiTrebaAktualizovat( Guid adresovyBodId, DateTime value )
        {
            ulozCas(adresovyBodId, "CasKontrolyJeLiTrebaAktualizovat", value);
        }

        internal static DateTime? DejCasKontrolyJeLiTrebaAktualizovat( Guid adresovyBodId )
        {
            return dejCas(adresovyBodId, "CasKontrolyJeLiTrebaAktualizovat");
        }

        /// <summary>
        /// Returns the given column of the point's Casy row, or null when the point has no row or
        /// the column is NULL.
        /// </summary>
        private static DateTime? dejCas( Guid adresovyBodId, string columnName )
        {
            using( SqlCeConnection conn = new SqlCeConnection( Properties.Settings.Default.TempDBConnectionString ) )
            {
                conn.Open();

                using( SqlCeCommand command = new SqlCeCommand( "select " + columnName + " from Casy where adresovyBodId = @adresovyBodId", conn ) )
                {
                    command.Parameters.AddWithValue( "@adresovyBodId", adresovyBodId );

                    // The as-cast turns both DBNull and a missing row into null.
                    return command.ExecuteScalar() as DateTime?;
                }
            }
        }

        /// <summary>
        /// Same count-then-insert-or-update pattern as zapisCasPosledniAktualizace, but for any
        /// Casy column named by the caller and on its own connection.
        /// </summary>
        private static void ulozCas( Guid adresovyBodId, string columnName, DateTime? cas )
        {
            using( SqlCeConnection conn = new SqlCeConnection( Properties.Settings.Default.TempDBConnectionString ) )
            {
                conn.Open();

                using( SqlCeCommand command = new SqlCeCommand( "select count(*) from Casy where AdresovyBodId = @AdresovyBodId", conn ) )
                {
                    command.Parameters.AddWithValue( "@adresovyBodId", adresovyBodId );

                    if( (int) command.ExecuteScalar() == 0 )
                    {
                        // A new Casy row gets only this one column, so its other time columns
                        // start out as the table defines them.
                        command.CommandText = String.Format("insert into Casy (AdresovyBodId, {0}) values (@AdresovyBodId, @Cas)", columnName);
                    }
                    else
                    {
                        command.CommandText = String.Format( "update Casy set {0} = @Cas where AdresovyBodId = @AdresovyBodId", columnName );
                    }

                    command.Parameters.AddWithValue( "@Cas", cas );
                    command.ExecuteNonQuery();
                }
            }
        }
        #endregion casy

        #region udalosti
        /// <summary>
        /// Appends one event for the point; a null IdKarty is stored as NULL.
        /// </summary>
        internal static void UlozUdalost(Guid adresovyBodId, UdalostInfo udalost)
        {
            using(SqlCeConnection conn = new SqlCeConnection(Properties.Settings.Default.TempDBConnectionString))
            {
                conn.Open();

                using(SqlCeCommand command = new SqlCeCommand("insert into Udalosti (casUdalosti, idKarty, smer, typUdalosti, adresovyBodId) values (@casUdalosti, @idKarty, @smer, @typUdalosti, @adresovyBodId)", conn))
                {
                    command.Parameters.AddWithValue("@casUdalosti", udalost.CasUdalosti);
                    command.Parameters.AddWithValue("@idKarty", udalost.IdKarty == null ? (Object)DBNull.Value : udalost.IdKarty);
                    command.Parameters.AddWithValue("@smer", udalost.Smer);
                    command.Parameters.AddWithValue("@typUdalosti", udalost.TypUdalosti);
                    command.Parameters.AddWithValue("@adresovyBodId", adresovyBodId);

                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns every stored event of the point in database order, with no filter on whether it
        /// was sent.
        /// </summary>
        internal static UdalostInfo[] DejUdalosti(Guid adresovyBodId)
        {
            List<UdalostInfo> result = new List<UdalostInfo>();

            using(SqlCeConnection conn = new SqlCeConnection(Properties.Settings.Default.TempDBConnectionString))
            {
                conn.Open();

                using(SqlCeCommand command = new SqlCeCommand("select * from Udalosti where adresovyBodId = @adresovyBodId", conn))
                {
                    command.Parameters.AddWithValue("@adresovyBodId", adresovyBodId);

                    using(SqlCeDataReader reader = command.ExecuteReader())
                    {
                        while(reader.Read())
                        {
                            UdalostInfo udalost = new UdalostInfo();

                            udalost.CasUdalosti = (DateTime)reader["casUdalosti"];
                            udalost.IdKarty = reader["idKarty"] as string;
                            udalost.Smer = (Api.Smer)reader["smer"];
                            // typUdalosti is read as an int and narrowed to byte; in the default
                            // unchecked context this keeps only the low 8 bits, so 256 would read
                            // back as 0.
                            udalost.TypUdalosti = (Byte)(Int32)reader["typUdalosti"];

                            result.Add(udalost);
                        }
                    }
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Deletes the point's events whose casUdalosti equals the time of an event in the array; a
        /// null or empty array deletes nothing.
        /// </summary>
        internal static void VymazUdalosti(Guid adresovyBodId, UdalostInfo[] neposlaneUdalosti)
        {
            if (neposlaneUdalosti != null && neposlaneUdalosti.Length > 0)
            {
                using (SqlCeConnection conn = new SqlCeConnection(Properties.Settings.Default.TempDBConnectionString))
                {
                    conn.Open();

                    using (SqlCeCommand command = new SqlCeCommand( "delete from Udalosti where adresovyBodId = @adresovyBodId and casUdalosti=@casUdalosti", conn ))
                    {
                        command.Parameters.Add("@adresovyBodId", SqlDbType.UniqueIdentifier);
                        command.Parameters.Add("@casUdalosti", SqlDbType.DateTime);
                        command.Prepare();
                        command.Parameters["@adresovyBodId"].Value = adresovyBodId;

                        // Each execution removes every row of the point with that exact time, so
                        // two events sharing a timestamp both go on the first match; there is no
                        // transaction, so a failure partway keeps the earlier deletions.
                        foreach(UdalostInfo udalost in neposlaneUdalosti)
                        {
                            command.Parameters["@casUdalosti"].Value = udalost.CasUdalosti;
                            command.ExecuteNonQuery();
                        }
                    }
                }
            }
        }
        #endregion udalosti

        #region nestandardni dny
        /// <summary>
        /// Returns the stored days of one calendar, each with its date and type.
        /// </summary>
        internal static NestandardniDenInfo[] DejNestandardniDny(Guid kalendarId)
        {
            List<NestandardniDenInfo> result = new List<NestandardniDenInfo>();

            using(SqlCeConnection conn = new SqlCeConnection(Properties.Settings.Default.TempDBConnectionString))
            {
                conn.Open();

                using(SqlCeCommand command = new SqlCeCommand("select * from NestandardniDny where kalendarId = @kalendarId", conn))
                {
                    command.Parameters.AddWithValue("@kalendarId", kalendarId);

                    using(SqlCeDataReader reader = command.ExecuteReader())
                    {
                        while(reader.Read())
                        {
                            NestandardniDenInfo nestandardniDen = new NestandardniDenInfo();

                            nestandardniDen.Datum = (DateTime)reader["datum"];
                            // typ is read as an int and narrowed to byte, keeping the low 8 bits
                            // in the default unchecked context.
                            nestandardniDen.Typ = (byte)(Int32)reader["typ"];

                            result.Add(nestandardniDen);
                        }
                    }
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Replaces all days of the calendar: deletes its rows, then inserts one per array entry.
        /// </summary>
        internal static void AktualizujNestandardniDny(NestandardniDenInfo[] nestandardniDny, Guid kalendarId)
        {
            using(SqlCeConnection conn = new SqlCeConnection(Properties.Settings.Default.TempDBConnectionString))
            {
                conn.Open();

                // Delete and inserts run without a transaction, so a failure during the inserts,
                // or a null array throwing at the foreach, leaves the calendar with only the rows
                // inserted so far.
                using(SqlCeCommand command = new SqlCeCommand("delete from NestandardniDny where kalendarId = @kalendarId", conn))
                {
                    command.Parameters.AddWithValue("@kalendarId", kalendarId);
                    command.ExecuteNonQuery();
                }

                using(SqlCeCommand command = new SqlCeCommand("insert into NestandardniDny (kalendarId, datum, typ) values (@kalendarId, @datum, @typ)", conn))
                {
                    command.Parameters.Add("@kalendarId", SqlDbType.UniqueIdentifier);
                    command.Parameters.Add("@datum", SqlDbType.DateTime);
                    command.Parameters.Add("@typ", SqlDbType.Int);

                    command.Prepare();
                    command.Parameters["@kalendarId"].Value = kalendarId;

                    // An empty array leaves the calendar with no rows.
                    foreach(NestandardniDenInfo nestandardniDen in nestandardniDny)
                    {
                        command.Parameters["@datum"].Value = nestandardniDen.Datum;
                        command.Parameters["@typ"].Value = nestandardniDen.Typ;
                        command.ExecuteNonQuery();
                    }
                }
            }
        }
        #endregion nestandardni dny

        #region casove mody

        /// <summary>
        /// Returns the Hodnota of the time mode with this id, or null when there is no such row or
        /// the value is NULL.
        /// </summary>
        internal static string DejCasovyMod(Guid casovyModId)
        {
            using (SqlCeConnection conn = new SqlCeConnection(Properties.Settings.Default.TempDBConnectionString))
            {
                conn.Open();

                using (SqlCeCommand command = new SqlCeCommand("select Hodnota from CasoveMody where id=@id", conn))
                {
                    command.Parameters.AddWithValue("@id", casovyModId);

                    using (SqlCeDataReader reader = command.ExecuteReader())
                    {
                        // Only the first row is read; ids are looked up one at a time here.
                        if (reader.Read())
                        {
                            return reader["Hodnota"] as String;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Deletes every time mode of casovyModTyp and inserts the given rows, without a
        /// transaction.
        /// </summary>
        internal static void AktualizujCasoveMody(CasovyModRow[] casovyModRows, CasovyModTyp casovyModTyp)
        {
            using (SqlCeConnection conn = new SqlCeConnection(Properties.Settings.Default.TempDBConnectionString))
            {
                conn.Open();

                using (SqlCeCommand command = new SqlCeCommand("delete from CasoveMody where typ = @typ", conn))
                {
                    command.Parameters.AddWithValue("@typ", casovyModTyp);
                    command.ExecuteNonQuery();
                }

                using (SqlCeCommand command = new SqlCeCommand("insert into CasoveMody (id, hodnota, typ) values (@Id, @hodnota, @typ)", conn))
                {
                    command.Parameters.Add("@Id", SqlDbType.UniqueIdentifier);
                    command.Parameters.Add("@hodnota", SqlDbType.NVarChar, 1056);
                    command.Parameters.Add("@typ", SqlDbType.Int);

                    command.Prepare();

                    foreach (CasovyModRow casovyModRow in casovyModRows)
                    {
                        command.Parameters["@Id"].Value = casovyModRow.CasovyModId;
                        // The inserted typ is each row's own Typ, not the casovyModTyp argument; a
                        // row of another type survives later replacement of casovyModTyp and is
                        // deleted only when its own type is replaced.
                        command.Parameters["@typ"].Value = casovyModRow.Typ;
                        command.Parameters["@hodnota"].Value = casovyModRow.Hodnota;
                        command.ExecuteNonQuery();
                    }
                }
            }
        }
        #endregion casove mody


        #endregion ostatni
    }
}
