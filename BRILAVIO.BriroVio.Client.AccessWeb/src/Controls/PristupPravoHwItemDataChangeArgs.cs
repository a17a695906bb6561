/*
 * Event arguments that carry one PristupPravoHwItem, fixed at construction and readable through
 * Item, for data-change event handlers.
 */
using System;
using BRILAVIO.BriroVio.Client.Access;

namespace BRILAVIO.BriroVio.Client.AccessWeb.Controls
{
    public class PristupPravoHwItemDataChangeArgs : EventArgs
    {
        PristupPravoHwItem ppItem;

        public PristupPravoHwItem Item
        {
            get { return ppItem; }
        }

        public PristupPravoHwItemDataChangeArgs(PristupPravoHwItem item)
        {
            this.ppItem = item;
        }
    }
}
