/*
 * Declares a delegate and an EventArgs subclass holding one selected item, which can be set only
 * through the constructor.
 */
using System;

namespace BRILAVIO.BriroVio.Client.Catering.Events
{
    public delegate void JidelnicekEditListSelectedChangedEventHandler(
        Object sender, JidelnicekEditListSelectedChangedArgs e);

    public class JidelnicekEditListSelectedChangedArgs : EventArgs
    {
        private object selectedItem;

        public JidelnicekEditListSelectedChangedArgs(object selectedItem)
        {
            this.selectedItem = selectedItem;
        }

        /// <summary>
        /// The item is read-only and typed as object, so handlers must cast it.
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
