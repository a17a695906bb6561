/*
 * Uses the same pattern as PristupPravoSkupinaOpravneniControl but with EditAllColumns off: Data
 * set on the base is cast to a list of PristupPravoItem and bound to the inner grid in
 * OnDataChange, and grid edits are relayed outward through ThrowDataChangeEvent. EditAble is
 * stored only on the inner grid.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public partial class PristupPravoSkupinaSnimacuControl
        : EmbeddedControl
    {


        #region [ Properties ]


        protected override Type Type { get { return typeof(PristupPravoSkupinaSnimacuControl); } }


        #endregion

        #region [ Constructors ]

        public PristupPravoSkupinaSnimacuControl()
        {
            InitializeComponent();
            // The designer already sets this to false, and this line keeps it off. It is the one
            // setting that differs from PristupPravoSkupinaOpravneniControl, which sets it true.
            pristupPravoControl.EditAllColumns = false;
            // Must come after InitializeComponent, since the EditAble setter dereferences
            // pristupPravoControl.
            EditAble = true;
        }


        #endregion

        #region [ Event Handlers ]

        /// <summary>
        /// Signalizuje zmenu dat
        /// </summary>
        private void PristupPravoControl_DataChanged(object sender, EventArgs e)
        {
            ThrowDataChangeEvent();
        }

        #endregion

        protected override string GetPrvekAlias()
        {
            return "PristupPravoSkupinaSnimacu";
        }

        protected override string GetCaption()
        {
            // The key reads AgendaItemPrvek_SkupinaSnimacu_PristupPravoSkupinaSnimacu, and a null
            // lookup falls back to the alias.
            string key = String.Format("AgendaItemPrvek_SkupinaSnimacu_{0}", GetPrvekAlias());
            string caption = ResourceManager.ObjectRM.GetString(key);
            if (caption == null)
                caption = GetPrvekAlias();
            return caption;
        }

        protected override void OnDataChange()
        {
            // A null Data passes the cast, but any type other than List<PristupPravoItem> throws
            // InvalidCastException.
            pristupPravoControl.DataSource = (List<Client.Access.PristupPravoItem>)Data;
        }

        public override Client.BaseObjects.FormLayoutDefinition GetLayout()
        {
            return null;
        }

        public override void SetLayout(Client.BaseObjects.FormLayoutDefinition layoutDefinition)
        {
        }

        public override bool EditAble
        {
            get
            {
                return pristupPravoControl.EditAble;
            }
            set
            {
                pristupPravoControl.EditAble = value;
            }
        }

    }
}
