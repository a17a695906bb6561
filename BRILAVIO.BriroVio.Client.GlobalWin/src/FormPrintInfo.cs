/*
 * Bundles what is needed to print from one form: the form type, its agenda, the toolbar button
 * that starts printing and the component to print. Values are set once by the assembly-internal
 * constructor and then only read. The `PopupMenu` property reads the button's drop-down control
 * each time it is called.
 */
using System;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    public class FormPrintInfo
    {
        #region Properties

        private FormType type;
        public FormType Type
        {
            get { return type; }
        }

        private Agenda agenda;
        public Agenda Agenda
        {
            get { return agenda; }
        }

        private BarButtonItem barItem;
        public BarButtonItem BarItem
        {
            get { return barItem; }
        }

        /// <summary>
        /// Returns null when the button has no drop-down control or when that control is not a
        /// `PopupMenu`, so callers must check for null before adding items to it.
        /// </summary>
        public PopupMenu PopupMenu
        {
            get
            {
                PopupMenu popupMenu = null;
                if (BarItem.DropDownControl != null && BarItem.DropDownControl is PopupMenu)
                {
                    popupMenu = (PopupMenu)BarItem.DropDownControl;
                }

                return popupMenu;
            }
        }

        private IPrintable componentToPrint;
        public IPrintable ComponentToPrint
        {
            get { return componentToPrint; }
        }

        #endregion

        #region Constructors
        /// <summary>
        /// Internal, so only code in this assembly can create the bundle; every reference is stored
        /// as given, with no null checks.
        /// </summary>
        internal FormPrintInfo(FormType type, Agenda agenda, BarButtonItem barItem, IPrintable componentToPrint)
        {
            this.type = type;
            this.agenda = agenda;
            this.barItem = barItem;
            this.componentToPrint = componentToPrint;
        }
        #endregion
    }
}
