using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;

namespace BRILAVIO.BriroVio.Client.BaseWin
{
    /// <summary>
    /// Osoba uživatele (prvek "UzivatelOsoba", data UzivatelOsobaDataPack): výběr osoby z agendy osob, Smazat ji odebere.
    /// </summary>
    public class UzivatelOsobaControl : EmbeddedControl
    {
        private readonly TransferEdit treOsoba = new TransferEdit();
        private bool nacitani;

        public UzivatelOsobaControl()
        {
            treOsoba.Name = "treOsoba";
            treOsoba.Dock = DockStyle.Top;
            treOsoba.DrawItemImage = false;
            treOsoba.PropertyChanged += new PropertyChangedEventHandler(treOsoba_PropertyChanged);
            Controls.Add(treOsoba);
        }

        protected override string GetPrvekAlias()
        {
            return "UzivatelOsoba";
        }

        /// <summary>
        /// Text osoby uživatele, jak ho dávají zdroje prvku sOsoba ("Osoba"); text prvku UzivatelOsoba je v generovaných
        /// třídách zdrojů jeho jméno.
        /// </summary>
        protected override string GetCaption()
        {
            return ResourceManager.ObjectRM.GetString("AgendaItemPrvek_Uzivatel_sOsoba") ?? GetPrvekAlias();
        }

        protected override void OnDataChange()
        {
            // agendu editoru (jeho ikonu) dá registr modulů, proto až s daty, ne při jeho procházení sestav
            if (!treOsoba.ListKodAgenda.Contains(KodAgenda.Osoba))
            {
                treOsoba.ListKodAgenda = new List<KodAgenda>() { KodAgenda.Osoba };
            }
            nacitani = true;
            treOsoba.EditValue = Data == null ? null : ((UzivatelOsoba)Data).Osoba;
            nacitani = false;
        }

        public override FormLayoutDefinition GetLayout()
        {
            return null;
        }

        public override void SetLayout(FormLayoutDefinition layoutDefinition)
        {
        }

        public override bool EditAble
        {
            get { return treOsoba.EditAble; }
            set { treOsoba.EditAble = value; }
        }

        /// <summary>
        /// Vybraná osoba se zapíše do dat prvku.
        /// </summary>
        private void treOsoba_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (nacitani || Data == null || e.PropertyName != "EditValue") { return; }
            ((UzivatelOsoba)Data).Osoba = (Osoba)treOsoba.EditValue;
            ThrowDataChangeEvent();
        }
    }
}
