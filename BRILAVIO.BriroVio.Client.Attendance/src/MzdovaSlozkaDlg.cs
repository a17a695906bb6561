/*
 * A dialog built on the standard base dialog that also implements IRefreshForm; the constructor
 * only builds the designer-made controls, and the refresh members supply no data set and leave
 * incoming data and the validity flag unused.
 */
using System.Data;
using System.Windows.Forms;

using BRILAVIO.BriroVio.Base.Controls;
using BRILAVIO.BriroVio.Base.Extenders;
using BRILAVIO.BriroVio.Base.Global;
using BRILAVIO.BriroVio.Base.Serialization;
using BRILAVIO.BriroVio.Client.Base.BaseEditControl;
using BRILAVIO.BriroVio.Global;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Attendance.Datova_vrstva.Ciselniky;
using BRILAVIO.BriroVio.Client.Attendance.GuiGenerator;
using BRILAVIO.BriroVio.Client.Attendance.Layout;
using BRILAVIO.BriroVio.Business.AppLogic.Global;
using BRILAVIO.BriroVio.Client.Base.BaseTreeControl;
using BRILAVIO.BriroVio.Client.Base.BaseDialogForm;
using BRILAVIO.BriroVio.Client.Base.BaseToolbar;
using BRILAVIO.BriroVio.Client.Base.BaseControl;
using BRILAVIO.BriroVio.Client.Base;

namespace BRILAVIO.BriroVio.Client.Attendance
{
    public partial class MzdovaSlozkaDlg : BaseDialogFormStandard, IRefreshForm
    {
        #region Konstruktory

        public MzdovaSlozkaDlg()
        {
            // InitializeComponent creates and lays out the form's controls, so it has to run
            // first, before any code touches them.
            InitializeComponent();
        }

        #endregion Konstruktory

        #region IRefreshForm Members

        /// <summary>
        /// Returning null means the form hands no data set over for refreshing.
        /// </summary>
        public System.Data.DataSet GetRefreshDataSet()
        {
            return null;
        }

        public void SetRefreshData(System.Data.DataSet poDataSet)
        {
        }

        public void Refresh(bool pbIsValid)
        {
        }

        #endregion
    }
}
