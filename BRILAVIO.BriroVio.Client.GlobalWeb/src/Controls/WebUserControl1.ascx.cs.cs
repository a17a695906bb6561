/*
 * Builds, fills and reads back a server-side editor for one UzivatelskySloupecDefinice, offered to
 * the host through IEditAble. On every load it recreates the same DevExpress editors in two
 * placeholders. One holds an HTML table with a MultiView that has one view per editor type; the
 * other holds a single memo for the external select. On the first GET it then copies Definice, or
 * defaults, into the editors. The host exchanges data as an XML string through EditValue. Setting
 * it deserializes into Definice, while reading it runs GetValue to pull every editor value into
 * Definice and then serializes that.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Serialization;

using DevExpress.Web.ASPxEditors;

using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWeb;
using BRILAVIO.WebControls.DevExpr;

namespace BRILAVIO.BriroVio.Client.GlobalWeb.Controls
{
    [Themeable(true)]
    public class UzivatelskySloupecDefiniceControl : System.Web.UI.WebControls.PlaceHolder, IEditAble
    {
        /// <summary>
        /// Common pixel width given to every single-line editor built in CreateControls; the two
        /// memos use 100 percent instead.
        /// </summary>
        private Unit EDITWIDTH = Unit.Pixel(200);

        /// <summary>
        /// Definition being edited; it is replaced by the EditValue setter, created on demand by
        /// GetValue and read by FillControls only on the first GET of a page.
        /// </summary>
        public BRILAVIO.BriroVio.Client.Global.UzivatelskySloupecDefinice Definice { get; set; }

        /// <summary>
        /// View indexes in the MultiView; they match the order in which CreateControls adds the
        /// views, and that order also matches the combo items, so a combo index can be used
        /// directly as a view index.
        /// </summary>
        private const int IDXV_TEXT = 0;
        private const int IDXV_NUM = 1;
        private const int IDXV_DATETIME = 2;
        private const int IDXV_CHECK = 3;
        private const int IDXV_LIST = 4;

        /// <summary>
        /// Set at the end of CreateControls; SetEditable and SetAsExterni do nothing until it is
        /// true, because their fields are still null before that.
        /// </summary>
        private bool bControlsCreated = false;

        private System.Xml.Serialization.XmlSerializer serializer;

        /// <summary>
        /// Lazily built once per control instance and then reused by both the EditValue getter and
        /// setter.
        /// </summary>
        private System.Xml.Serialization.XmlSerializer Serializer
        {
            get
            {
                if (serializer == null)
                {
                    serializer = new System.Xml.Serialization.XmlSerializer(typeof(BRILAVIO.BriroVio.Client.Global.UzivatelskySloupecDefinice));
                }
                return serializer;
            }
        }
        
        DevExpress.Web.ASPxEditors.ASPxTextBox txtDatovyTyp;
        DevExpress.Web.ASPxEditors.ASPxComboBox cmbTypEditoru;

        System.Web.UI.WebControls.MultiView mltView;

        DevExpress.Web.ASPxEditors.ASPxTextBox txtTextMask;
        DevExpress.Web.ASPxEditors.ASPxSpinEdit spinTextLenght;

        DevExpress.Web.ASPxEditors.ASPxSpinEdit spinNumberLenght;
        DevExpress.Web.ASPxEditors.ASPxSpinEdit spinNumberDecimalPlaces;
        DevExpress.Web.ASPxEditors.ASPxTextBox txtNumberMask;
        DevExpress.Web.ASPxEditors.ASPxSpinEdit spinNumberMin;
        DevExpress.Web.ASPxEditors.ASPxSpinEdit spinNumberMax;

        DevExpress.Web.ASPxEditors.ASPxTextBox txtDatetimeMask;
        DevExpress.Web.ASPxEditors.ASPxDateEdit dateDateTimeMin;
        DevExpress.Web.ASPxEditors.ASPxDateEdit dateDateTimeMax;

        DevExpress.Web.ASPxEditors.ASPxSpinEdit spinListCount;
        DevExpress.Web.ASPxEditors.ASPxTextBox txtListMask;
        DevExpress.Web.ASPxEditors.ASPxCheckBox chckListOtherValue;
        DevExpress.Web.ASPxEditors.ASPxMemo txtListSQL;

        DevExpress.Web.ASPxEditors.ASPxMemo txtExterni;
        private PlaceHolder phControlsUserDef;
        private PlaceHolder phControlsExterni;

        /// <summary>
        /// Controls are rebuilt on every request, postbacks included, with the same tree and IDs,
        /// so ASP.NET can restore their view state and posted values when they are added during
        /// load; FillControls must run after creation because it writes into those fields.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            CreateControls();
            FillControls();   
        }

        void FillControls()
        {
            // With no definition, the defaults are written on the first GET only. The view index
            // is also set to the text view here.
            if (Definice == null && Page.IsPostBack == false && Page.IsCallback == false)
            {
                mltView.ActiveViewIndex = IDXV_TEXT;
                int idx = cmbTypEditoru.Items.IndexOfValue("Text");
                cmbTypEditoru.SelectedIndex = idx;

                spinTextLenght.Value = 100;
                txtTextMask.Text = "";

                spinNumberLenght.Value = 18;
                spinNumberDecimalPlaces.Value = 0;
                txtNumberMask.Text = "";
                spinNumberMin.Value = null;
                spinNumberMax.Value = null;

                txtDatetimeMask.Text = "";
                dateDateTimeMin.Value = null;
                dateDateTimeMax.Value = null;

                spinListCount.Value = 100;
                txtListMask.Text = "";
                chckListOtherValue.Checked = false;
                txtListSQL.Text = "";

                txtExterni.Text = "";
            }
            else
            {
                // On postbacks and callbacks nothing is written, so the values the user posted
                // stay in the editors; a Definice set after this point in the same request is not
                // shown until a later first-GET load.
                if (Page.IsPostBack == false && Page.IsCallback == false)
                {
                    // If EditorType matches none of the cases, editType stays empty, no combo item
                    // has that value, and the active view index is left as it was.
                    string editType = "";
                    switch (Definice.EditorType)
                    {
                        case UzivatelskySloupecEditorType.Text:
                            mltView.ActiveViewIndex = IDXV_TEXT;
                            editType = "Text";
                            break;
                        case UzivatelskySloupecEditorType.Number:
                            mltView.ActiveViewIndex = IDXV_NUM;
                            editType = "Number";
                            break;
                        case UzivatelskySloupecEditorType.Datetime:
                            mltView.ActiveViewIndex = IDXV_DATETIME;
                            editType = "DateTime";
                            break;
                        case UzivatelskySloupecEditorType.Check:
                            mltView.ActiveViewIndex = IDXV_CHECK;
                            editType = "Check";
                            break;
                        case UzivatelskySloupecEditorType.Combo:
                            mltView.ActiveViewIndex = IDXV_LIST;
                            editType = "Combo";
                            break;
                    }

                    // The data type box is only ever filled from the definition; GetValue never
                    // reads it back.
                    txtDatovyTyp.Text = Definice.EditorDataType;
                    int idx = cmbTypEditoru.Items.IndexOfValue(editType);
                    cmbTypEditoru.SelectedIndex = idx;

                    spinTextLenght.Value = Definice.TextMaxLength;
                    txtTextMask.Text = Definice.TextMask;

                    spinNumberLenght.Value = Definice.NumberMaxLength;
                    spinNumberDecimalPlaces.Value = Definice.NumberDecimalPlaces;
                    txtNumberMask.Text = Definice.NumberMask;
                    spinNumberMin.Value = Definice.NumberMinValue;
                    spinNumberMax.Value = Definice.NumberMaxValue;

                    txtDatetimeMask.Text = Definice.DatetimeMask;
                    dateDateTimeMin.Value = Definice.DatetimeMinValue;
                    dateDateTimeMax.Value = Definice.DatetimeMaxValue;

                    spinListCount.Value = Definice.ComboMaxLength;
                    txtListMask.Text = Definice.ComboMask;
                    chckListOtherValue.Checked = Definice.ComboTextEditor;
                    txtListSQL.Text = Definice.ComboItemsSelect;

                    txtExterni.Text = Definice.ExterniSelect;
                }
            }
        }

        /// <summary>
        /// Builds a single table whose markup is spread over literals: each literal closes the
        /// previous row and opens the next, and the row opened for the editor properties is closed
        /// by whichever view is active, or, for the empty check view, by the final closing literal.
        /// </summary>
        void CreateControls()
        {
            phControlsUserDef = new System.Web.UI.WebControls.PlaceHolder();
            Controls.Add(phControlsUserDef);

            phControlsUserDef.Controls.Add(new System.Web.UI.LiteralControl(string.Format("" +
                "<table width=\"100%\">" +
                    "<tr><td width=\"100px\">{0}:</td><td>", WebResourceManager.GetString("WebUzivSlDefCtrl_TypEditoru")))
                );
            cmbTypEditoru = new ASPxComboBox();
            cmbTypEditoru.ID = "cmbTypEditoru";
            cmbTypEditoru.Width = EDITWIDTH;
            phControlsUserDef.Controls.Add(cmbTypEditoru);

            // These values are what FillControls and GetValue compare against, and their order
            // must stay aligned with the IDXV_ constants and the order of the views added below.
            List<string> editortypes = new List<string>() { "Text", "Number", "DateTime", "Check", "Combo" };
            cmbTypEditoru.Items.Clear();
            foreach (string tx in editortypes)
            {
                // Display text comes from a resource key built from the value, for example
                // "WebUzivSlDefCtrl_TypEditoru_Number" for "Number".
                cmbTypEditoru.Items.Add(new ListEditItem(WebResourceManager.GetString("WebUzivSlDefCtrl_TypEditoru_" + tx), tx));
            }
            // Changing the type posts back so the server handler can switch the visible view.
            cmbTypEditoru.AutoPostBack = true;
            cmbTypEditoru.SelectedIndexChanged += new EventHandler(cmbTypEditoru_SelectedIndexChanged);

            phControlsUserDef.Controls.Add(new System.Web.UI.LiteralControl(string.Format("</td></tr>" +
                    "<tr><td>{0}:</td><td>", WebResourceManager.GetString("WebUzivSlDefCtrl_DatTyp")))
                );
            txtDatovyTyp = new ASPxTextBox();
            txtDatovyTyp.ID = "txtDatovyTyp";
            txtDatovyTyp.Width = EDITWIDTH;
            phControlsUserDef.Controls.Add(txtDatovyTyp);

            // Always disabled on the client; SetEditable does not touch it, so it stays read-only
            // even when EditAble is true.
            txtDatovyTyp.ClientEnabled = false;

            phControlsUserDef.Controls.Add(new System.Web.UI.LiteralControl(string.Format("</td></tr>" +
                        "<tr><td colspan=\"2\">{0}:", WebResourceManager.GetString("WebUzivSlDefCtrl_VlastnostiEditoru")))
                    );

            // Only the active view is rendered, so only one group of type-specific editors is
            // visible at a time, yet GetValue still reads the editors of every view.
            mltView = new MultiView();
            mltView.ID = "mltView";
            //TEXT
            View vText = new View();
            vText.Controls.Add(new System.Web.UI.LiteralControl(string.Format("" +
                        "</td></tr>" +
                        "<tr><td>{0}:</td><td>", WebResourceManager.GetString("WebUzivSlDefCtrl_Velikost")))
                    );
            spinTextLenght = new ASPxSpinEdit();
            // Text length is limited to 0 through 300 by the spin editor.
            spinTextLenght.MinValue = 0;
            spinTextLenght.MaxValue = 300;
            spinTextLenght.Width = EDITWIDTH;
            vText.Controls.Add(spinTextLenght);

            vText.Controls.Add(new System.Web.UI.LiteralControl(string.Format("</td></tr>" +
                        "<tr><td>{0}:</td><td>", WebResourceManager.GetString("WebUzivSlDefCtrl_Mask")))
                    );
            txtTextMask = new ASPxTextBox();
            txtTextMask.ID = "txtTextMask";
            txtTextMask.Width = EDITWIDTH;
            vText.Controls.Add(txtTextMask);
            mltView.Views.Add(vText);

            //NUMBER
            View vNumber = new View();
            vNumber.Controls.Add(new System.Web.UI.LiteralControl(string.Format("</td></tr>" +
                        "<tr><td>{0}:</td><td>", WebResourceManager.GetString("WebUzivSlDefCtrl_Velikost")))
                    );
            spinNumberLenght = new ASPxSpinEdit();
            // Number precision is 1 through 38 and decimal places 0 through 38; both accept
            // fractional input because of the Float number type, and GetValue rounds them with
            // Convert.ToInt32, which rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
            spinNumberLenght.MinValue = 1;
            spinNumberLenght.MaxValue = 38;
            spinNumberLenght.NumberType = SpinEditNumberType.Float;
            spinNumberLenght.Width = EDITWIDTH;
            vNumber.Controls.Add(spinNumberLenght);

            vNumber.Controls.Add(new System.Web.UI.LiteralControl(string.Format("</td></tr>" +
                        "<tr><td>{0}:</td><td>", WebResourceManager.GetString("WebUzivSlDefCtrl_DesMista")))
                    );
            spinNumberDecimalPlaces = new ASPxSpinEdit();
            spinNumberDecimalPlaces.MinValue = 0;
            spinNumberDecimalPlaces.MaxValue = 38;
            spinNumberDecimalPlaces.NumberType = SpinEditNumberType.Float;
            spinNumberDecimalPlaces.Width = EDITWIDTH;
            vNumber.Controls.Add(spinNumberDecimalPlaces);

            vNumber.Controls.Add(new System.Web.UI.LiteralControl(string.Format("</td></tr>" +
                        "<tr><td>{0}:</td><td>", WebResourceManager.GetString("WebUzivSlDefCtrl_Mask")))
                    );
            txtNumberMask = new ASPxTextBox();
            txtNumberMask.ID = "txtNumberMask";
            txtNumberMask.Width = EDITWIDTH;
            vNumber.Controls.Add(txtNumberMask);

            vNumber.Controls.Add(new System.Web.UI.LiteralControl(string.Format("</td></tr>" +
                        "<tr><td>{0}:</td><td>", WebResourceManager.GetString("WebUzivSlDefCtrl_MinVal")))
                    );
            spinNumberMin = new ASPxSpinEdit();
            // Minimum and maximum number bounds are limited to the int range here, although
            // GetValue stores them as nullable decimals.
            spinNumberMin.MinValue = int.MinValue;
            spinNumberMin.MaxValue = int.MaxValue;
            spinNumberMin.Width = EDITWIDTH;
            vNumber.Controls.Add(spinNumberMin);

            vNumber.Controls.Add(new System.Web.UI.LiteralControl(string.Format("</td></tr>" +
                        "<tr><td>{0}:</td><td>", WebResourceManager.GetString("WebUzivSlDefCtrl_MaxVal")))
                    );
            spinNumberMax = new ASPxSpinEdit();
            spinNumberMax.MinValue = int.MinValue;
            spinNumberMax.MaxValue = int.MaxValue;
            spinNumberMax.Width = EDITWIDTH;
            vNumber.Controls.Add(spinNumberMax);

            mltView.Views.Add(vNumber);

            //DATETIME
            View vDateTime = new View();
            
            vDateTime.Controls.Add(new System.Web.UI.LiteralControl(string.Format("</td></tr>" +
                        "<tr><td>{0}:</td><td>", WebResourceManager.GetString("WebUzivSlDefCtrl_Mask")))
                    );
            txtDatetimeMask = new ASPxTextBox();
            txtDatetimeMask.ID = "txtDatetimeMask";
            txtDatetimeMask.Width = EDITWIDTH;
            vDateTime.Controls.Add(txtDatetimeMask);

            vDateTime.Controls.Add(new System.Web.UI.LiteralControl(string.Format("</td></tr>" +
                        "<tr><td>{0}:</td><td>", WebResourceManager.GetString("WebUzivSlDefCtrl_MinVal")))
                    );
            dateDateTimeMin = new ASPxDateEdit();
            // Both date editors accept the whole DateTime range, so no limit is imposed here.
            dateDateTimeMin.MinDate = DateTime.MinValue;
            dateDateTimeMin.MaxDate = DateTime.MaxValue;
            dateDateTimeMin.Width = EDITWIDTH;
            vDateTime.Controls.Add(dateDateTimeMin);

            vDateTime.Controls.Add(new System.Web.UI.LiteralControl(string.Format("</td></tr>" +
                        "<tr><td>{0}:</td><td>", WebResourceManager.GetString("WebUzivSlDefCtrl_MaxVal")))
                    );
            dateDateTimeMax = new ASPxDateEdit();
            dateDateTimeMax.MinDate = DateTime.MinValue;
            dateDateTimeMax.MaxDate = DateTime.MaxValue;
            dateDateTimeMax.Width = EDITWIDTH;
            vDateTime.Controls.Add(dateDateTimeMax);

            mltView.Views.Add(vDateTime);

            //CHECK
            View vCheck = new View();
            mltView.Views.Add(vCheck);

            //LIST
            View vList = new View();

            vList.Controls.Add(new System.Web.UI.LiteralControl(string.Format("</td></tr>" +
                        "<tr><td>{0}:</td><td>", WebResourceManager.GetString("WebUzivSlDefCtrl_Velikost")))
                    );
            spinListCount = new ASPxSpinEdit();
            spinListCount.MinValue = 0;
            spinListCount.MaxValue = 100;
            spinListCount.Width = EDITWIDTH;
            vList.Controls.Add(spinListCount);

            vList.Controls.Add(new System.Web.UI.LiteralControl(string.Format("</td></tr>" +
                        "<tr><td>{0}:</td><td>", WebResourceManager.GetString("WebUzivSlDefCtrl_Mask")))
                    );
            txtListMask = new ASPxTextBox();
            txtListMask.ID = "txtListMask";
            txtListMask.Width = EDITWIDTH;
            vList.Controls.Add(txtListMask);

            // Formatting with an empty string produces an empty label cell, so the checkbox sits
            // in the value column with its own caption.
            vList.Controls.Add(new System.Web.UI.LiteralControl(string.Format("</td></tr>" +
                        "<tr><td>{0}</td><td>", ""))
                    );
            chckListOtherValue = new ASPxCheckBox();
            chckListOtherValue.ID = "chckListOtherValue";
            chckListOtherValue.Text = WebResourceManager.GetString("WebUzivSlDefCtrl_JinaHodnota");
            chckListOtherValue.Width = EDITWIDTH;
            vList.Controls.Add(chckListOtherValue);

            vList.Controls.Add(new System.Web.UI.LiteralControl(string.Format("</td></tr>" +
                        "<tr><td colspan=\"2\">{0}:", WebResourceManager.GetString("WebUzivSlDefCtrl_SQL")))
                    );
            // The format string has no placeholders, so it is emitted unchanged; it ends the
            // caption row and opens a full-width row for the SQL memo.
            vList.Controls.Add(new System.Web.UI.LiteralControl(string.Format("</td></tr>" +
                        "<tr><td colspan=\"2\">")));
            txtListSQL = new ASPxMemo();
            txtListSQL.ID = "txtListSQL";
            txtListSQL.Width = Unit.Percentage(100);
            txtListSQL.Rows = 5;
            vList.Controls.Add(txtListSQL);

            mltView.Views.Add(vList);

            phControlsUserDef.Controls.Add(mltView);
            phControlsUserDef.Controls.Add(new System.Web.UI.LiteralControl("</td></tr></table>"));

            // The external mode is a separate placeholder beside the table, and SetAsExterni shows
            // exactly one of the two.
            phControlsExterni = new PlaceHolder();
            Controls.Add(phControlsExterni);

            txtExterni = new ASPxMemo();
            txtExterni.ID = "txtExterni";
            txtExterni.Width = Unit.Percentage(100);
            txtExterni.Rows = 8;
            phControlsExterni.Controls.Add(txtExterni);

            bControlsCreated = true;
            // Applies EditAble and IsExterni values that may have been set before the controls
            // existed, since their setters skipped the work at that time.
            SetEditable();
            SetAsExterni(IsExterni);
        }

        /// <summary>
        /// Copies EditAble into ClientEnabled of each editable field, across all views and the
        /// external memo alike.
        /// </summary>
        void SetEditable()
        {
            if (!bControlsCreated) return;

            cmbTypEditoru.ClientEnabled = EditAble;
            txtDatetimeMask.ClientEnabled = EditAble;
            txtListMask.ClientEnabled = EditAble;
            txtListSQL.ClientEnabled = EditAble;
            txtNumberMask.ClientEnabled = EditAble;
            txtTextMask.ClientEnabled = EditAble;
            txtExterni.ClientEnabled = EditAble;

            chckListOtherValue.ClientEnabled = EditAble;

            spinListCount.ClientEnabled = EditAble;
            spinNumberDecimalPlaces.ClientEnabled = EditAble;
            spinNumberLenght.ClientEnabled = EditAble;
            spinNumberMax.ClientEnabled = EditAble;
            spinNumberMin.ClientEnabled = EditAble;
            spinTextLenght.ClientEnabled = EditAble;

            dateDateTimeMax.ClientEnabled = EditAble;
            dateDateTimeMin.ClientEnabled = EditAble;
        }

        /// <summary>
        /// Toggles the two placeholders as opposites, so true shows only the external memo and
        /// false only the type table.
        /// </summary>
        void SetAsExterni(bool externi)
        {
            if (!bControlsCreated) return;

            phControlsExterni.Visible = externi;
            phControlsUserDef.Visible = !externi;
        }

        /// <summary>
        /// Returns null and leaves Definice untouched when no editor type is selected; otherwise it
        /// writes every property from every view, not just those of the selected type.
        /// </summary>
        object GetValue()
        {
            if (cmbTypEditoru.SelectedIndex < 0) return null;

            if (Definice == null)
                Definice = new BRILAVIO.BriroVio.Client.Global.UzivatelskySloupecDefinice();

            switch (cmbTypEditoru.SelectedItem.Value as string)
            {
                case "Text":
                    Definice.EditorType = UzivatelskySloupecEditorType.Text;
                    break;
                case "Number":
                    Definice.EditorType = UzivatelskySloupecEditorType.Number;
                    break;
                case "DateTime":
                    Definice.EditorType = UzivatelskySloupecEditorType.Datetime;
                    break;
                case "Check":
                    Definice.EditorType = UzivatelskySloupecEditorType.Check;
                    break;
                case "Combo":
                    Definice.EditorType = UzivatelskySloupecEditorType.Combo;
                    break;
            }

            // Convert.ToInt32 turns a null spin value into 0, so an empty length field is stored
            // as 0, while the min and max bounds below keep null as null.
            Definice.TextMaxLength = Convert.ToInt32(spinTextLenght.Value);
            Definice.TextMask = txtTextMask.Text;
            Definice.NumberMaxLength = Convert.ToInt32(spinNumberLenght.Value);
            Definice.NumberDecimalPlaces = Convert.ToInt32(spinNumberDecimalPlaces.Value);
            Definice.NumberMask = txtNumberMask.Text;
            Definice.NumberMinValue = spinNumberMin.Value != null ? Convert.ToDecimal(spinNumberMin.Value) : (decimal?)null;
            Definice.NumberMaxValue = spinNumberMax.Value != null ? Convert.ToDecimal(spinNumberMax.Value) : (decimal?)null;
            Definice.DatetimeMask = txtDatetimeMask.Text;
            // The `as` cast gives null both for an empty date editor and for any value that is not
            // a DateTime.
            Definice.DatetimeMinValue = dateDateTimeMin.Value as DateTime?;
            Definice.DatetimeMaxValue = dateDateTimeMax.Value as DateTime?;
            Definice.ComboMaxLength = Convert.ToInt32(spinListCount.Value);
            Definice.ComboMask = txtListMask.Text;
            Definice.ComboTextEditor = chckListOtherValue.Checked;
            Definice.ComboItemsSelect = txtListSQL.Text;
            // The external query text and the external mode are copied from the control.
            Definice.ExterniSelect = txtExterni.Text;
            Definice.Externi = IsExterni;

            return Definice;
        }

        /// <summary>
        /// Works because the combo items and the views were added in the same order, for example
        /// selecting "Combo" at index 4 shows the list view at IDXV_LIST.
        /// </summary>
        void cmbTypEditoru_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbTypEditoru.SelectedIndex >= 0)
            {
                mltView.ActiveViewIndex = cmbTypEditoru.SelectedIndex;
            }
        }

        #region IEditAble Members

        bool editable = false;

        public bool EditAble
        {
            get
            {
                return editable;
            }
            set
            {
                // Returning early on an unchanged value skips the work; CreateControls still calls
                // SetEditable itself, so the initial false is applied either way.
                if (editable == value) return;
                editable = value;
                SetEditable();
            }
        }

        public bool Required
        {
            get;
            set;
        }

        public System.Web.UI.Control UserControl
        {
            get { return this; }
        }

        object editvalue = null;

        /// <summary>
        /// Reading has a side effect: GetValue overwrites Definice with the current editor contents
        /// before it is serialized.
        /// </summary>
        public object EditValue
        {
            get
            {
                try
                {
                    string xmldata = null;
                    // Any exception while collecting or serializing is swallowed and leaves
                    // xmldata null, so callers get null instead of an error.
                    try
                    {
                        GetValue();

                        System.IO.MemoryStream ms = new System.IO.MemoryStream();
                        // Serializes into memory, and the bytes are decoded as UTF-8 to give the
                        // XML text handed to the host.
                        this.Serializer.Serialize(ms, Definice);
                        byte[] b = ms.ToArray();
                        xmldata = System.Text.Encoding.UTF8.GetString(b);
                    }
                    catch (Exception)
                    {
                    }
                    return xmldata;
                }
                catch
                {
                    return null;
                }
            }
            set
            {
                // Non-string values, null included, are ignored and leave Definice as it is.
                if (!(value is string))
                {
                    return;
                }

                // This comparison calls the getter, which runs GetValue and so rewrites Definice
                // from the editors before the new XML is parsed.
                if (value == EditValue)
                {
                    return;
                }

                try
                {
                    BRILAVIO.BriroVio.Client.Global.UzivatelskySloupecDefinice d = null;

                    // The string is encoded back to UTF-8 bytes so the XmlSerializer can read it
                    // from a stream.
                    byte[] b = System.Text.Encoding.UTF8.GetBytes(value as string);
                    System.IO.MemoryStream stream = new System.IO.MemoryStream(b);
                    stream.Position = 0;
                    d = (BRILAVIO.BriroVio.Client.Global.UzivatelskySloupecDefinice)this.Serializer.Deserialize(stream);

                    // Definice is replaced only after deserialization succeeds; malformed XML is
                    // swallowed and the previous definition stays.
                    Definice = d;
                }
                catch (Exception)
                {
                }
            }
        }

        public string AliasColumn
        {
            get;
            set;
        }

        /// <summary>
        /// Always reports success; no checks are made on the entered values.
        /// </summary>
        public bool ValidateControl()
        {
            return true;
        }

        public System.Web.UI.WebControls.Unit Width
        {
            get;
            set;
        }

        private string validationGroupName;
        public string ValidationGroupName
        {
            get { return this.validationGroupName; }
            set { this.validationGroupName = value; }
        } 
        #endregion
        #region IEditAble Members

        private Agenda agenda;
        /// <summary>
        /// Looked up through WebModuleRegister.ObjectRegister from KodAgenda on first read, then
        /// cached, so a later change of KodAgenda does not refresh it once a non-null agenda has
        /// been stored.
        /// </summary>
        public Agenda Agenda 
        {
            get
            {
                if (this.agenda == null)
                {
                    this.agenda = WebModuleRegister.ObjectRegister.GetAgenda(this.KodAgenda);
                }
                return this.agenda;
            }
        }

        public KodAgenda KodAgenda
        {
            get;
            set;
        }

        /// <summary>
        /// The mode comes only from this property: FillControls does not read Definice.Externi, and
        /// GetValue copies this flag into it. Setting the property applies the visibility at once
        /// if the controls already exist.
        /// </summary>
        public bool IsExterni
        {
            get { return this.isExterni; }
            set
            {
                this.isExterni = value;
                SetAsExterni(this.IsExterni);
            }
        } 
        private bool isExterni = false;
        #endregion
    }
}
