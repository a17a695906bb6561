/*
 * Renders an editable weekly schedule grid of 11 labelled rows by 96 quarter-hour cells, where
 * each cell shows one digit of the EditValue string as a color. OnLoad adds the hidden field, then
 * the table, then a legend of radio items whose values are those digits; Render writes a script
 * that paints the chosen range in the browser. The first click stores the start cell index and the
 * second stores the end index and fires a hidden button. That button's server handler writes the
 * selected legend digit into the covered rectangle of EditValue and repaints. ModyBarvaDefinice
 * maps each agenda and digit to a color.
 */
#region Using directives

using System;
using BRILAVIO.WebControls.DevExpr;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Drawing.Design;
using BRILAVIO.BriroVio.Client.Global;
using DevExpress.Web.ASPxEditors;
using System.Data;
using DevExpress.Web.ASPxHiddenField;
using System.Collections.Generic;
using System.Drawing;

#endregion

namespace BRILAVIO.BriroVio.Client.GlobalWeb.Controls
{
    /// <summary>
    /// The edited value is kept in hdnQT under the key "EditValue" rather than in a field, so every
    /// read and write of EditValue goes through the hidden field.
    /// </summary>
    [Themeable(true)]
    public class ModHodnotaControl : PlaceHolder, IEditAble
    {
        /// <summary>
        /// Row 0 holds hour headers and column 0 holds row labels, so data cell i lives at Rows[i /
        /// 96 + 1].Cells[i % 96 + 1].
        /// </summary>
        private Table table;
        private ASPxRadioButtonList radioLegenda;
        private ASPxLabel timeOd;
        private ASPxLabel timeDo;
        private Agenda agenda;

        /// <summary>
        /// Maps a digit to its "#RRGGBB" color; SetLegenda fills it during Load and Render emits it
        /// as the script's colors array.
        /// </summary>
        private Dictionary<byte, string> usedColors = new Dictionary<byte, string>();

        /// <summary>
        /// Besides EditValue it carries "qint1" and "qint2", the start and end cell indexes the
        /// client script sets before posting back.
        /// </summary>
        private ASPxHiddenField hdnQT = new ASPxHiddenField();
        public Color BorderColor { get; set; }
        
            
        public Agenda Agenda
        {
            get
            {
                // Looked up once and cached; changing KodAgenda after the first read does not
                // refresh it.
                if (agenda == null)
                {
                    agenda = WebModuleRegister.ObjectRegister.GetAgenda(KodAgenda);
                }
                return agenda;
            }
        }

        /// <summary>
        /// Chooses the legend items, the default digit and the color table, so it must be set
        /// before Load builds the control.
        /// </summary>
        public KodAgenda KodAgenda { get; set; }

        /// <summary>
        /// Override the Load event handler and add our InfoList controls
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Add our controls
            CreateHiddens();
            // SetValue, called from here, reads EditValue through hdnQT, so the hidden field is
            // added first; BorderColor, AliasColumn and EditAble must also be set by now.
            CreateTable();
        }

