/*
 * Ties an EmbeddedDataPack to an EmbeddedControl and keeps their Data in step. When the control is
 * shown, or is already shown when it is assigned, the pack reloads for the current user id and its
 * data is copied into the control. When the control reports a data change, its data is copied back
 * into the pack. Pack events (parent record change, reload) and control events (show, data change)
 * are passed on to protected virtual hooks that do nothing by default. A pack must be assigned
 * before the control raises its events, because those handlers read the pack field directly.
 */
using System;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    public abstract class EmbeddedDataPackClient
    {
        /// <summary>
        /// Read-only; every read asks the subclass through GetPrvekAlias, so nothing is cached.
        /// </summary>
        public string PrvekAlias
        {
            get {
                return GetPrvekAlias();
            }
        }
        protected abstract String GetPrvekAlias();

        private EmbeddedDataPack dataPack;
        public BRILAVIO.BriroVio.Client.BaseObjects.EmbeddedDataPack DataPack
        {
            get { return dataPack; }
            // A non-null pack gets both its events wired to the relay handlers; assigning null
            // only clears the field.
            set {
                dataPack = value;
                if (dataPack != null)
                {
                    dataPack.ParentRecordChange += new EmbeddedDataPackParentChangeEvent(dataPack_ParentRecordChange);
                    dataPack.DataReload += new EmbeddedDataPackDataReloadEvent(dataPack_DataReload);
                }
            }
        }
        private EmbeddedControl embeddedControl;
        public EmbeddedControl EmbeddedControl
        {
            get { return embeddedControl; }
            set
            {
                // Removing with a new delegate works because delegates compare equal by target and
                // method, so the old control stops feeding this client.
                if (embeddedControl != null)
                {
                    embeddedControl.DataChange -= new EventHandler(embeddedControl_DataChange);
                    embeddedControl.OnShow -= new EventHandler(embeddedControl_OnShow);
                }
                embeddedControl = value;
                // EmbeddedControl must be non-null here; handlers on the previous control are
                // removed first.
                embeddedControl.DataChange += new EventHandler(embeddedControl_DataChange);
                // A control that is already shown gets data at once; otherwise loading waits for
                // OnShow, so the show handler is attached only in that branch.
                if (embeddedControl.Shown && (DataPack != null))
                {
                    DataPack.ReLoadData(AppManager.ObjectAM.IdUser);
                    EmbeddedControl.Data = DataPack.Data;
                }
                else embeddedControl.OnShow += new EventHandler(embeddedControl_OnShow);
                // Runs after the wiring in both branches, so overrides see the new control fully
                // hooked up.
                OnEmbeddedControlChange();
            }
        }

        private void embeddedControl_OnShow(object sender, EventArgs e)
        {
            // Reload first so the control receives the pack's fresh Data for the current user,
            // then let the subclass react.
            dataPack.ReLoadData(AppManager.ObjectAM.IdUser);
            EmbeddedControl.Data = dataPack.Data;
            OnEmbeddedControlShow((EmbeddedControl)sender);
        }

        private void embeddedControl_DataChange(object sender, EventArgs e)
        {
            // Copy in the direction control to pack, then notify the subclass with the control
            // that raised the change.
            dataPack.Data = EmbeddedControl.Data;
            OnEmbeddedControlDataChange((EmbeddedControl)sender);
        }

        private void dataPack_ParentRecordChange(EmbeddedDataPack sender, EventArgs e)
        {
            OnEmbeddedDataPackParentChange(sender);
        }

        private void dataPack_DataReload(EmbeddedDataPack sender, EventArgs e)
        {
            OnDataPackReloadData(sender);
        }

        /// <summary>
        /// Accepts everything by default; subclasses override it to veto saving.
        /// </summary>
        public virtual bool ValidateData()
        {
            return true;
        }

        protected virtual void OnDataPackReloadData(EmbeddedDataPack sender)
        {
        }

        protected virtual void OnEmbeddedControlChange()
        {
        }

        protected virtual void OnEmbeddedControlDataChange(IEmbeddedControl embeddedControl)
        {
        }

        protected virtual void OnEmbeddedControlShow(EmbeddedControl embeddedControl)
        {

        }

        protected virtual void OnEmbeddedDataPackParentChange(EmbeddedDataPack dataPack)
        {
        }

    }
}
