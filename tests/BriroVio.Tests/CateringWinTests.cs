/*
 * Checks the catering screens and helpers through their public members: how meal-kind and shift
 * list columns are formatted, how prices are compared, how the meal editor control writes portions
 * and prices into the meal it edits, how the price dialog restores a price on close, and how meals
 * and side dishes are copied between menus. Cena builds a fresh price for each call, so prices
 * with equal amounts still differ by id. Each test builds its own records, so the tests share no
 * state and run in any order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Catering;
using BRILAVIO.BriroVio.Client.CateringWin;
using BRILAVIO.BriroVio.Client.Global;
using DevExpress.XtraEditors;
using Xunit;

namespace BriroVio.Tests
{
    public class CateringWinTests
    {
        /// <summary>
        /// Each call makes a new random id, with the tax rate and food amount fixed, so two prices
        /// from this helper differ only in PlnaCena and in their ids.
        /// </summary>
        private static CenaStrukturovana Cena(decimal plnaCena)
        {
            return new CenaStrukturovana(Guid.NewGuid()) { PlnaCena = plnaCena, SazbaDPH = 15, CastkaPotraviny = 30 };
        }

        [Fact]
        public void DruhJidla_ListShowsDeadlineAsDaysAndTimeAndServingAsClock()
        {
            var agenda = new AgendaDruhJidla();
            var record = new ListRecord((int)KodAgenda.DruhJidla, Guid.NewGuid(), 0);
            // The deadline is stored in minutes: 2 * 1440 + 13 * 60 + 30 = 3690. The list turns
            // that back into 2 days ahead plus the clock time 13:30.
            record.AddColValue("BASE|ObjednaniDo", 2 * 24 * 60 + 13 * 60 + 30);
            // 450 minutes is 7 h 30 min, which the list shows as the clock time 07:30.
            record.AddColValue("BASE|VydejOd", 450);
            Assert.Equal("Dnu předem 2 13:30", agenda.GetListRecordValue(record, new AgendaPrvekItem { Alias = "BASE|ObjednaniDo", AliasColumn = "ObjednaniDo" }));
            Assert.Equal("07:30", agenda.GetListRecordValue(record, new AgendaPrvekItem { Alias = "BASE|VydejOd", AliasColumn = "VydejOd" }));
        }

        [Fact]
        public void Smena_ListShowsADayMarkPerDayOfItsMask()
        {
            var record = new ListRecord((int)KodAgenda.Smena, Guid.NewGuid(), 0);
            // Mask 5 is binary 101. The expected text has 'p' at the first and third of its eleven
            // day marks and 'v' at every other mark.
            record.AddColValue("BASE|Dny", 5);
            Assert.Equal("pvpvvvvvvvv", new BRILAVIO.BriroVio.Client.AttendanceWin.AgendaSmena().GetListRecordValue(record, new AgendaPrvekItem { Alias = "BASE|Dny", AliasColumn = "Dny" }));
        }

        [Fact]
        public void Prices_SameAmountsMatchWhateverTheirIds()
        {
            // Prices match by amount and not by id: two Cena(80) calls match even though their ids
            // differ, 80 and 81 do not match, and a null second price never matches.
            Assert.True(JidloEditListControl.vratCenaStrukturovana(Cena(80), Cena(80)));
            Assert.False(JidloEditListControl.vratCenaStrukturovana(Cena(80), Cena(81)));
            Assert.False(JidloEditListControl.vratCenaStrukturovana(Cena(80), null));
        }

        [Fact]
        public void MealDialog_PortionsTypedAndSpunInTheirNumberBoxesReachTheMeal()
        {
            var control = new JidelnicekPokrmControl();
            var jidlo = new Jidlo(Guid.NewGuid()) { Cena = Cena(65) };
            control.EditValue = jidlo;
            var max = (SpinEdit)control.Controls.Find("txtMaxPocetPorci", true)[0];
            var rezerva = (SpinEdit)control.Controls.Find("txtRezervaPorci", true)[0];
            // The box must be at least as wide as "120" drawn in its own font, so that a
            // three-digit portion count is not clipped.
            Assert.True(max.MaskBox.Width >= TextRenderer.MeasureText("120", max.MaskBox.Font).Width, "number box " + max.MaskBox.Width + " px");
            max.MaskBox.Text = "120";
            rezerva.MaskBox.Text = "5";
            // Button 0 of the spin edit steps the typed reserve of 5 up by one, which is why the
            // meal ends with 6.
            rezerva.PerformClick(rezerva.Properties.Buttons[0]);
            // EditValue is still the same Jidlo instance, so the control writes into the object it
            // was given and does not swap in another one.
            Assert.Same(jidlo, control.EditValue);
            Assert.Equal(120, jidlo.MaxPorci);
            Assert.Equal(6, jidlo.RezervaPorci);
        }

        [Fact]
        public void MealDialog_PriceTypedForAMealWithoutOneReachesTheMealUnderItsOwnId()
        {
            var control = new JidelnicekPokrmControl();
            var jidlo = new Jidlo(Guid.NewGuid());
            control.EditValue = jidlo;
            // The meal starts with no price, so typing into txtCena has to create one before it
            // can set the amount.
            control.Controls.Find("txtCena", true)[0].Text = "85";
            Assert.Same(jidlo, control.EditValue);
            Assert.Equal(85m, jidlo.Cena.PlnaCena);
            // The price created for the meal gets a non-empty id of its own.
            Assert.NotEqual(Guid.Empty, jidlo.Cena.IdRecord);
        }

        [Fact]
        public void PriceDialog_ClosedWithoutSavingPutsBackTheEnteredPrice()
        {
            var cena = Cena(80);
            using (var dialog = new frmDialogCena(cena))
            {
                dialog.Show();
                // The price changes while the dialog is open. Closing the dialog without saving
                // puts back 80, the amount it had when the dialog received it.
                cena.PlnaCena = 95;
                dialog.Close();
            }
            Assert.Equal(80m, cena.PlnaCena);
        }

        [Fact]
        public void CopyMenu_AddsOnlyMealsNotYetInTheMenuAsNewUnorderedRecords()
        {
            var pokrm = new Pokrm(Guid.NewGuid());
            var typ = new TypJidla(Guid.NewGuid());
            // Every meal this factory builds shares the dish, type, code and price amount, and
            // starts with 5 already ordered. Only the name tells two meals apart, and each gets a
            // new id and a new price id.
            Func<string, Jidlo> jidlo = nazev => new Jidlo(Guid.NewGuid()) { Pokrm = pokrm, TypJidla = typ, NazevJidla = nazev, ObjednavaciKod = "A", Cena = Cena(80), NyniObjednano = 5 };
            var cil = new List<Jidlo> { jidlo("Guláš") };
            var zdroj = new List<Jidlo> { jidlo("Guláš"), jidlo("Svíčková") };
            var druh = new DruhJidla(Guid.NewGuid());

            Guid puvodniId = zdroj[1].IdRecord;
            // The target already holds a matching "Guláš", so only "Svíčková" is appended to it.
            JidloEditListControl.KopirujJidla(cil, zdroj, druh);

            Assert.Equal(2, cil.Count);
            Jidlo kopie = cil[1];
            Assert.Equal("Svíčková", kopie.NazevJidla);
            // The copy gets a new id, becomes a new record together with its price, has its
            // ordered count reset from 5 to 0, and is tied to the menu kind passed in.
            Assert.NotEqual(puvodniId, kopie.IdRecord);
            Assert.True(kopie.IsNew && kopie.Cena.IsNew);
            Assert.Equal(0, kopie.NyniObjednano);
            Assert.Same(druh, kopie.DruhJidla);
        }

        [Fact]
        public void CopySideDishes_SameSideDishOfAnotherMenuCountsAsPresent()
        {
            var pokrm = new Pokrm(Guid.NewGuid());
            Func<decimal, DoplnekJidla> doplnek = cena => new DoplnekJidla(Guid.NewGuid()) { Pokrm = pokrm, NazevDoplnku = "Rýže", ObjednavaciKod = "R", Cena = Cena(cena) };
            var seznam = new List<DoplnekJidla> { doplnek(20) };
            // A side dish counts as present when its dish, name, code and price amount match, even
            // if its own id and its price id differ. The same dish at 25 instead of 20 does not
            // count as present.
            Assert.True(DoplnekEditCopyListControl.myCompare(seznam, doplnek(20)));
            Assert.False(DoplnekEditCopyListControl.myCompare(seznam, doplnek(25)));
        }
    }
}
