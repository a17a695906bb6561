/*
 * A DevExpress bar button that carries an ObjektPravoType and an ObjektPravoOperation, both fixed
 * at construction and exposed read-only to code that handles the button.
 */
using BRILAVIO.BriroVio.Client.Base;
using DevExpress.XtraBars;

namespace BRILAVIO.BriroVio.Client.BaseWin
{
    public class BarButtonObjektPravoItem : BarButtonItem
    {
        private ObjektPravoType objektPravoType;
        private ObjektPravoOperation objektPravoOperation;
       
        public ObjektPravoType ObjektPravoType
        {
            get { return objektPravoType; }
        }

        public ObjektPravoOperation ObjektPravoOperation
        {
            get { return objektPravoOperation; }
        }

        public BarButtonObjektPravoItem(ObjektPravoType objektPravoType, ObjektPravoOperation objektPravoOperation)
        {
            
            InitializeComponent();
            this.objektPravoType = objektPravoType;
            this.objektPravoOperation = objektPravoOperation;
        }

        protected override void Dispose(bool disposing)
        {
            // The container created in InitializeComponent is released only on explicit disposal
            // (disposing true); the base class disposes the button itself in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private System.ComponentModel.Container components;
        
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
