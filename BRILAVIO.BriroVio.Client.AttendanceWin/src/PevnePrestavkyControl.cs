/*
 * Edits the fixed breaks of a shift as plain text in a memo, one "hh:mm - hh:mm" line per break.
 * Parse turns the text into PevnaPrestavka items. The EditValue getter serializes them with
 * BinaryFormatter, and returns null when there are none. The setter deserializes the bytes back
 * into text. The setting flag keeps that write from being reported as a user change.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWin;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    /// <summary>
    /// Pevné přestávky směny: řádek na přestávku ve tvaru "hh:mm - hh:mm". Hodnota je
    /// List&lt;PevnaPrestavka&gt; binárně serializovaný (sloupec PevnePrestavky), null bez přestávek.
    /// </summary>
    public class PevnePrestavkyControl : SpecialControl
    {
        private readonly DevExpress.XtraEditors.MemoEdit memo = new DevExpress.XtraEditors.MemoEdit();
        /// <summary>
        /// Starts true; unlike the other controls, this constructor does not set EditAble, so the
        /// memo stays writable until EditAble is set.
        /// </summary>
        private bool editable = true;
        /// <summary>
        /// True only while the EditValue setter writes memo.Text. The change handler checks it so
        /// that loading a value does not call ThrowPropertyChangedEvent.
        /// </summary>
        private bool setting;

        public PevnePrestavkyControl()
        {
            memo.Dock = DockStyle.Fill;
            // Rozepsaný řádek (ještě ne "hh:mm - hh:mm") ani text zapsaný z hodnoty (setter EditValue) hodnotu nemění.
            memo.EditValueChanged += delegate
            {
                if (setting) return;
                // A line that does not parse yet, such as a half-typed "8:3", ends the handler
                // without calling ThrowPropertyChangedEvent.
                try { Parse(memo.Text); }
                catch (FormatException) { return; }
                ThrowPropertyChangedEvent();
            };
            Controls.Add(memo);
            Height = 80;
        }

        public override object EditValue
        {
            get
            {
                // Parse throws FormatException on malformed text, and the getter does not catch
                // it.
                List<PevnaPrestavka> prestavky = Parse(memo.Text);
                if (prestavky.Count == 0)
                    return null;
                using (MemoryStream ms = new MemoryStream())
                {
                    new BinaryFormatter().Serialize(ms, prestavky);
                    return ms.ToArray();
                }
            }
            set
            {
                StringBuilder sb = new StringBuilder();
                // Each break is written with two-digit hours and a "\r\n" line end, e.g. "08:30 -
                // 09:00".
                foreach (PevnaPrestavka prestavka in PevnaPrestavka.Deserialize(value as byte[]))
                    sb.AppendFormat("{0:hh\\:mm} - {1:hh\\:mm}\r\n", prestavka.Zacatek, prestavka.Konec);
                setting = true;
                memo.Text = sb.ToString();
                setting = false;
            }
        }

        /// <summary>
        /// Přestávky z textu, řádek "hh:mm - hh:mm"; prázdné řádky se přeskočí, jiný tvar vyhodí
        /// FormatException.
        /// </summary>
        public static List<PevnaPrestavka> Parse(string text)
        {
            List<PevnaPrestavka> result = new List<PevnaPrestavka>();
            // Splitting on both '\r' and '\n' with RemoveEmptyEntries handles "\r\n" and bare "\n"
            // line ends alike.
            foreach (string line in (text ?? string.Empty).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (line.Trim().Length == 0)
                    continue;
                // Exactly one dash is required. "8:30 - 9:00" gives "8:30 " and " 9:00", which
                // after trimming parse to 08:30 and 09:00; "8:30 - 9:00 -" gives three parts and
                // throws.
                string[] parts = line.Split('-');
                if (parts.Length != 2)
                    throw new FormatException(line);
                PevnaPrestavka prestavka = new PevnaPrestavka();
                prestavka.Zacatek = TimeSpan.ParseExact(parts[0].Trim(), @"h\:mm", CultureInfo.InvariantCulture);
                prestavka.Konec = TimeSpan.ParseExact(parts[1].Trim(), @"h\:mm", CultureInfo.InvariantCulture);
                result.Add(prestavka);
            }
            return result;
        }

        public override bool EditAble
        {
            get { return editable; }
            set { editable = value; memo.Properties.ReadOnly = !value; }
        }

        public override FormLayoutDefinition GetLayout()
        {
            return null;
        }

        public override void SetLayout(FormLayoutDefinition layoutDefinition)
        {
        }
    }
}
