/*
 * Creates every agenda and embedded-control type of the web client module by reflection and checks
 * their codes. The other tests check single objects with no database. They cover how an
 * ObjektPravoItem takes options from its parent and how it names itself. They cover when
 * ObjektCinnostDataPack accepts its rows. They also check that the resource keys built by
 * OrganizacniStrukturaExecRecordTroubles and by agenda item captions resolve through
 * WebResourceManager. The tests share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using ObjektCinnostDataPack = BRILAVIO.BriroVio.Client.BaseWeb.ObjektCinnostDataPack;
using Xunit;

namespace BriroVio.Tests
{
    public class BaseWebTests
    {
        [Fact]
        public void EveryRegisteredTypeOfTheModuleIsCreatedAndAgendaCodesAreDistinct()
        {
            // WebModuleRegister creates each Agenda/embedded type of BaseWeb.dll; one failure ends the whole scan.
            Type[] bases = { typeof(Agenda), typeof(WebEmbeddedControl), typeof(WebEmbeddedDataPack), typeof(WebEmbeddedDataPackClient) };
            // A type is taken if any one of the four bases is assignable from it, so a type
            // deriving from any base in this assembly is included.
            List<Type> types = typeof(AgendaCinnost).Assembly.GetTypes().Where(t => bases.Any(b => b.IsAssignableFrom(t))).ToList();
            // Assembly.CreateInstance looks the type up by full name and calls its public
            // parameterless constructor; a type without one, or a constructor that throws, fails
            // the whole test.
            List<object> created = types.Select(t => t.Assembly.CreateInstance(t.FullName)).ToList();
            List<Agenda> agendy = created.OfType<Agenda>().ToList();
            // The module is expected to hold exactly eight agendas, so adding or removing an
            // agenda type changes this number.
            Assert.Equal(8, agendy.Count);
            // Comparing the count with the distinct count fails on any two agendas sharing a
            // KodAgenda.
            Assert.Equal(agendy.Count, agendy.Select(a => a.KodAgenda).Distinct().Count());
            // At least one created embedded data pack must carry the alias ObjektPravoVozidlo.
            Assert.Contains("ObjektPravoVozidlo", created.OfType<WebEmbeddedDataPack>().Select(d => d.PrvekAlias));
        }

        [Fact]
        public void InheritedRightsTakeTheParentsValueAndStopWhenNothingChanges()
        {
            // The child starts with show 2 while the parent has 1, so show must change; its edit 3
            // already matches what the parent's 3 passes on.
            ObjektPravoItem rodic = new ObjektPravoItem(Guid.NewGuid(), "Firma") { OptionShow = 1, OptionEdit = 3 };
            ObjektPravoItem dite = new ObjektPravoItem(Guid.NewGuid(), "Novák") { OptionShow = 2, OptionEdit = 3, OptionNew = 1 };

            // True because at least one option changed, here show going from 2 to 3.
            Assert.True(dite.SetByParent(rodic));
            Assert.Equal(3, dite.OptionShow);   // zděděno: ano
            Assert.Equal(3, dite.OptionEdit);   // nadřízený dědí ano
            Assert.Equal(1, dite.OptionNew);    // vlastní volba zůstává
            Assert.Equal(0, dite.OptionDelete);
            // A second call with the same parent changes nothing and returns false, which lets a
            // caller stop walking down the tree.
            Assert.False(dite.SetByParent(rodic));
        }

        [Fact]
        public void ActivitiesOfANewObjectNeedOneRowButAnUnloadedSavedObjectPasses()
        {
            // A parent Osoba built from an id alone counts as new, and a new record's pack without
            // rows fails validation.
            ObjektCinnostDataPack pack = new ObjektCinnostDataPack() { ParentRecord = new Osoba(Guid.NewGuid()) };
            Assert.False(pack.ValidateData());
            // One activity row is enough to make the new object's pack valid.
            pack.Data = new List<ObjektCinnost> { new ObjektCinnost(new Cinnost(Guid.NewGuid())) };
            Assert.True(pack.ValidateData());

            // The five-argument Osoba is a saved record; with Data never assigned, its pack is
            // expected to pass.
            pack = new ObjektCinnostDataPack() { ParentRecord = new Osoba(Guid.NewGuid(), DateTime.Now, Guid.NewGuid(), "admin", false) };
            Assert.True(pack.ValidateData());
            // Once Data is set to an empty list, the saved record fails as well: an assigned empty
            // list is checked, an unassigned one is not.
            pack.Data = new List<ObjektCinnost>();
            Assert.False(pack.ValidateData());
        }

        [Fact]
        public void AnOrphanObjectInTheRightsTreeShowsTheErrorTextInsteadOfItsName()
        {
            // An item that is neither a structure nor has an IdParent returns the text under the
            // key Echo_Error_BaseError instead of its name.
            Assert.Equal(WebResourceManager.GetString("Echo_Error_BaseError"), new ObjektPravoItem(Guid.NewGuid(), "Novák").Nazev());
            // A structure item needs no parent to keep its own name.
            Assert.Equal("Firma", new ObjektPravoItem(Guid.NewGuid(), "Firma") { IsStructure = true }.Nazev());
            // Any parent id is enough for the item to keep its name; the parent need not exist in
            // any tree.
            Assert.Equal("Novák", new ObjektPravoItem(Guid.NewGuid(), "Novák") { IdParent = Guid.NewGuid() }.Nazev());
        }

        [Fact]
        public void AnInvalidParentUnitIsReportedWithItsNameAndTheRootDeleteHasItsText()
        {
            // AgendaOrganizacniStruktura.ExecRecordTroublesSolve formats the text of the troubles' key with the parent's name
            string text = WebResourceManager.GetString(new OrganizacniStrukturaExecRecordTroubles("Sklad").GetErrorDetail());
            // The result contains "Sklad" only if the text has a placeholder for it, so this
            // asserts that the placeholder exists.
            Assert.Contains("Sklad", string.Format(text, "Sklad"));
            // The bool constructor, the root-delete case, must also map to a key that has a text.
            Assert.NotNull(WebResourceManager.GetString(new OrganizacniStrukturaExecRecordTroubles(true).GetErrorDetail()));
        }

        [Fact]
        public void AnAgendaNamesTheTextKeysOfItsItems()
        {
            // embedded controls build their captions as AgendaItemPrvek_{Agenda}_{alias}
            Assert.Equal("Jméno", WebResourceManager.GetString(string.Format("AgendaItemPrvek_{0}_{1}", new AgendaOsoba(), "Jmeno")));
        }
    }
}
