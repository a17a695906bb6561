/*
 * A spin editor for a Perioda, which is a whole number (Hodnota) plus a unit (Jednotka). The base
 * spin editor holds only the number, while the unit is shown as a suffix in the edit mask and
 * changed with an extra button. User changes to the number create a new Perioda with the same
 * unit; a button click keeps the number and moves to the next unit.
 */
using System;
using System.Text;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.Access;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
	/// <summary>
	/// Control pro editaci PeriodaEditoru
	/// </summary>
	public class PeriodaSpinEdit : SpinEdit
	{
		#region Fields

		private Perioda editValue;
		private EditorButton unitsButton;

		#endregion

		#region Properties

		/// <summary>
		/// Editovana hodnota tohoto editu
		/// </summary>
		public new Perioda EditValue
		{
			get { return editValue; }
			set
			{
				// Equality here uses Perioda's == operator; an equal value leaves the base value
				// and the mask untouched.
				if (editValue == value) { return; }

				editValue = value;

				// The base editor receives only the number, boxed, or null when no period is set.
				base.EditValue = (value == null) ? null : (Object)value.Hodnota;
				RefreshEditMask();
			}
		}
		private EditorButton UnitsButton
		{
			get
			{
				if (unitsButton == null)
				{
					// Created once and reused, so the button added in the constructor is the same
					// instance that ButtonClick compares against.
					unitsButton = new EditorButton(ButtonPredefines.Glyph,
							String.Empty, -1, true, true, false,
							DevExpress.Utils.HorzAlignment.Center, null);
				}
				return unitsButton;
			}
		}
		#endregion

		#region Constructors

		/// <summary>
		/// Konstruktor
		/// </summary>
		public PeriodaSpinEdit()
		{
			this.EndEditOnTextChange = true;

			this.Properties.IsFloatValue = false;
			// Matches the four-digit mask "###0", and IsFloatValue false keeps values whole.
			this.Properties.MaxValue = 9999;
			base.EditValue = null;
			RefreshEditMask();

			this.ButtonClick += new ButtonPressedEventHandler(PeriodaSpinEdit_ButtonClick);
			this.EditValueChanged += new EventHandler(PeriodaSpinEdit_EditValueChanged);

            this.Properties.Buttons.Add(UnitsButton);
			Localize();
		}

		#endregion

		#region Private Methods

		private void Localize()
		{
			UnitsButton.Caption = ResourceManager.ObjectRM.GetString("Access_PeriodaEditor_UnitsButtonCaption");
		}

		private void RefreshEditMask()
		{
			String unitStr = String.Empty;

			if (EditValue != null)
			{
				switch (EditValue.Jednotka)
				{
					case PeriodaJednotka.s:
						unitStr = ResourceManager.ObjectRM.GetString("Access_PeriodaEditor_UnitSecond");
						break;
					case PeriodaJednotka.m:
						unitStr = ResourceManager.ObjectRM.GetString("Access_PeriodaEditor_UnitMinute");
						break;
					case PeriodaJednotka.h:
						unitStr = ResourceManager.ObjectRM.GetString("Access_PeriodaEditor_UnitHour");
						break;
				}
			}

			// The unit text follows the number in the mask, so 15 with a minute unit displays as
			// 15 plus the minute resource string; with no value the suffix is empty.
			this.Properties.Mask.EditMask = String.Format("###0 {0}", unitStr);
			this.Properties.Mask.UseMaskAsDisplayFormat = true;
		}

		#endregion

		#region EventHandlers

		private void PeriodaSpinEdit_EditValueChanged(object sender, EventArgs e)
		{
			if (EditValue == null) { return; }
			// The spin editor holds a decimal, which is unboxed first and then narrowed to int.
			int val= (int)(decimal)base.EditValue;
			if (val != EditValue.Hodnota)
			{
				EditValue = new Perioda(val, EditValue.Jednotka);
			}
		}

		private void PeriodaSpinEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			if (e.Button != UnitsButton) { return; }
			if (EditValue == null) { return; }

			int jednotka = (int)EditValue.Jednotka;
			// Adds one to the unit's numeric value, wrapping to 0 after h.
			jednotka = (jednotka == (int)PeriodaJednotka.h) ? 0 : jednotka + 1;

			EditValue = new Perioda(EditValue.Hodnota, (PeriodaJednotka)jednotka);
			// Only the unit changed and the base number did not, so listeners are notified
			// explicitly.
			RaiseEditValueChanged();
		}

		#endregion
	}
}
