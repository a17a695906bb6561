/*
 * User control with no logic of its own. Its static PathOfASCX gives the embedded-resource virtual
 * path of its markup, in the form Page.LoadControl expects.
 */
using BRILAVIO.WebControls.DevExpr;
using BRILAVIO.BriroVio.Client.BaseObjects;

using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.Base;
using BRILAVIO.BriroVio.Client.Global;
using DevExpress.Web.ASPxEditors;
using DevExpress.Web.ASPxTreeList;
using System.Web;

namespace BRILAVIO.BriroVio.Client.BaseWeb.Controls
{
    public class CinnostCtrl : System.Web.UI.UserControl
    {
        public static string PathOfASCX
        {
            get { return @"~/App_Resource/BaseWeb.dll/BRILAVIO.BriroVio.Client.BaseWeb.Controls.CinnostCtrl.ascx"; }
        }

        public CinnostCtrl()
        {

        }
    }
}
