using BRILAVIO.WebControls.DevExpr;
using BRILAVIO.BriroVio.Client.BaseObjects;

using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.WebControls;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.Core;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.BaseWeb.WebControl;
using DevExpress.Web.ASPxEditors;
using BRILAVIO.BriroVio.Client.GlobalWeb.Forms;
using DevExpress.Web.ASPxTreeList;
using System.Web;

namespace BRILAVIO.BriroVio.Client.BaseWeb.Controls
{
    /// <summary>
    /// An empty user control with no markup logic or members of its own.
    /// </summary>
    public class CinnostCtrl : System.Web.UI.UserControl
    {
        public CinnostCtrl()
        {

        }
    }
}
