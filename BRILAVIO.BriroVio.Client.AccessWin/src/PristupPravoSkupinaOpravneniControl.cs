/*
 * Embeds a PristupPravoControl grid for a permission-group item: Data set on the base is cast to a
 * list of PristupPravoItem and bound to the grid in OnDataChange, and the grid's DataChanged event
 * is relayed outward through ThrowDataChangeEvent. EditAble has no storage of its own and lives
 * only on the inner grid.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public partial class PristupPravoSkupinaOpravneniControl
        : EmbeddedControl
    {


        #region [ Properties ]


        protected override Type Type { get { return typeof(PristupPravoSkupinaOpravneniControl); } }


        #endregion

        #region [ Constructors ]

        public PristupPravoSkupinaOpravneniControl()
        {
            InitializeComponent();
            // Must come after InitializeComponent, because the EditAble setter writes to
            // pristupPravoControl, which is null until then.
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
            return "PristupPravoSkupinaOpravneni";
        }

        protected override string GetCaption()
        {
            // With the alias, the key reads
            // AgendaItemPrvek_SkupinaOpravneni_PristupPravoSkupinaOpravneni.
            string key = String.Format("AgendaItemPrvek_SkupinaOpravneni_{0}", GetPrvekAlias());
            string caption = ResourceManager.ObjectRM.GetString(key);
            // A missing resource returns null, so the caption falls back to the raw alias.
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
            // No layout is kept, so SetLayout below ignores its argument.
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
