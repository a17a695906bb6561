/*
 * Defines the agenda edit user control, which takes its load and control-building behaviour
 * entirely from EditBaseControl.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.Core;
using BRILAVIO.BriroVio.Client.BaseObjects;
using DevExpress.Web.ASPxRoundPanel;
using DevExpress.Web.ASPxEditors;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using DevExpress.Web.ASPxGridView;
using DevExpress.Web.ASPxClasses;

namespace BRILAVIO.BriroVio.Client.Web.WebControls
{
    public partial class AgendaEdit : EditBaseControl
    {
        /// <summary>
        /// Adds nothing to the base class; both overrides only call through.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Calling the base keeps EditBaseControl's load steps running for this control;
            // dropping the call would skip them.
            base.OnLoad(e);
        }

        protected override void CreateControls()
        {
            // Any controls added here for this agenda should come after this call, so they follow
            // what the base has built.
            base.CreateControls();
        }
    }
}
