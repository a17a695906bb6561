using System;
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using BRILAVIO.BriroVio.Client.Attendance;



namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    /// <summary>
    /// Eventargs for Create PlanovanaSmena.
    /// </summary>
    public class CreatePlanovanaSmenaEventArgs : EventArgs
    {

        /// <summary>
        /// New eventargs constructor.
        /// </summary>
        /// <param name="smena">planovana smena</param>
        /// <param name="propojeniMzdovaslozka">new list of propojeni mzdova slozka</param>
        /// <param name="isNewSmena">if planovana smena is new</param>
        /// <param name="wasChanged">if planovana smena was changed</param>
        public CreatePlanovanaSmenaEventArgs(PlanovanaSmena smena, List<DataPropojeniMzdovaSlozka> propojeniMzdovaslozka, 
            bool isNewSmena, bool wasChanged)
        {
  
            // The two flags are stored exactly as passed with no check tying them together, and
            // their public setters let any handler overwrite them after construction.
            WasChanged = wasChanged;
            IsNewSmena = isNewSmena;
            // The list is kept as the same reference the caller passed, not a copy, so changes a
            // handler makes to it are visible to the raiser; null is stored as is.
            PropojeniMzdovaslozka = propojeniMzdovaslozka;
            // The shift is stored without a null check, so handlers get whatever the raiser
            // passed.
            PlanovanaSmenaPrenos = smena;
        }




        /// <summary>
        /// If was planovana smena changed
        /// </summary>
        public bool WasChanged { get; set; }

      
        /// <summary>
        /// If is new planovana smena
        /// </summary>
        public bool IsNewSmena { get; set; }

        /// <summary>
        /// Planovana smena content
        /// </summary>
        public PlanovanaSmena PlanovanaSmenaPrenos { get; set; }


        /// <summary>
        /// Data about planovana smena - propojeni mzdova slozka
        /// </summary>
        public List<DataPropojeniMzdovaSlozka> PropojeniMzdovaslozka { get; set; }

    }

}
