using System.Windows.Forms;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    /// <summary>
    /// Základ dialogů: pevný rámeček uprostřed vlastníka; rozložení dialogu se pamatuje podle
    /// jeho typu (FormManager, FormLayoutType.NameSpace).
    /// </summary>
    public class frmDialog : frmBase
    {
        public frmDialog()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
        }

        protected override FormLayoutInfo CreateLayoutInfo()
        {
            return new FormLayoutInfo(this.Type);
        }
    }
}
