/*
 * Provides a DevExpress bar button that holds a movable feast and a year, and exposes that feast's
 * date for the year. Assigning either Svatek or Rok calls SetDatum. SetDatum gets Easter Monday
 * for Rok from VelikonocniPondeli and shifts it by a fixed number of days for the chosen feast.
 * Datum is read-only and is refreshed on every assignment.
 */
using System;
using DevExpress.XtraBars;
using System.ComponentModel;
using BRILAVIO.BriroVio.Client.Access;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public class BarButtonKalendarItem : BarButtonItem
    {
        KalendarPohyblivySvatek _Svatek;
        DateTime _Datum;
        int _Rok;

        public KalendarPohyblivySvatek Svatek { get { return _Svatek; } set { _Svatek = value; SetDatum(); } }
        public DateTime Datum { get { return _Datum; } }
        public int Rok { get { return _Rok; } set { _Rok = value; SetDatum(); } }

        public BarButtonKalendarItem()
        {
            InitializeComponent();
            // The fields are set directly rather than through the properties, so SetDatum runs
            // only once, after both defaults are in place.
            _Svatek = KalendarPohyblivySvatek.Nedefinovano;
            _Rok = DateTime.MinValue.Year;
            SetDatum();
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        private void SetDatum()
        {
            // This runs for every feast, including the default, so Rok must be a year that
            // DateTime accepts or the assignment throws.
            DateTime velikonocni_pondeli = VelikonocniPondeli();
            // Offsets count from Easter Monday: -3 is Friday, -1 is Sunday, +38 is the Thursday 39
            // days after Easter Sunday, and +48 and +49 fall seven weeks after it. Any other feast
            // yields 1 January of Rok.
            switch (Svatek)
            {
                case KalendarPohyblivySvatek.VelikonocniPondeli: _Datum = velikonocni_pondeli; break;
                case KalendarPohyblivySvatek.VelkyPatek: _Datum = velikonocni_pondeli.AddDays(-3); break;
                case KalendarPohyblivySvatek.VelikonocniNedele: _Datum = velikonocni_pondeli.AddDays(-1); break;
                case KalendarPohyblivySvatek.NanebevzetiPane: _Datum = velikonocni_pondeli.AddDays(38); break;
                case KalendarPohyblivySvatek.SvatodusniNedele: _Datum = velikonocni_pondeli.AddDays(48); break;
                case KalendarPohyblivySvatek.SvatodusniPondeli: _Datum = velikonocni_pondeli.AddDays(49); break;
                default: _Datum = new DateTime(Rok, 1, 1); break;
            }
        }

        private DateTime VelikonocniPondeli()
        {
            // Výpočet dne Božího hodu velikonočního 
            // http://cs.wikipedia.org/wiki/V%C3%BDpo%C4%8Det_data_Velikonoc

            double a = Rok % 19;
            double b = Rok % 4;
            double c = Rok % 7;
            double k = 19 * a + 24;
            double n_div_30 = k - (int)(k / 30) * 30;
            double p = 5 + 2 * b + 4 * c + 6 * n_div_30;
            // d is Easter Sunday counted as a day of March; for Rok 2024: a=10, b=0, c=1,
            // n_div_30=4, p=33, d=5+4+22=31, giving 31 March.
            int d = (int)Math.Truncate(p - (int)(p / 7) * 7 + n_div_30 + 22);

            DateTime datum;
            if (d <= 31)
            {
                datum = new DateTime(Rok, 3, d);
            }
            else
            {
                // Values above 31 roll into April as d-31, except that 26 April or later is
                // replaced by 19 April.
                if (d - 31 >= 26)
                    d = 19;
                // A computed 25 April with n_div_30 = 28 and a > 10 is replaced by 18 April.
                else if (d - 31 == 25 && n_div_30 == 28 && a > 10)
                    d = 18;
                else
                    d = d - 31;
                datum = new DateTime(Rok, 4, d);
            }
            datum = datum.AddDays(1); // Božím hodem se rozumí pondělí (využito později).

            return datum;
        }
    }
}
