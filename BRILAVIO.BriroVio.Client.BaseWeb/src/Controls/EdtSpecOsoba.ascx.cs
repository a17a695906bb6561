/*
 * Edit form for a person (Osoba) that, just before rendering, makes the "PIN" text box fill itself
 * on the client with its server-side value through an Init script. The value is escaped by
 * EncodeJsString so that it can be placed inside a single-quoted JavaScript string literal.
 */
using System;
using System.Text;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.BriroVio.Client.GlobalWeb.Controls;
using BRILAVIO.WebControls.DevExpr.ASPxEditors;

namespace BRILAVIO.BriroVio.Client.BaseWeb.Controls
{
    public class EdtSpecOsoba : EditBaseControl
    {
        protected void Page_Load(object sender, System.EventArgs e)
        {
            base.Page_Load(sender, e);

            PreRender += new EventHandler(EdtSpecUzivatel_PreRender);
        }

        private void EdtSpecUzivatel_PreRender(object sender, EventArgs e)
        {
            var pin = (ASPxTextBox)phControls.FindControl("PIN");
            // An Init script that is already set is left alone.
            if (pin != null && string.IsNullOrEmpty(pin.ClientSideEvents.Init))
            {
                pin.ClientSideEvents.Init = "function(s,e){s.SetValue('" + EncodeJsString(pin.EditValue) + "')}";
            }
        }

        private static string EncodeJsString(object value)
        {
            string s = Convert.ToString(value);
            if (string.IsNullOrEmpty(s))
                return string.Empty;

            var sb = new StringBuilder(s.Length);
            foreach (char c in s)
            {
                if (c == '\\' || c == '\'' || c == '"' || c == '<' || c == '>' || c == '&' || c < ' ' || c == '\u2028' || c == '\u2029')
                    sb.AppendFormat("\\u{0:x4}", (int)c);
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        public static string PathOfASCX
        {
            get { return @"~/App_Resource/BaseWeb.dll/BRILAVIO.BriroVio.Client.BaseWeb.Controls.EdtSpecOsoba.ascx"; }
        }    
        

    }
}
