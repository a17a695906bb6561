/*
 * Wraps a NavigatorGroup in a DevExpress NavBarGroup so that each nav bar group keeps its source
 * group, which can be read but not replaced.
 */
using DevExpress.XtraNavBar;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.GlobalWin.Controls
{
    public class ApplicationNavBarGroup : NavBarGroup
    {
        private NavigatorGroup group;

        public NavigatorGroup Group
        {
            get { return group; }
        }

        /// <summary>
        /// Stores the argument without a null check, so Group returns null if null was passed.
        /// </summary>
        public ApplicationNavBarGroup(NavigatorGroup group)
        {
            this.group = group;
        }
    }
}