        private void CreateHiddens()
        {
            hdnQT.ID = "hdnQT";
            // The script calls hdnQT.Set by this client name, so the name must stay "hdnQT".
            hdnQT.ClientInstanceName = hdnQT.ID;
            Controls.Add(hdnQT);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // For ModPristupu this becomes "colors[0]='#FFFFFF'; colors[1]='#FFC080';
            // colors[2]='#FFFFFF'; ", index 2 being past that agenda's color array.
            string colorList = "";
            foreach (var color in usedColors)
            {
                colorList += string.Format("colors[{0}]='{1}'; ",color.Key,color.Value);
            }

            // Both mousedown and mouseup call _ST, so a press and release on one cell ends with
            // qint1 equal to qint2, while a drag ends on the release cell. _SOVR, active after the
            // first click, restores every MOD cell from its clr attribute and then paints the
            // rectangle whose rows lie between the two indexes and whose columns lie between their
            // positions modulo 96. RowLenght 96 must match rowSize in btnVloz_Click.
            string scr = string.Format(@"<script language=""JavaScript"">
                                                var modHClickCount = 0; var modHClickFirst = 0;var MODSelColorIdx = 0; var RowLenght = 96;
                                                var colors = new Array(); {1}
                                                function _ST(td) 
                                             {{ if (modHClickCount == 0) {{ td.style.backgroundColor=colors[MODSelColorIdx]; timeOd.SetText(td.getAttribute('qt')); hdnQT.Set('qint1',td.getAttribute('qint')); modHClickFirst=td.getAttribute('qint'); modHClickCount++; hdnUniversal.Set('EditRecordChanged',true); }}
                                                else if (modHClickCount == 1) {{ timeDo.SetText(td.getAttribute('qt')); modHClickCount++;
                                                        hdnQT.Set('qint2',td.getAttribute('qint')); btnVloz.DoClick();
                                                     }}
                                             }}
                                             function _SOVR(td) 
                                             {{ if (modHClickCount == 1) {{
                                                iMax=td.getAttribute('qint'); xPosMin = modHClickFirst % RowLenght; xPosMax = iMax % RowLenght;
                                                var selidx = document.getElementsByAttribute('MOD','MOD',document.getElementById('{0}'),null);
                                                for(i=0;i<selidx.length;i++){{  selidx[i].style.backgroundColor=selidx[i].getAttribute('clr');}}
                                                for(i=0;i<selidx.length;i++){{ 
                                                    if(i<modHClickFirst || i>iMax) continue;
                                                    xPosI = i%RowLenght; if(xPosI<xPosMin || xPosI>xPosMax) continue; 
                                                    selidx[i].style.backgroundColor=colors[MODSelColorIdx];}} }}
                                             }}
                                                function _SOUT(td) 
                                             {{ 
                                             }}
                                            </script>",
table.ClientID, // table 
colorList );


            // The script is written ahead of the table markup, so its functions exist before any
            // cell handler can fire.
            writer.Write(scr);

            base.Render(writer);
        }

        /// <summary>
        /// Create a table control and add it to the collection of controls 
        /// </summary>
        private void CreateTable()
        {
            table = new Table();

            Controls.Add(table);
            // AliasColumn in the ID keeps several instances apart; the script finds the cells
            // through table.ClientID.
            table.ID = "table" + AliasColumn;
            table.CssClass = "modTable";
            table.BorderColor = BorderColor;
            // The grid is rebuilt on every Load from EditValue, so view state for the table is not
            // needed.
            table.EnableViewState = false;

            TableCell td = null;
            TableRow tr = new TableRow();
            table.Rows.Add(tr);

            TableHeaderCell th = null;
            // Index 0 is the empty corner above the row labels; indexes 1–24 are hours 0–23, each
            // spanning its four quarter-hour columns.
            for (int i = 0; i < 25; i++)
            {
                th = new TableHeaderCell();
                th.BorderColor = BorderColor;

                tr.Cells.Add(th);
                if (i != 0)
                {
                    th.Width = Unit.Pixel(32);
                    th.ColumnSpan = 4;
                    th.Text = (i-1).ToString();
                }
            }

            // Eleven rows, labelled by GetRowText for indexes 0–10.
            for (int i = 0; i < 11; i++)
            {
                tr = new TableRow();
                table.Rows.Add(tr);
                th = new TableHeaderCell();
                tr.Cells.Add(th);
                th.Text = GetRowText(i);

                // 24 hours × 4 quarters gives 96 cells per row, 1056 in all.
                for (int h = 0; h < 24; h++)
                {
                    for (int m = 0; m < 4; m++)
                    {
                        td = new TableCell();
                        td.EnableViewState = false;
                        tr.Cells.Add(td);
                        // Without EditAble the cells get no handlers, so the grid is read-only.
                        td.Style[HtmlTextWriterStyle.Cursor] = EditAble ? "pointer": "normal";
                        td.Attributes["onmousedown"] = EditAble ? "_ST(this)" : "";
                        td.Attributes["onmouseup"] = EditAble ? "_ST(this)" : "";
                        td.Attributes["onmouseover"] = EditAble ? "_SOVR(this)" : "";
                        td.Attributes["onmouseout"] = EditAble ? "_SOUT(this)" : "";
                        // The script collects cells by this marker in document order, so its array
                        // index equals the cell's qint value.
                        td.Attributes["MOD"] = "MOD";
                    }
                }
            }

            // SetValue needs every cell to exist, so it runs only after both loops.
            SetValue();
            SetLegenda();
        }

