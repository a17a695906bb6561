using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.BriroVio.Client.ImportExport;
using BRILAVIO.BriroVio.Client.ImportExportModules;
using BRILAVIO.BriroVio.Client.ImportExportModulesWin;

namespace BRILAVIO.BriroVio.Client.ImportExportWin
{
    /// <summary>
    /// Editace definice; tlačítko položky Setting otevře mapování sloupců (MapovaniSloupcuControl)
    /// na kopii nastavení s formuláři doplňku a parametrů zvoleného modulu (Zdroj). OK kopii vrátí
    /// do definice.
    /// </summary>
    public class frmEditImpExpDefinice : frmEdit
    {
        private LayoutControlEditItem settingItem;

        public frmEditImpExpDefinice(Agenda agenda, EditRecord lastHistoryRecord)
            : base(agenda, lastHistoryRecord)
        {
            settingItem = GetLayoutControlEditItemByPropertyName("Setting");
            if (settingItem != null)
                ((ButtonEdit)settingItem.Control).ButtonClick += new ButtonPressedEventHandler(settingButton_ButtonClick);
        }

        void settingButton_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            ImpExpDefinice definice = (ImpExpDefinice)EditRecord;
            if (definice == null)
                return;

            // Formuláře doplňku a parametrů má textový modul; jiný modul ani nevybraný zdroj je nemá.
            ModuleDefItem modul = new ImpExpModuleClient().GetModules().Find(m => m.Key == definice.Zdroj);
            if (modul == null || modul.DoplnekClass != typeof(ImpExpTextDoplnek).FullName)
                return;

            MapovaniSloupcu setting = (MapovaniSloupcu)definice.Setting.Clone();
            MapovaniSloupcuControl mapovani = new MapovaniSloupcuControl();
            mapovani.FrmDoplnek = new frmImpExpTextDoplnek();
            mapovani.FrmParametry = new frmImpExpTextParametry();
            if (string.IsNullOrEmpty(setting.ParametryClassName))
                setting.ParametryClassName = mapovani.FrmParametry.ParametryClassName;
            mapovani.IdAgenda = definice.Agenda;
            mapovani.DataSource = setting;
            mapovani.Dock = DockStyle.Fill;

            using (frmImpExpDialog dialog = new frmImpExpDialog())
            {
                dialog.Text = ResourceManager.ObjectRM.GetString("AgendaItemPrvek_ImpExpDefinice_Setting");
                dialog.ClientSize = new Size(800, 640);
                dialog.Controls.Add(mapovani);
                mapovani.BringToFront();
                // Through the bound editor: the record raises no change that would update it, and
                // the editor's old value would be written back when it is left.
                if (dialog.ShowDialog(this) == DialogResult.OK && settingItem.EditAble)
                    ((ButtonEdit)settingItem.Control).EditValue = setting;
            }
        }
    }
}
