using BRILAVIO.BriroVio.Client.GlobalWeb;

namespace BRILAVIO.BriroVio.Client.CoreWeb.Controls
{
    /// <summary>
    /// Editační prvek záznamu uživatele (agenda Uživatelé); hesla maskuje a plní agenda (AgendaUzivatel.UpdateControlSpecial).
    /// </summary>
    public class EdtSpecUzivatel : EditBaseControl
    {
        public static new string PathOfASCX
        {
            get { return @"~/App_Resource/CoreWeb.dll/BRILAVIO.BriroVio.Client.CoreWeb.Controls.EdtSpecUzivatel.ascx"; }
        }
    }
}