        private void SetLegenda()
        {
            // Literal controls wrap the legend, the two time labels, the button and a last empty
            // cell in a one-row layout table.
            LiteralControl lc = new LiteralControl("<table><tr><td>");
            Controls.Add(lc);

            radioLegenda = new ASPxRadioButtonList();
            radioLegenda.ID = "radioLegenda";
            radioLegenda.Border.BorderStyle = BorderStyle.None;
            radioLegenda.ClientInstanceName = radioLegenda.ID;
            Controls.Add(radioLegenda);
            radioLegenda.ValueType = typeof(System.Int32);
            radioLegenda.RepeatDirection = RepeatDirection.Vertical;
            // Item text is the HTML swatch built by SetRadioTemplText, so it must not be encoded.
            radioLegenda.EncodeHtml = false;
            radioLegenda.Enabled = EditAble;

            // update color below
            radioLegenda.ClientSideEvents.SelectedIndexChanged = "function(s,e){ MODSelColorIdx = s.GetSelectedItem().value;}";
            // Running the same handler on Init sets MODSelColorIdx from the initial selection
            // before any click.
            radioLegenda.ClientSideEvents.Init = radioLegenda.ClientSideEvents.SelectedIndexChanged;
            // Dictionary.Add throws on a duplicate key, so the map is emptied before it is filled.
            usedColors.Clear();

            switch (KodAgenda)
            {
                case KodAgenda.ModPristupu:
                    radioLegenda.Items.Add(new ListEditItem(SetRadioTemplText(WebResourceManager.GetString("WebAccess_ModPristupu_Volno"), GetColor(0)), 0));
                    radioLegenda.Items.Add(new ListEditItem(SetRadioTemplText(WebResourceManager.GetString("WebAccess_ModPristupu_Zakaz"), GetColor(1)), 1));
                    // Three colors for two items; index 2 is past the two-entry array, so
                    // GetColorDef gives white for it.
                    for (int i = 0; i < 3;i++)
                    {
                        Color postGetColor = GetColor(Convert.ToByte(i));
                        usedColors.Add(Convert.ToByte(i),string.Format("#{0:X2}{1:X2}{2:X2}", postGetColor.R, postGetColor.G, postGetColor.B));
                    }
                    break;

                case KodAgenda.ModAktualizace:
                    radioLegenda.Items.Add(new ListEditItem(SetRadioTemplText(WebResourceManager.GetString("WebAccess_ModPristupu_Volno"), GetColor(0)), 0));
                    radioLegenda.Items.Add(new ListEditItem(SetRadioTemplText(WebResourceManager.GetString("WebAccess_ModPristupu_Zakaz"), GetColor(1)), 1));

                    for (int i = 0; i < 3; i++)
                    {
                        Color postGetColor = GetColor(Convert.ToByte(i));
                        usedColors.Add(Convert.ToByte(i), string.Format("#{0:X2}{1:X2}{2:X2}", postGetColor.R, postGetColor.G, postGetColor.B));
                    }
                    break;

                case KodAgenda.ModOtevirani:
                    radioLegenda.Items.Add(new ListEditItem(SetRadioTemplText(WebResourceManager.GetString("WebAccess_ModPristupu_Volno"), GetColor(0)), 0));
                    radioLegenda.Items.Add(new ListEditItem(SetRadioTemplText(WebResourceManager.GetString("WebAccess_ModPristupu_Zakaz"), GetColor(1)), 1));
                    radioLegenda.Items.Add(new ListEditItem(SetRadioTemplText(WebResourceManager.GetString("WebAccess_ModPristupu_Karta"), GetColor(2)), 2));
                    radioLegenda.Items.Add(new ListEditItem(SetRadioTemplText(WebResourceManager.GetString("WebAccess_ModPristupu_PIN"), GetColor(3)), 3));
                    radioLegenda.Items.Add(new ListEditItem(SetRadioTemplText(WebResourceManager.GetString("WebAccess_ModPristupu_IKneboOtisk"), GetColor(4)), 4));
                    radioLegenda.Items.Add(new ListEditItem(SetRadioTemplText(WebResourceManager.GetString("WebAccess_ModPristupu_IKaOtisk"), GetColor(5)), 5));
                    radioLegenda.Items.Add(new ListEditItem(SetRadioTemplText(WebResourceManager.GetString("WebAccess_ModPristupu_PouzeOtisk"), GetColor(6)), 6));

                    // Seven items, seven colors, one per entry of the ModOtevirani array.
                    for (int i = 0; i < 7; i++)
                    {
                        Color postGetColor = GetColor(Convert.ToByte(i));
                        usedColors.Add(Convert.ToByte(i), string.Format("#{0:X2}{1:X2}{2:X2}", postGetColor.R, postGetColor.G, postGetColor.B));
                    }
                    break;

                case KodAgenda.ModDochazka:
                    radioLegenda.Items.Add(new ListEditItem(SetRadioTemplText(WebResourceManager.GetString("WebAccess_ModPristupu_DleTerminalu"), GetColor(0)), 0));
                    radioLegenda.Items.Add(new ListEditItem(SetRadioTemplText(WebResourceManager.GetString("WebAccess_ModPristupu_Prichod"), GetColor(1)), 1));
                    radioLegenda.Items.Add(new ListEditItem(SetRadioTemplText(WebResourceManager.GetString("WebAccess_ModPristupu_Odchod"), GetColor(2)), 2));

                    // Four colors for three items; index 3 falls past the array and comes back
                    // white.
                    for (int i = 0; i < 4; i++)
                    {
                        Color postGetColor = GetColor(Convert.ToByte(i));
                        usedColors.Add(Convert.ToByte(i), string.Format("#{0:X2}{1:X2}{2:X2}", postGetColor.R, postGetColor.G, postGetColor.B));
                    }
                    break;
            }


            // With no selection the first item is chosen, so SelectedItem is never null in
            // btnVloz_Click.
            radioLegenda.SelectedIndex = radioLegenda.SelectedIndex<0?0:radioLegenda.SelectedIndex;

            LiteralControl lc2 = new LiteralControl("</td><td>");
            Controls.Add(lc2);
            timeOd = new ASPxLabel();
            timeOd.ID = "timeOd";
            timeOd.ClientInstanceName = timeOd.ID;
            Controls.Add(timeOd);
            LiteralControl lc3 = new LiteralControl("</td><td>");
            Controls.Add(lc3);
            timeDo = new ASPxLabel();
            timeDo.ID = "timeDo";
            timeDo.ClientInstanceName = timeDo.ID;
            Controls.Add(timeDo);
            LiteralControl lc4 = new LiteralControl("</td><td>");
            Controls.Add(lc4);
            // Rendered but hidden: the script's second click calls btnVloz.DoClick to post back to
            // btnVloz_Click, and CausesValidation false keeps other validators from blocking that
            // postback.
            ASPxButton btn = new ASPxButton();
            Controls.Add(btn);
            btn.ID = "btnVloz";
            btn.Text = WebResourceManager.GetString("WebAccess_ModPristupu_Nastavit");
            btn.ClientInstanceName = btn.ID;
            btn.Click += new EventHandler(btnVloz_Click);
            btn.ClientVisible = false;
            btn.CausesValidation = false;
            LiteralControl lc5 = new LiteralControl("</td><td>");
            Controls.Add(lc5);
            LiteralControl lc6 = new LiteralControl("</td></tr></table>");
            Controls.Add(lc6);
        }

