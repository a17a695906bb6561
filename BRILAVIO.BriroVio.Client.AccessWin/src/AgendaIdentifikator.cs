/*
 * Holds the hand-written behaviour of the Identifikator agenda. This covers save-time validation,
 * display of errors returned from ExecRecord, grid repositories for the coded columns, and
 * column-specific adjustments to editor controls. CreateControl in the other part of the class
 * passes every control it builds through UpdateControlSpecial. It also reads Technologie, Stav and
 * Typ items from the repositories built here. InterniCislo is padded to 13 digits in two places:
 * when the user leaves the field and again in ValidateRecord on save. The edit and list forms for
 * this agenda are also created here.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Access;
using DevExpress.XtraEditors.Controls;
using DevExpress.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Registrator;
using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using DevExpress.XtraEditors;
using TextEdit = BRILAVIO.Controls.DevExpr.XtraEditors.TextEdit;
using XtraMessageBox = DevExpress.XtraEditors.XtraMessageBox;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public partial class AgendaIdentifikator : Agenda
    {
        /// <summary>
        /// Validace editačního formuláře lze provádět zde, volá se při uložení editačního formuláře
        /// </summary>
        public override bool ValidateRecord(EditRecord record)
        {
            // The cast assumes the record is an Identifikator; any other EditRecord throws
            // InvalidCastException.
            Identifikator identifikator = (Identifikator)record;
            // More than 13 characters shows a warning and returns false, which stops the save.
            if (identifikator.InterniCislo.Length > 13)
            {
                XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Access_Identifikator_NeplatneInterniCislo"), ResourceManager.ObjectRM.GetString("ApplicationName"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return false;
            }
            // Shorter values are left-padded with zeros and written back into the record before
            // saving, so "42" becomes "0000000000042" and an empty string becomes thirteen zeros.
            if (identifikator.InterniCislo.Length < 13)
            {
                identifikator.InterniCislo = identifikator.InterniCislo.PadLeft(13, '0');
            }
            // Both dates are nullable, so the lifted comparison is false when either is null. An
            // open-ended range therefore passes, and only a start date later than the end date is
            // rejected.
            if (identifikator.PlatnostOd > identifikator.PlatnostDo)
            { 
                XtraMessageBox.Show(ResourceManager.ObjectRM.GetString("Core_Validation_UserRole_ValidFromTo"), ResourceManager.ObjectRM.GetString("ApplicationName"),
                   MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                return false;            
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Shows the problem reported by ExecRecord and always returns false. It assumes the
        /// troubles object is an IdentifikatorExecRecordTroubles.
        /// </summary>
        public override bool ExecRecordTroublesSolve(EditRecord record, ExecRecordTroubles execTroubles)
        { 
             //Objekt s chybami přetypuji na specializovanou třídu Access
            IdentifikatorExecRecordTroubles identifikatorTroubles = (IdentifikatorExecRecordTroubles)execTroubles;
            //Zobrazím specializovanou hlášku chyby
            string msg = "";
            // GetErrorDetail returns a resource key, not text. The localized text is then used as
            // a format string.
            msg = ResourceManager.ObjectRM.GetString(identifikatorTroubles.GetErrorDetail());
            // Placeholder {0} in that text is replaced by the offending internal number.
            msg = String.Format(msg, identifikatorTroubles.InvalidInterniCislo);

            XtraMessageBox.Show(msg, ResourceManager.ObjectRM.GetString("ApplicationName"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            return false;
        }

        /// <summary>
        /// Builds the grid repository for a coded column. An unlisted alias returns null.
        /// </summary>
        protected override RepositoryItem CreateRepository(string aliasColumn)
        {
            RepositoryItem resultRepository = null;
            switch (aliasColumn)
            {
                // Values 0 to 4 map to localized labels. Image index -1 means no image is shown.
                // ShowDropDown.Never keeps the grid cell from opening a list.
                case "Technologie":
                    resultRepository = new RepositoryItemImageComboBox();
                    ((RepositoryItemImageComboBox)resultRepository).ShowDropDown = ShowDropDown.Never;
                    ((RepositoryItemImageComboBox)resultRepository).Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] 
                                {
                                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_IdentifikatorTechnologie_0"), 0, -1),
	                                new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_IdentifikatorTechnologie_1"), 1, -1),
	                                new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_IdentifikatorTechnologie_2"), 2, -1),
	                                new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_IdentifikatorTechnologie_3"), 3, -1),
	                                new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_IdentifikatorTechnologie_4"), 4, -1)
                                });
                    ((RepositoryItemImageComboBox)resultRepository).SmallImages = null;
                    ((RepositoryItemImageComboBox)resultRepository).GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
                    ((RepositoryItemImageComboBox)resultRepository).ShowDropDown = ShowDropDown.Never;
                    break;
                // Stav uses values 0 to 3, with the same display settings as Technologie.
                case "Stav":
                    resultRepository = new RepositoryItemImageComboBox();
                    ((RepositoryItemImageComboBox)resultRepository).ShowDropDown = ShowDropDown.Never;
                    ((RepositoryItemImageComboBox)resultRepository).Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] 
                                {
                                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_IdentifikatorStav_0"), 0, -1),
	                                new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_IdentifikatorStav_1"), 1, -1),
	                                new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_IdentifikatorStav_2"), 2, -1),
	                                new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_IdentifikatorStav_3"), 3, -1)
                                });
                    ((RepositoryItemImageComboBox)resultRepository).SmallImages = null;
                    ((RepositoryItemImageComboBox)resultRepository).GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
                    ((RepositoryItemImageComboBox)resultRepository).ShowDropDown = ShowDropDown.Never;
                    break;
                // Typ uses values 0 to 2, with the same display settings as Technologie.
                case "Typ":
                    resultRepository = new RepositoryItemImageComboBox();
                    ((RepositoryItemImageComboBox)resultRepository).ShowDropDown = ShowDropDown.Never;
                    ((RepositoryItemImageComboBox)resultRepository).Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] 
                                {
                                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_IdentifikatorTyp_0"), 0, -1),
	                                new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_IdentifikatorTyp_1"), 1, -1),
	                                new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("Access_IdentifikatorTyp_2"), 2, -1),
                                });
                    ((RepositoryItemImageComboBox)resultRepository).SmallImages = null;
                    ((RepositoryItemImageComboBox)resultRepository).GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
                    ((RepositoryItemImageComboBox)resultRepository).ShowDropDown = ShowDropDown.Never;
                    break;
                // Each stored value is the agenda code cast to int, so the holder type maps
                // directly to KodAgenda.Osoba or KodAgenda.Vozidlo. The icon is that registered
                // agenda's image, taken from the shared small image list.
                case "DrzitelTyp":
                    resultRepository = new RepositoryItemImageComboBox();
                    ((RepositoryItemImageComboBox)resultRepository).ShowDropDown = ShowDropDown.Never;
                    ((RepositoryItemImageComboBox)resultRepository).Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] 
                                {
                                    new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("AgendaItemAgenda_Singular_Osoba"), (int)KodAgenda.Osoba, ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.Osoba).ImageIndex),
	                                new DevExpress.XtraEditors.Controls.ImageComboBoxItem(ResourceManager.ObjectRM.GetString("AgendaItemAgenda_Singular_Vozidlo"), (int)KodAgenda.Vozidlo, ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.Vozidlo).ImageIndex)
                                });
                    ((RepositoryItemImageComboBox)resultRepository).SmallImages = ResourceManager.ObjectRM.SmallImages;
                    break;
            }
            return resultRepository;
        }

        /// <summary>
        /// Finishes the control for each alias after CreateControl. Aliases without a case here are
        /// returned unchanged, including a null control.
        /// </summary>
        protected override IEditAble UpdateControlSpecial(IEditAble resultControl, string aliasColumn)
        {
            switch (aliasColumn)
            {
                // The mask accepts 1 to 13 digits. The Leave handler pads the text with zeros when
                // focus leaves the field. Each call subscribes the handler on the control it was
                // given.
                case "InterniCislo":
                    ((TextEdit)resultControl.UserControl).Properties.Mask.EditMask = "[0-9]{1,13}";
                    ((TextEdit)resultControl.UserControl).Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
                    ((TextEdit)resultControl.UserControl).Properties.Mask.PlaceHolder = ' ';
                    ((TextEdit)resultControl.UserControl).Properties.Mask.UseMaskAsDisplayFormat = true;
                    ((TextEdit)resultControl.UserControl).Properties.MaxLength = 13;
                    ((TextEdit)resultControl.UserControl).Leave += new EventHandler(txeInterniCislo_Leave);
                    break;

                // CreateControl has no case for Drzitel, so the incoming control is replaced by a
                // new TransferEdit. That editor is limited to the Osoba and Vozidlo agendas,
                // matching the DrzitelTyp repository.
                case "Drzitel":
                    resultControl = new TransferEdit();
                    ((Control)resultControl.UserControl).Name = aliasColumn;
                    ((TransferEdit)resultControl.UserControl).ListKodAgenda = new List<KodAgenda> { KodAgenda.Osoba, KodAgenda.Vozidlo };
                    ((TransferEdit)resultControl.UserControl).AcceptEditAbleSettingForButtonsEnabled = true;
                    ((TransferEdit)resultControl.UserControl).AcceptEditAbleSettingForReadOnly = true;
                    ((TransferEdit)resultControl.UserControl).ButtonAgendaVisibleAlways = true;
                    ((TransferEdit)resultControl.UserControl).DrawItemImage = false;
                    ((TransferEdit)resultControl.UserControl).EnableDeleteSystem = true;
                    break;
            }
            return resultControl;
        }

        /// <summary>
        /// Returns a new edit form for each call, bound to the given agenda and last history
        /// record.
        /// </summary>
        public override frmEdit GetFormEdit(Agenda agenda, EditRecord lastHistoryRecord)
        {
            return new frmEditIdentifikator(agenda, lastHistoryRecord);
        }

        /// <summary>
        /// The list form is created with this agenda, the requested show state and an optional
        /// starting layout id.
        /// </summary>
        public override object ShowAgenda(ListFormShowState showState, Guid? startingLayoutId)
        { 
            return new frmListIdentifikator(this, showState, startingLayoutId);
        }

        //textBox pro zadání interního čísla identifikátoru
        private void txeInterniCislo_Leave(object sender, EventArgs e)
        {
            // The text is parsed as a long and then left-padded to 13 characters. For example,
            // "0042" parses to 42 and becomes "0000000000042". Text that does not parse, including
            // an empty field, is left unchanged.
            long internal_num;
            if (long.TryParse(((TextEdit)sender).Text, out internal_num))
            {
                ((TextEdit)sender).Text = internal_num.ToString().PadLeft(13, '0');
            }
        }
    }
}
