/*
 * Pairs an event delegate with an EventArgs subclass that carries one untyped selected item, fixed
 * when the object is constructed.
 */
using System;

namespace BRILAVIO.BriroVio.Client.Catering.Events
{
    public delegate void CopyJidelnicekButtoClickEventHandler(Object sender,
        CopyJidelnicekButtoClickEventArgs e);

    public class CopyJidelnicekButtoClickEventArgs : EventArgs
    {
        private object selectedItem;

        public CopyJidelnicekButtoClickEventArgs(object selectedItem)
        {
            this.selectedItem = selectedItem;
        }

        /// <summary>
        /// Returns the constructor's object unchanged; receivers must cast it, and it may be null.
        /// </summary>
        public object SelectedItem
        {
            get
            {
                return this.selectedItem;
            }
        }
    }
}