        /// <summary>
        /// Builds one legend item as a small table: a 30px swatch cell in the given color next to
        /// the text.
        /// </summary>
        private string SetRadioTemplText(string text, Color color)
        {
            string hexaColor = string.Format("#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B);
            string result = String.Format("<table><tr><td style=\"background-color:{1} !important;width:30px; border: 1px solid #ddd !important;\"></td><td style=\"padding-right:7px;\">{0}</td></tr></table>", text, hexaColor);
            return result;
        }
        /// <summary>
        /// Paints each data cell from its digit in EditValue and sets the tooltip and the qt and
        /// qint attributes the script reads. When EditValue is null, colors and clr are left unset;
        /// a non-empty value must hold at least 1056 characters.
        /// </summary>
        private void SetValue()
        {
            string value = String.Empty;

            if (EditValue != null)
            {
                value = (string)EditValue;
            }
            // ModOtevirani defaults to digit 2, the others to 0; this matches the default in
            // btnVloz_Click.
            byte defValueByte = 0;
            switch (KodAgenda)
            {
                case BRILAVIO.BriroVio.Client.Global.KodAgenda.ModPristupu:
                    defValueByte = 0;
                    break;
                case BRILAVIO.BriroVio.Client.Global.KodAgenda.ModDochazka:
                    defValueByte = 0;
                    break;
                case BRILAVIO.BriroVio.Client.Global.KodAgenda.ModOtevirani:
                    defValueByte = (byte)2;
                    break;
                case BRILAVIO.BriroVio.Client.Global.KodAgenda.ModAktualizace:
                    defValueByte = 0;
                    break;
            }

            // 24 × 4 × 11 = 1056 cells, indexed row by row.
            for (int i=0;i<((25-1)*4*11);i++)
            {
                // The integer division already truncates, so rowNumber is i / 96; for example i =
                // 100 gives row 1, column 4.
                int rowNumber = (int)Math.Ceiling((decimal)(i / ((25 - 1) * 4)));
                int columnNumber = i % ((25 - 1) * 4);

                if (EditValue != null)
                {
                    // An empty string paints every cell with the default digit; otherwise
                    // character i is parsed as the digit.
                    table.Rows[rowNumber + 1].Cells[columnNumber + 1].BackColor = GetColor(value.Length == 0 ? defValueByte : Convert.ToByte(value.Substring(i, 1)));
                    Color endColor = table.Rows[rowNumber + 1].Cells[columnNumber + 1].BackColor;
                    // The script restores this color when the drag rectangle changes.
                    table.Rows[rowNumber + 1].Cells[columnNumber + 1].Attributes["clr"] = string.Format("#{0:X2}{1:X2}{2:X2}", endColor.R, endColor.G, endColor.B);
                }
                // Column 5 on row 1 gives "<label> 01:15 - 01:30"; column 95 ends at "24:00".
                table.Rows[rowNumber + 1].Cells[columnNumber + 1].ToolTip = string.Format("{4} {0:00}:{1:00} - {2:00}:{3:00}", columnNumber / 4, (columnNumber % 4) * 15, (columnNumber + 1) / 4, ((columnNumber + 1) % 4) * 15,table.Rows[rowNumber + 1].Cells[0].Text);
                table.Rows[rowNumber + 1].Cells[columnNumber + 1].Attributes["qt"] = string.Format("{2} {0:00}:{1:00}", (columnNumber/4), (columnNumber%4)*15, table.Rows[rowNumber + 1].Cells[0].Text);
                // The script sends this index back as qint1 or qint2.
                table.Rows[rowNumber + 1].Cells[columnNumber + 1].Attributes["qint"] = i.ToString();
            }
        }

        /// <summary>
        /// Delegates to ModyBarvaDefinice, so an unknown digit yields white.
        /// </summary>
        private Color GetColor(byte Value)
        {
            return ModyBarvaDefinice.GetColorDef(KodAgenda,Value);
        }

        /// <summary>
        /// Returns the resource text for indexes 0–10 and an empty string for any other index.
        /// </summary>
        private string GetRowText(int RowHandle)
        {
            string rowText = string.Empty;
            switch (RowHandle)
            {
                case 0:
                    rowText = WebResourceManager.GetString("Access_ModHodnotaControl_RowIndicatorPondeli");
                    break;
                case 1:
                    rowText = WebResourceManager.GetString("Access_ModHodnotaControl_RowIndicatorUtery");
                    break;
                case 2:
                    rowText = WebResourceManager.GetString("Access_ModHodnotaControl_RowIndicatorStreda");
                    break;
                case 3:
                    rowText = WebResourceManager.GetString("Access_ModHodnotaControl_RowIndicatorCtvrtek");
                    break;
                case 4:
                    rowText = WebResourceManager.GetString("Access_ModHodnotaControl_RowIndicatorPatek");
                    break;
                case 5:
                    rowText = WebResourceManager.GetString("Access_ModHodnotaControl_RowIndicatorSobota");
                    break;
                case 6:
                    rowText = WebResourceManager.GetString("Access_ModHodnotaControl_RowIndicatorNedele");
                    break;
                case 7:
                    rowText = WebResourceManager.GetString("Access_ModHodnotaControl_RowIndicatorSvatek");
                    break;
                case 8:
                    rowText = WebResourceManager.GetString("Access_ModHodnotaControl_RowIndicatorS1");
                    break;
                case 9:
                    rowText = WebResourceManager.GetString("Access_ModHodnotaControl_RowIndicatorS2");
                    break;
                case 10:
                    rowText = WebResourceManager.GetString("Access_ModHodnotaControl_RowIndicatorS3");
                    break;
                default:
                    break;
            }
            return rowText;
        }


        /// <summary>
        /// Runs after Load on the postback, so the table already exists. It writes the selected
        /// legend digit into the rectangle between the two clicked cells, then repaints.
        /// </summary>
        private void btnVloz_Click(object sender, EventArgs e)
        {
            string QT1Text = (string)hdnQT.Get("qint1");
            string QT2Text = (string)hdnQT.Get("qint2");
            int ihour1 = Int32.Parse(QT1Text);
            int ihour2 = Int32.Parse(QT2Text);

            // With no value yet, it starts from a full 1056-character string of the agenda's
            // default digit.
            if (EditValue == null)
            {
                byte nevypl = 0;
                switch (KodAgenda)
                {
                    case BRILAVIO.BriroVio.Client.Global.KodAgenda.ModPristupu:
                        nevypl = (byte)0;
                        break;
                    case BRILAVIO.BriroVio.Client.Global.KodAgenda.ModDochazka:
                        nevypl = (byte)0;
                        break;
                    case BRILAVIO.BriroVio.Client.Global.KodAgenda.ModOtevirani:
                        nevypl = (byte)2;
                        break;
                    case BRILAVIO.BriroVio.Client.Global.KodAgenda.ModAktualizace:
                        nevypl = (byte)0;
                        break;
                }
                EditValue = new String(nevypl.ToString()[0], (25 - 1) * 4 * 11);
            }

            char[] newValues = ((string)EditValue).ToCharArray();

            // The item value is an Int32 and all legend values are 0–6, so its first character is
            // the whole digit.
            char newA = ((int)radioLegenda.SelectedItem.Value).ToString()[0];

            int rowSize = 96;//24 *4 

            // Example: qint1 = 100 and qint2 = 297 give columns 4 to 9, so indexes 100–105,
            // 196–201 and 292–297 change, the same rectangle _SOVR highlighted.
            for (int i = ihour1; i <= ihour2; i++)
			{
                int minAbsHour = ihour1 % rowSize;
                int maxAbsHour = ihour2 % rowSize;
                int curAbsHour = i % rowSize;

                if (curAbsHour >= minAbsHour && curAbsHour <= maxAbsHour)
                {
                    newValues[i] = newA;
                }
			}

            // Load already painted the old value, so SetValue repaints the cells from the new
            // string.
            EditValue = new String(newValues);
            SetValue();
        }

        #region IEditAble Members

        public bool EditAble
        {
            get
            {
                return editable;
            }
            set
            {
                editable = value;
            }
        }

        public bool Required { get; set;}

        public Control UserControl
        {
            get { return this; }
        }

        public object EditValue
        {
            get
            {
                try
                {
                    // Any exception while reading the hidden field is reported as null, which the
                    // other methods treat as no value yet.
                    return hdnQT.Get("EditValue");
                }
                catch
                {
                    return null;
                }                
            }
            set
            {
                hdnQT.Set("EditValue",value);
            }
        }

        public string AliasColumn { get; set;}

        private bool editable;

        /// <summary>
        /// Always reports the control as valid; Required is not checked here.
        /// </summary>
        public bool ValidateControl()
        {
            return true;
        }

        #endregion

        #region IEditAble Members


        public Unit Width
        {
            get;
            set;
        }

        #endregion

        private string validationGroupName;
        public string ValidationGroupName
        {
            get { return this.validationGroupName; }
            set { this.validationGroupName = value; }
        }
    }

