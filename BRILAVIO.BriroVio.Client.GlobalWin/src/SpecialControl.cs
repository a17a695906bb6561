using BRILAVIO.BriroVio.Client.BaseObjects;
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Grid;
using BRILAVIO.Controls.DevExpr.Interface;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    /// <summary>
    /// záchytné bod pro tvorbu speciálních dědičných polí. nemusí se používat, stačí dědění z XtraUserControl a implemenace Interface IEditAble
    /// </summary>
    public abstract class SpecialControl : DevExpress.XtraEditors.XtraUserControl, IEditAble, INotifyPropertyChanged
    {
        /// <summary>
        /// Raised by ThrowPropertyChangedEvent: with the property name "EditValue", or with the name of
        /// another value of the control that changed.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised with PropertyChanged; a binding of EditValue also listens for this event by its name.
        /// </summary>
        public event System.EventHandler EditValueChanged;
        public abstract object EditValue { get; set; }

        public abstract FormLayoutDefinition GetLayout();

        public abstract void SetLayout(FormLayoutDefinition layoutDefinition);

        /// <summary>
        /// Derived controls call this after changing their value so that bindings listening for
        /// "EditValue" pick up the change.
        /// </summary>
        protected void ThrowPropertyChangedEvent()
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs("EditValue"));
            if (EditValueChanged != null)
                EditValueChanged(this, System.EventArgs.Empty);
        }

        /// <summary>
        /// Announces a change of another value of the control (e.g. "Hodnota") to the PropertyChanged listeners.
        /// </summary>
        protected void ThrowPropertyChangedEvent(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns the control itself, so callers that only hold the interface can place it into a
        /// form or layout.
        /// </summary>
        public System.Windows.Forms.Control UserControl
        {
            get { return this; }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // SpecialControl
            this.Name = "SpecialControl";
            this.ResumeLayout(false);

        }

        public abstract bool EditAble { get; set; }
    }
}
