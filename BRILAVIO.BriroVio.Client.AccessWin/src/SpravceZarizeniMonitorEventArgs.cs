using System;

namespace BRILAVIO.BriroVio.Client.GlobalWin.Events
{
    /// <summary>
    /// Správce zařízení vybraný v monitoru (jeho název z nabídky).
    /// </summary>
    public class SpravceZarizeniMonitorEventArgs : EventArgs
    {
        public SpravceZarizeniMonitorEventArgs(string nazev)
        {
            Nazev = nazev;
        }

        public string Nazev { get; private set; }
    }

    public delegate void SelectedMonitorSpravceZarizeniEventHandler(object sender, SpravceZarizeniMonitorEventArgs e);
}