    /// <summary>
    /// Holds a color table per agenda, where the array index is the digit stored in each grid cell.
    /// </summary>
    public static class ModyBarvaDefinice
    {
        private static Color[] ColorArrayModAktualizace = 
                                        new Color[] { Color.White, //0 volno
                                                      Color.FromArgb(255,192,128) //1 zakaz
                                                    };

        private static Color[] ColorArrayModDochazka = 
                                        new Color[] { Color.White, //0 dle terminalu volno
                                                      Color.FromArgb(128,192,255),   //1 prichod
                                                      Color.FromArgb(192,255,128)    //2 odchod
                                                    };

        private static Color[] ColorArrayModOtevirani = 
                                        new Color[] { Color.FromArgb(192,255,128), //0 volno
                                                      Color.FromArgb(255,192,128), //1 zakaz
                                                      Color.White, //2 Karta
                                                      Color.FromArgb(128,192,255), //3 PIN
                                                      Color.FromArgb(255,192,255),//4 Karta nebo Otisk
                                                      Color.FromArgb(192,192,192),//5 Karta a Otisk
                                                      Color.Black //6 Otisk
                                                    };

        private static Color[] ColorArrayModPristup = 
                                        new Color[] { Color.White, //0 volno
                                                      Color.FromArgb(255,192,128) //1 zakaz
                                                    };

        /// <summary>
        /// Digits past the end of the agenda's array, and agendas without a table, return white.
        /// </summary>
        public static Color GetColorDef(KodAgenda kodAgendaMod, byte value)
        {          
            switch (kodAgendaMod)
            {                
                case KodAgenda.ModAktualizace:
                    // A byte cannot be negative, so only the upper bound needs checking.
                    if (value >= ColorArrayModAktualizace.Length)
                        return Color.White;
                    return ColorArrayModAktualizace[value];
                    
                case KodAgenda.ModDochazka:
                    if (value >= ColorArrayModDochazka.Length)
                        return Color.White;
                    return ColorArrayModDochazka[value];
                
                case KodAgenda.ModOtevirani:
                    if (value >= ColorArrayModOtevirani.Length)
                        return Color.White;
                    return ColorArrayModOtevirani[value];
                
                case KodAgenda.ModPristupu:
                    if (value >= ColorArrayModPristup.Length)
                        return Color.White;
                    return ColorArrayModPristup[value];

                default:
                    return Color.White;
            } 
        }        
    }
}
