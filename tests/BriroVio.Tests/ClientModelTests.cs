/*
 * Exercises the client record model. It covers change tracking with its lock and unlock, and new,
 * loaded, history and copied records. It also covers user column values and embedded packs, binary
 * serialization of records and exceptions, and the exec request and response types with their enum
 * aliases. User configuration, login types and the printed names of agenda codes are checked too.
 * RoundTrip serializes with BinaryFormatter and reads back from the same stream, standing in for a
 * remoting hop, and LoadedRole builds a role as read from storage. Most tests subscribe to
 * ChangedData and collect the property names to see which edits count as changes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.Global;
using Xunit;

namespace BriroVio.Tests
{
    public class ClientModelTests
    {
        /// <summary>
        /// Serializes into memory and deserializes a separate object graph, so values match the
        /// input but references do not.
        /// </summary>
        static T RoundTrip<T>(T obj)
        {
            var f = new BinaryFormatter();
            using (var ms = new MemoryStream())
            {
                f.Serialize(ms, obj);
                // Rewinds the stream; otherwise Deserialize would start reading at the end of what
                // was just written.
                ms.Position = 0;
                return (T)f.Deserialize(ms);
            }
        }

        static Role LoadedRole()
        {
            // The five-argument constructor builds a loaded record, and the last argument false
            // marks it as not a history record.
            return new Role(Guid.NewGuid(), DateTime.Now, Guid.NewGuid(), "admin", false);
        }

        [Fact]
        public void LoadUnderLockIsNotAChange()
        {
            Role role = LoadedRole();
            var raised = new List<string>();
            role.ChangedData += (s, e) => raised.Add(e.PropertyName);

            // Between LockChanging and UnlockChanging(false), property sets are treated as
            // loading: no ChangedData events are raised and Changed stays false.
            role.LockChanging();
            role.Nazev = "Správci";
            role.PlatnostOd = new DateTime(2020, 1, 1);
            role.UnlockChanging(false);

            Assert.False(role.Changed);
            Assert.False(role.NewOrChanged);
            Assert.Empty(raised);
        }

        [Fact]
        public void UnlockWithTrueMarksChangedWithoutEvent()
        {
            Role role = LoadedRole();
            var raised = new List<string>();
            role.ChangedData += (s, e) => raised.Add(e.PropertyName);

            role.LockChanging();
            role.Nazev = "x";
            // Passing true marks the record changed at unlock, but it still raises no event for
            // the edits made under the lock.
            role.UnlockChanging(true);

            Assert.True(role.Changed);
            Assert.Empty(raised);
        }

        [Fact]
        public void EditAfterUnlockRaisesChangeOnlyForNewValue()
        {
            Uzivatel u = new Uzivatel(Guid.NewGuid(), DateTime.Now, Guid.NewGuid(), "admin", false);
            u.LockChanging();
            u.Login = "novak";
            u.UnlockChanging();
            var raised = new List<string>();
            u.ChangedData += (s, e) => raised.Add(e.PropertyName);

            // Setting the value the property already holds is not a change and raises nothing.
            u.Login = "novak";
            Assert.False(u.Changed);

            // Each real change raises one event named after its property, in the order the
            // properties are set.
            u.Login = "dvorak";
            u.Blokace = true;
            Assert.True(u.Changed);
            Assert.Equal(new[] { "Login", "Blokace" }, raised);
        }

        [Fact]
        public void NewAndLoadedRecordsDifferInIsNewAndHistory()
        {
            // The single-Guid constructor makes a new record, while the five-argument one makes a
            // loaded record whose last argument sets History.
            Zurnal created = new Zurnal(Guid.NewGuid());
            Zurnal loaded = new Zurnal(Guid.NewGuid(), DateTime.Now, Guid.NewGuid(), "admin", true);

            Assert.True(created.IsNew);
            Assert.False(loaded.IsNew);
            Assert.True(loaded.History);
            // A loaded journal record takes its agenda id from the class's static AgendaId.
            Assert.Equal(Zurnal.AgendaId, loaded.IdAgenda);
        }

        [Fact]
        public void CopyIdRestoresHistoryRecordUnderOriginalId()
        {
            Guid histId = Guid.NewGuid();
            Guid liveId = Guid.NewGuid();
            Role hist = new Role(histId, DateTime.Now, Guid.NewGuid(), "admin", true);
            hist.Nazev = "Role";

            // CopyId gives the copy the live id, while IdSourceRecord and IdRecordForDataLoad keep
            // the history id, so the copy's data are read from the history record. The copy is not
            // new, its values are kept, and the source is left unchanged.
            Role restored = (Role)hist.CopyId(liveId);

            Assert.Equal(liveId, restored.IdRecord);
            Assert.Equal(histId, restored.IdSourceRecord);
            Assert.Equal(histId, restored.IdRecordForDataLoad);
            Assert.False(restored.IsNew);
            Assert.Equal("Role", restored.Nazev);
            Assert.Equal(histId, hist.IdRecord);
            Assert.Null(hist.IdSourceRecord);
        }

        [Fact]
        public void CopyNewIsNewRecordThatLoadsFromSource()
        {
            Uzivatel source = new Uzivatel(Guid.NewGuid(), DateTime.Now, Guid.NewGuid(), "admin", false);
            // CopyNew gets a fresh id and counts as a new copy, yet it loads its data from the
            // source's id.
            Uzivatel copy = (Uzivatel)source.CopyNew();

            Assert.NotEqual(source.IdRecord, copy.IdRecord);
            Assert.True(copy.IsNew);
            Assert.True(copy.IsNewCopy);
            Assert.Equal(source.IdRecord, copy.IdRecordForDataLoad);
        }

        // A copy's user column values and pack list are its own, and a change in one of its packs is the copy's.
        [Fact]
        public void CopyNewHasItsOwnUserColumnsAndPacks()
        {
            Uzivatel source = new Uzivatel(Guid.NewGuid(), DateTime.Now, Guid.NewGuid(), "admin", false);
            source.AddUserColValue("US_Barva", "modrá");
            source.AddEmbeddedDataPack(new BRILAVIO.BriroVio.Client.Base.CinnostObjektDataPack());
            Uzivatel copy = (Uzivatel)source.CopyNew();
            var raised = new List<string>();
            copy.ChangedData += (s, e) => raised.Add(e.PropertyName);

            // Setting a pack's Data raises ChangedData on the owning copy, named CinnostObjekt for
            // this pack type. Adding a pack raises nothing, as the expected list shows.
            copy.EmbeddedDataPacks[0].Data = new object();
            copy.SetUserColValue("US_Barva", "zelená");
            copy.AddEmbeddedDataPack(new BRILAVIO.BriroVio.Client.Base.FotografieDataPack());

            Assert.Equal(new[] { "CinnostObjekt", "US_Barva" }, raised);
            // The source keeps its value and its single pack, so the copy's dictionary and pack
            // list are not shared with it.
            Assert.Equal("modrá", source.GetUserColValue("US_Barva"));
            Assert.Single(source.EmbeddedDataPacks);
        }

        [Fact]
        public void UserColumnValues()
        {
            TiskovaSestava t = new TiskovaSestava(Guid.NewGuid(), DateTime.Now, Guid.NewGuid(), "admin", false);
            // Values added under the lock count as loaded data, which is why Changed is still
            // false below.
            t.LockChanging();
            t.AddUserColValue("US_Barva", "modrá");
            t.UnlockChanging(false);

            Assert.Equal("modrá", t.GetUserColValue("US_Barva"));
            // AddUserColValue refuses a name that is already present and an empty name.
            // GetUserColValue throws KeyNotFoundException for an unknown name rather than
            // returning null.
            Assert.Throws<ArgumentException>(() => t.AddUserColValue("US_Barva", "zelená"));
            Assert.Throws<ArgumentException>(() => t.AddUserColValue("", 1));
            Assert.Throws<KeyNotFoundException>(() => t.GetUserColValue("US_Jine"));
            Assert.False(t.Changed);

            var raised = new List<string>();
            t.ChangedData += (s, e) => raised.Add(e.PropertyName);
            // SetUserColValue adds a name that does not exist yet, marks the record changed and
            // raises an event named after the column.
            t.SetUserColValue("US_Nove", 5);

            Assert.True(t.HasUserColValue("US_Nove"));
            Assert.Equal(5, t.GetUserColValue("US_Nove"));
            Assert.True(t.Changed);
            Assert.Equal(new[] { "US_Nove" }, raised);
        }

        [Fact]
        public void RecordCrossesRemotingWithValuesButWithoutSubscribers()
        {
            UzivatelskySloupec us = new UzivatelskySloupec(Guid.NewGuid(), DateTime.Now, Guid.NewGuid(), "admin", false);
            us.NazevUzivatel = "Barva";
            us.AddUserColValue("US_X", 3);
            bool raised = false;
            us.ChangedData += (s, e) => raised = true;

            // The user name, the user column value and the id all survive the round trip.
            UzivatelskySloupec copy = RoundTrip(us);
            // The handler attached above captured a local of this test. It staying false shows
            // that edits on the deserialized copy do not reach it.
            copy.NazevSystem = "US_Barva";

            Assert.Equal("Barva", copy.NazevUzivatel);
            Assert.Equal(3, copy.GetUserColValue("US_X"));
            Assert.Equal(us.IdRecord, copy.IdRecord);
            Assert.False(raised);
        }

        [Fact]
        public void ResponseCarriesTroublesWithTheirTextKey()
        {
            // A response built with ManyItem and troubles reports Troubles as its result.
            var dup = new ExecRecordResponse(ExecRecordResult.ManyItem, new UzivatelExecRecordTroubles("novak", false, null));
            var chars = new ExecRecordResponse(ExecRecordResult.ManyItem, new UzivatelExecRecordTroubles(null, false, "@"));
            var self = new UzivatelExecRecordTroubles(null, true, null);
            var system = new UzivatelExecRecordTroubles(true);

            Assert.Equal(ExecRecordResult.Troubles, dup.ExecResult);
            // GetErrorDetail returns a resource key chosen by which field is set: the duplicate
            // login name, the wrong characters, the self-delete flag, or the single-bool
            // system-user constructor. The base troubles class returns an empty string.
            Assert.Equal("Core_AgendaUzivatel_ExecRecordTroublesSolveEcho", dup.ExecTroubles.GetErrorDetail());
            Assert.Equal("novak", ((UzivatelExecRecordTroubles)dup.ExecTroubles).DuplicityLoginName);
            Assert.Equal("Core_AgendaUzivatel_ExecRecordTroublesSolveEchoWrongChars", chars.ExecTroubles.GetErrorDetail());
            Assert.Equal("Core_AgendaUzivatel_ExecRecordTroublesSolveEchoSelfDelete", self.GetErrorDetail());
            Assert.Equal("Core_AgendaUzivatel_ExecRecordTroublesSolveEchoSystemUser", system.GetErrorDetail());
            Assert.Equal(string.Empty, new ExecRecordTroubles().GetErrorDetail());
            // A troubles response carries no duplicate list.
            Assert.Null(dup.Duplicities);
        }

        [Fact]
        public void TroublesExceptionKeepsTroublesAcrossRemoting()
        {
            // Both the troubles object and the message survive serialization, so the resource key
            // can still be read after a remoting hop.
            var ex = new ExecTroublesException(new UzivatelskySloupecExecRecordTroubles(true), "Wrong SQL");
            var copy = RoundTrip(ex);

            Assert.Equal("Wrong SQL", copy.Message);
            Assert.Equal("Core_AgendaUzivatelskySloupec_ExecRecordTroublesSolveEchoWrongSQL", copy.Troubles.GetErrorDetail());
        }

        [Fact]
        public void ResponseCarriesDuplicitiesAndCurrentRecord()
        {
            Role current = LoadedRole();
            // The duplicate list is held as given, so its element is the same instance that was
            // passed in.
            var dupl = new ExecRecordResponse(ExecRecordResult.Duplicity, new List<EditRecord> { current });
            // RecordChanged and ErrorTime compare equal, and the current record's id survives the
            // round trip.
            var changed = RoundTrip(new ExecRecordResponse(ExecRecordResult.RecordChanged, null, null, current));

            Assert.Same(current, dupl.Duplicities[0]);
            Assert.Equal(ExecRecordResult.ErrorTime, changed.ExecResult);
            Assert.Equal(current.IdRecord, changed.CurrentRecord.IdRecord);
        }

        [Fact]
        public void RequestExecutesOnChosenDuplicate()
        {
            Role role = new Role(Guid.NewGuid());
            // Without a replacement id, the request executes on the record's own id.
            var request = new ExecRecordRequest(role, ExecRecordType.New, Guid.NewGuid(), null, true, true, null);
            Assert.Equal(role.IdRecord, request.IdRecordForExec);

            Guid replace = Guid.NewGuid();
            // Setting IdToReplace redirects execution to the chosen duplicate's id.
            request.IdToReplace = replace;
            Assert.Equal(replace, request.IdRecordForExec);

            // The three-argument constructor leaves duplicity checking off and sets no troubles.
            var simple = new ExecRecordRequest(role, ExecRecordType.Delete, Guid.NewGuid());
            Assert.False(simple.CheckDuplicity);
            Assert.Null(simple.ExecTroubles);
        }

        [Fact]
        public void ClientAndServiceNamesOfOneResultAgree()
        {
            // the screens send New/Change/NewRow, the services switch on Insert/Update/Delete
            Assert.Equal(ExecRecordType.Insert, ExecRecordType.New);
            // Because equal values go under different names, screens and services can share one
            // enum, but Insert and Update must still differ.
            Assert.Equal(ExecRecordType.Insert, ExecRecordType.NewRow);
            Assert.Equal(ExecRecordType.Update, ExecRecordType.Change);
            Assert.NotEqual(ExecRecordType.Insert, ExecRecordType.Update);
            // services answer Successfull/Succeeded/..., the screens test Ok/OK
            Assert.Equal(ExecRecordResult.OK, ExecRecordResult.Successfull);
            Assert.Equal(ExecRecordResult.Ok, ExecRecordResult.Succeeded);
            Assert.NotEqual(ExecRecordResult.OK, ExecRecordResult.Error);
            // The restore results pair names in the same way: RecordSubItems with NotaAggregetion,
            // and OK with Successfull.
            Assert.Equal(ExecRestoreRecordResult.RecordSubItems, ExecRestoreRecordResult.NotaAggregetion);
            Assert.Equal(ExecRestoreRecordResult.OK, ExecRestoreRecordResult.Successfull);
        }

        [Fact]
        public void UserConfigReadsStoredValuesAndClonesIndependently()
        {
            // Stored values are strings that are parsed into typed properties. Without a stored
            // value, the page size defaults to 20.
            var values = new Dictionary<string, string> { { "GridPageSize", "50" }, { "HSCardProgramming", "True" } };
            UserConfig config = new UserConfig(values);
            Assert.Equal(50, config.GridPageSize);
            Assert.True(config.HSCardProgramming);
            Assert.Equal(20, new UserConfig().GridPageSize);

            // Clone copies the values, so setting the copy's page size leaves the original at 50.
            // The setter marks the copy changed and writes the new value back into Values as text.
            UserConfig copy = (UserConfig)config.Clone();
            copy.GridPageSize = 10;
            Assert.Equal(50, config.GridPageSize);
            Assert.True(copy.Changed);
            Assert.Equal("10", copy.Values["GridPageSize"]);
        }

        [Fact]
        public void LoginInformationChoosesLoginType()
        {
            // With only a name and a domain the type is NTUser, and adding a password makes it
            // UserNamePassword.
            Assert.Equal(LoginType.NTUser, new LoginInformation("novak", "FIRMA", null).LogType);
            Assert.Equal(LoginType.UserNamePassword, new LoginInformation("novak", "FIRMA", "heslo").LogType);
            // The CardID constructor type is reported as Card: the first argument is kept as the
            // card number and ID stays null. With IdPIN, the first argument is kept as ID instead.
            var card = new LoginInformation("00AF12", "1234", LoginType.CardID);
            Assert.Equal(LoginType.Card, card.LogType);
            Assert.Equal("00AF12", card.Card);
            Assert.Null(card.ID);
            Assert.Equal("17", new LoginInformation("17", "1234", LoginType.IdPIN).ID);
        }

        // Captions are looked up as AgendaItemAgenda_*_{KodAgenda} and AgendaPravo_{OptionTypeAgenda}:
        // a value written under several names must still print its own name.
        [Theory]
        [InlineData(KodAgenda.Workers, "Osoba")]
        [InlineData(KodAgenda.ORGANIZACNI_STRUKTURA, "OrganizacniStruktura")]
        [InlineData(KodAgenda.Cars, "Vozidlo")]
        [InlineData(KodAgenda.ceoUzivatel, "Uzivatel")]
        [InlineData(KodAgenda.AG033_Pokrm, "Pokrm")]
        [InlineData(KodAgenda._55_ModelPracovniDoby, "ModelPracovniDoby")]
        public void KodAgendaAliasPrintsOwnName(KodAgenda alias, string name)
        {
            // Several KodAgenda names share one value. ToString must give the name the caption
            // keys use, whichever alias the value was written with.
            Assert.Equal(name, alias.ToString());
        }

        [Fact]
        public void EveryKodAgendaAndPravoValuePrintsItsOwnName()
        {
            // Every name used in caption keys must parse and print back unchanged, so each value's
            // printed name is the one the captions expect.
            string[] agendas = { "OrganizacniStruktura", "OrganizacniStrukturaTyp", "Osoba", "Vozidlo", "Uzivatel", "Role",
                "SpravceZarizeni", "KomunikacniLinka", "AdresovyBod", "ModPristup", "ModAktualizace", "ModOtevirani",
                "ModDochazka", "HwStruktura", "HwStrukturaTyp", "Zona", "Hlaseni", "ParametrSnimaceOtisku",
                "HwStrukturaFyzicka", "TiskovaSestava", "Identifikator", "SkupinaOpravneni", "SkupinaSnimacu",
                "PristupovyKalendar", "Cinnost", "CinnostTyp", "PrijataData", "Messenger", "SkupinaPokrmu", "Pokrm",
                "TypJidla", "VydejniMisto", "Jidelnicek", "Kategorie", "MistniKalendar", "TypSmeny", "ModelPracovniDoby",
                "Smena", "MzdovaSlozka", "ImpExpDefinice", "ImpExpDavka", "NakladovyOkruh", "PracovniJednotka" };
            foreach (string name in agendas)
            {
                Assert.Equal(name, ((KodAgenda)Enum.Parse(typeof(KodAgenda), name)).ToString());
            }
            foreach (string name in new[] { "None", "Prohlizet", "Novy", "Editovat", "Mazat", "Tisk", "ObnovitZaznam", "EditovatZobrazeni" })
            {
                Assert.Equal(name, ((OptionTypeAgenda)Enum.Parse(typeof(OptionTypeAgenda), name)).ToString());
            }
        }

        [Fact]
        public void AgendaPravoItemDependenciesAreTheBitsOfZavislost()
        {
            // Zavislost 0x14 is binary 10100, so bits 2 and 4 are set and GetZavislost returns 2
            // and 4. A null Zavislost gives null, not an empty list.
            AgendaPravoItem item = new AgendaPravoItem("k", "p", "a", 0, 0, false, true, false, false, 1, 2, 3, null, 0x14, null, null);
            Assert.Equal(new List<int> { 2, 4 }, item.GetZavislost());
            Assert.Null(new AgendaPravoItem("k", "p", "a", 0, 0, false, true, false, false, 1, 2, 3, null, null, null, null).GetZavislost());
        }
    }
}
