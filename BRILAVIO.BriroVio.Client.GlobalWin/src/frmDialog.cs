using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    /// <summary>
    /// Základ dialogů: pevný rámeček uprostřed vlastníka; rozložení dialogu se pamatuje podle
    /// jeho typu (FormManager, FormLayoutType.NameSpace).
    /// </summary>
    public class frmDialog : frmBase
    {
        /// <summary>Rozložení dialogu; potomci do něj vkládají své prvky, jeho kořenová skupina je layoutControlGroup.</summary>
        protected EditLayoutControl layoutControl;
        protected DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup;

        public frmDialog()
        {
            layoutControl = new EditLayoutControl();
            layoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup.Name = "Root";
            layoutControlGroup.TextVisible = false;
            layoutControl.Name = "layoutControl";
            layoutControl.Root = layoutControlGroup;
            layoutControl.Dock = DockStyle.Fill;
            Controls.Add(layoutControl);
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
