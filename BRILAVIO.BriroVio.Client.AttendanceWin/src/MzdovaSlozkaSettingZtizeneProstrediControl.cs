/*
 * Edits one hazardous-environment wage component setting through paired editors: a value editor
 * and a "Výchozí hodnota" checkbox for approval, transfer (allowed flag, duration, unit), day
 * counting, time, money and days. Reading EditValue builds a new MzdovaSlozkaZtizeneProstredi in
 * GetValue, leaving a field untouched whenever its default checkbox is checked. Writing EditValue
 * runs SetValue, which checks the default checkbox for every null field when defaults are in use
 * and shows DefaultSetting's value there, disabled. Editor changes reach ThrowPropertyChangedEvent
 * unless nastavovani is set. DefaultSetting must be assigned before EditValue is written or a
 * default checkbox is ticked, because several of those paths read it without a null test.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.Controls.DevExpr.Interface;


namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
  /// <summary>
  /// Control pro zadavani a upravu mzdove slozky ztizeneho prostredi
  /// </summary>
  public partial class MzdovaSlozkaSettingZtizeneProstrediControl : SpecialControl, ILayoutControlLoadSave
  {
    #region Private props

    /// <summary>
    /// Urcuje zda maji byt prvky pro test povoleny k editaci
    /// </summary>
    protected bool editable;

    /// <summary>
    /// indikuje zda je povoleno pouzivat defaultni hodnoty mzdove slozky
    /// </summary>
    private bool useDefault;

    /// <summary>
    /// True while SetValue fills the editors with a given setting: that is no change to announce.
    /// </summary>
    private bool nastavovani;

    #endregion


    #region Public Props

    /// <summary>
    /// Typ zadavani mzdove slozky
    /// </summary>
    public TypSlozky TypSlozky { get; set; }
    

    /// <summary>
    /// Defaultni nastaveni mzdove slozky, ktere se pouzije pri prvotni inicializaci
    /// </summary>
    public MzdovaSlozkaZtizeneProstredi DefaultSetting { get; set; }

    #endregion

    #region Constructors


    /// <summary>
    /// Konstruktor bez pouziti defaultnich hodnot
    /// </summary>
    public MzdovaSlozkaSettingZtizeneProstrediControl() : this(false) { }

    
    /// <summary>
    /// identifikator pro ukladani layoutu
    /// </summary>
    private string layoutIdentifier = "MzdovaSlozkaSettingZtizeneProstrediControl";

    /// <summary>
    /// Contructior with UseDefault param
    /// </summary>
    public MzdovaSlozkaSettingZtizeneProstrediControl(bool UseDefault)
    {
      // Stored before InitializeComponent because the constructor, SetValue and the
      // default-checkbox handler all branch on it.
      useDefault = UseDefault;
      InitializeComponent();

      // Must follow InitializeComponent, which creates the editors the handlers are attached to.
      this.RegisterHandlers();

      // The duration spin stays read-only until the transfer checkbox becomes fully checked;
      // chckPovoliPrenos_CheckedChanged then unlocks it.
      this.spinPrenosTrvanlivost.EditAble = false;

      // Three-state checkboxes let approval and transfer show an undetermined state next to yes
      // and no, matching their bool? fields in the setting.
      chckPovoliPrenos.Properties.AllowGrayed = true;
      chckSchvalovat.Properties.AllowGrayed = true;

      Localize();

      // Only the layout items for the approval, transfer and day-counting default checkboxes are
      // hidden; the time, money and days ones stay visible and are kept unchecked by
      // DefaultValue_CheckedChanged.
      if (!UseDefault)
        this.DefaultCheckerHide();
    }
   #endregion


    /// <summary>
    /// Metoda registruje udalosti event handleru u prvku kontroly
    /// </summary>
    private void RegisterHandlers()
    {

      // All six default checkboxes share one handler, which tells them apart by sender.
      this.chbEnblPrenos.CheckedChanged += new EventHandler(DefaultValue_CheckedChanged);
      this.chbEnblSchvalovat.CheckedChanged += new EventHandler(DefaultValue_CheckedChanged);
      this.chbEnblZapocitani.CheckedChanged += new EventHandler(DefaultValue_CheckedChanged);
      this.chbEnblCas.CheckedChanged += new EventHandler(DefaultValue_CheckedChanged);
      this.chbEnblDny.CheckedChanged += new EventHandler(DefaultValue_CheckedChanged);
      this.chbEnblPenize.CheckedChanged += new EventHandler(DefaultValue_CheckedChanged);

      // Every value editor reports through EditValueChanged, so any user edit raises one
      // property-changed notification.
      this.chckPovoliPrenos.EditValueChanged += new EventHandler(EditValueChanged);
      this.chckSchvalovat.EditValueChanged += new EventHandler(EditValueChanged);

      // The unit radio group reports on SelectedIndexChanged rather than EditValueChanged.
      this.radioTypPrenosu.SelectedIndexChanged += new EventHandler(EditValueChanged);

      this.spinPrenosTrvanlivost.EditValueChanged += new EventHandler(EditValueChanged);
      this.timeCas.EditValueChanged += new EventHandler(EditValueChanged);
      this.spinDny.EditValueChanged += new EventHandler(EditValueChanged);
      this.spinPenize.EditValueChanged += new EventHandler(EditValueChanged);
      // The day-counting control raises PropertyChanged instead of EditValueChanged, so it has its
      // own forwarding handler.
      this.dayZapocitani.PropertyChanged +=new PropertyChangedEventHandler(dayZpocitani_PropertyChanged);
    }

    /// <summary>
    /// Mzetoda z gui elementu skryva elementy 
    /// use default
    /// </summary>
    public void DefaultCheckerHide()
    {
      // Items 5, 6 and 7 hold chbEnblSchvalovat, chbEnblPrenos and chbEnblZapocitani.
      this.layoutControlItem5.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
      this.layoutControlItem6.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
      this.layoutControlItem7.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
    }

    #region Implementace interface

    /// <summary>
    /// Property vraci aktualni hodnotu mzdove slozky
    /// </summary>
    public override object EditValue
    {
      get
      {
        // Each read builds a fresh object from the editors' current state.
        return GetValue();
      }
      set
      {
        // Skips refilling when the current content already equals the incoming value under the
        // type's == operator; the cast throws InvalidCastException for any other type, and
        // SetValue reads members of the value directly.
        if (GetValue() == (MzdovaSlozkaZtizeneProstredi)value) { return; }
        // The try/finally clears the flag even if filling throws, so later user edits are still
        // reported.
        nastavovani = true;
        try
        {
          SetValue((MzdovaSlozkaZtizeneProstredi)value);
        }
        finally
        {
          nastavovani = false;
        }
      }
    }




    /// <summary>
    /// Metoda nastavi popisky na prvcich komponenty na aktualni jazyk lokalizace
    /// </summary>
    private void Localize()
    {
    }

    /// <summary>
    /// MEtoda vraci aktualni obsah komponenty, ktery odpovida nastaveni mzdove slozky ztizeneho prostredi
    /// </summary>
    /// <returns>Aktualni nastaveni mzdove slozky ztizeneho prostredi zadane v komponente</returns>
    private MzdovaSlozkaZtizeneProstredi GetValue()
    {
      // Fields whose default checkbox is checked are never assigned below and keep whatever the
      // new object starts with.
      MzdovaSlozkaZtizeneProstredi retVal = new MzdovaSlozkaZtizeneProstredi();

      if (!this.chbEnblSchvalovat.Checked)
      {
        retVal.Schvalovat = (bool?)this.chckSchvalovat.EditValue;
      }
      if (!this.chbEnblPrenos.Checked)
      {
        retVal.PovolitPrenos = (bool?)this.chckPovoliPrenos.EditValue;

        // Duration and unit are read only when transfer is explicitly allowed; unchecked or grayed
        // clears both.
        if (retVal.PovolitPrenos != null && retVal.PovolitPrenos.Value)
        {
          // A duration of 0 means no limit and becomes null; the decimal spin value is cast to
          // int, so 2.7 would become 2.
          retVal.PrenosTrvanlivost = (this.spinPrenosTrvanlivost.Value != 0 ? (int?)this.spinPrenosTrvanlivost.Value : (int?)null);

          if (retVal.PrenosTrvanlivost != null)
          {
            // Radio positions map 0 to Den, 1 to Tyden, 2 to Mesic; no selection (-1) gives a null
            // unit. Example: allowed, duration 3, index 1 gives PrenosTrvanlivost 3 and PrenosTyp
            // Tyden.
            if (this.radioTypPrenosu.SelectedIndex == 0)
            {
              retVal.PrenosTyp = (byte)PrenosTyp.Den;
            }
            else if (this.radioTypPrenosu.SelectedIndex == 1)
            {
              retVal.PrenosTyp = (byte)PrenosTyp.Tyden;
            }
            else if (this.radioTypPrenosu.SelectedIndex == 2)
            {
              retVal.PrenosTyp = (byte)PrenosTyp.Mesic;
            }
            else
              retVal.PrenosTyp = null;
          }
          else
          {
            retVal.PrenosTyp = null;
          }
        }
        else
        {
          retVal.PrenosTyp = null;
          retVal.PrenosTrvanlivost = null;
        }
      }

      // The cast unboxes the control's EditValue, so it must hold an int or null.
      if (!this.chbEnblZapocitani.Checked)
        retVal.Platnost = (int?)this.dayZapocitani.EditValue;

      if (!this.chbEnblCas.Checked)
        retVal.Cas = (TimeSpan?)this.timeCas.EditValue;

      // A null spin value stays null; anything else is converted to decimal.
      if (!this.chbEnblPenize.Checked)
        retVal.Penize = this.spinPenize.EditValue == null ? null : (decimal?)Convert.ToDecimal(this.spinPenize.EditValue);

      // A null spin value stays null; anything else is converted to int.
      if (!this.chbEnblDny.Checked)
        retVal.Dny = this.spinDny.EditValue == null ? null : (int?)Convert.ToInt32(this.spinDny.EditValue);

      return retVal;
    }

    /// <summary>
    /// Metoda naplni komponentu hodnotou, ktera byla pozadovana
    /// </summary>
    /// <param name="Value">Nastaveni mzdove slozky ztizeneho prostredi urcene k naplneni komponenty </param>
    private void SetValue(MzdovaSlozkaZtizeneProstredi Value)
    {
      // A null field is shown as the default only when defaults are in use; without them a null is
      // shown as the empty value itself.
      if ((Value.PovolitPrenos == null) && useDefault)
      {
        // Checking the box also fires DefaultValue_CheckedChanged, which repeats the disabling and
        // filling done here.
        this.chbEnblPrenos.Checked = true;
        this.chckPovoliPrenos.Enabled = false;
        this.spinPrenosTrvanlivost.Enabled = false;
        this.radioTypPrenosu.Enabled = false;

        // Setting the transfer checkbox fires its CheckStateChanged handler; the two EditAble
        // lines after it then follow only the check state.
        this.chckPovoliPrenos.EditValue = DefaultSetting.PovolitPrenos;
        ///Nastaveni vychozi hodnoty
        this.spinPrenosTrvanlivost.EditAble = (this.chckPovoliPrenos.CheckState == CheckState.Checked);
        this.radioTypPrenosu.EditAble = (this.chckPovoliPrenos.CheckState == CheckState.Checked);
        // A null duration is shown as 0, which GetValue maps back to null.
        this.spinPrenosTrvanlivost.Value = DefaultSetting.PrenosTrvanlivost ?? 0;

        // Assigning (int)PrenosTyp values as indices assumes the enum numbers match the radio
        // order read by GetValue; a null unit preselects Mesic and an unknown byte leaves the
        // selection unchanged.
        if (DefaultSetting.PrenosTyp == null)
        {
          this.radioTypPrenosu.SelectedIndex = (int)PrenosTyp.Mesic;
        }
        else if (DefaultSetting.PrenosTyp == (byte)PrenosTyp.Den)
        {
          this.radioTypPrenosu.SelectedIndex = (int)PrenosTyp.Den;
        }
        else if (DefaultSetting.PrenosTyp == (byte)PrenosTyp.Tyden)
        {
          this.radioTypPrenosu.SelectedIndex = (int)PrenosTyp.Tyden;
        }
        else if (DefaultSetting.PrenosTyp == (byte)PrenosTyp.Mesic)
        {
          this.radioTypPrenosu.SelectedIndex = (int)PrenosTyp.Mesic;
        }
      }
      else
      {
        // Editors are not re-enabled here; that happens in DefaultValue_CheckedChanged only when
        // this box actually changes from checked to unchecked.
        this.chbEnblPrenos.Checked = false;
        this.chckPovoliPrenos.EditValue = Value.PovolitPrenos;

        this.spinPrenosTrvanlivost.EditAble = (this.chckPovoliPrenos.CheckState == CheckState.Checked);
        this.radioTypPrenosu.EditAble = (this.chckPovoliPrenos.CheckState == CheckState.Checked);
        this.spinPrenosTrvanlivost.Value = Value.PrenosTrvanlivost ?? 0;
        if (Value.PrenosTyp == null)
        {
          this.radioTypPrenosu.SelectedIndex = (int)PrenosTyp.Mesic;
        }
        else if (Value.PrenosTyp == (byte)PrenosTyp.Den)
        {
          this.radioTypPrenosu.SelectedIndex = (int)PrenosTyp.Den;
        }
        else if (Value.PrenosTyp == (byte)PrenosTyp.Tyden)
        {
          this.radioTypPrenosu.SelectedIndex = (int)PrenosTyp.Tyden;
        }
        else if (Value.PrenosTyp == (byte)PrenosTyp.Mesic)
        {
          this.radioTypPrenosu.SelectedIndex = (int)PrenosTyp.Mesic;
        }

      }

      // The remaining fields follow the same pattern as transfer: null plus defaults means checked
      // box, disabled editor, default shown; otherwise the given value.
      if ((Value.Schvalovat == null) && useDefault)
      {
        this.chbEnblSchvalovat.Checked = true;
        this.chckSchvalovat.Enabled = false;

        this.chckSchvalovat.EditValue = DefaultSetting.Schvalovat;
      }
      else
      {
        this.chbEnblSchvalovat.Checked = false;
        this.chckSchvalovat.EditValue = Value.Schvalovat;
      }

      if ((Value.Platnost == null) && useDefault)
      {
        this.chbEnblZapocitani.Checked = true;
        this.dayZapocitani.Enabled = false;

        this.dayZapocitani.EditValue = DefaultSetting.Platnost;
      }
      else
      {
        this.chbEnblZapocitani.Checked = false;
        this.dayZapocitani.EditValue = Value.Platnost;
      }

      if ((Value.Cas == null) && useDefault)
      {
        this.chbEnblCas.Checked = true;
        this.timeCas.Enabled = false;

        this.timeCas.EditValue = DefaultSetting.Cas;
      }
      else
      {
        this.chbEnblCas.Checked = false;
        this.timeCas.EditValue = Value.Cas;
      }

      if ((Value.Penize == null) && useDefault)
      {
        this.chbEnblPenize.Checked = true;
        this.spinPenize.Enabled = false;

        this.spinPenize.EditValue = DefaultSetting.Penize;
      }
      else
      {
        this.chbEnblPenize.Checked = false;
        this.spinPenize.EditValue = Value.Penize;
      }

      if ((Value.Dny == null)&& useDefault)
      {
        this.chbEnblDny.Checked = true;
        this.spinDny.Enabled = false;

        this.spinDny.EditValue = DefaultSetting.Dny;
      }
      else
      {
        this.chbEnblDny.Checked = false;
        this.spinDny.EditValue = Value.Dny;
      }
    }

    /// <summary>
    /// Vraci aktualni rozlozeni obsahovych prvku
    /// </summary>
    /// <returns>objetk pro ulozeni do file streamu</returns>
    public override FormLayoutDefinition GetLayout()
    {
      // Layout persistence is delegated entirely to the embedded layout control.
      return this.editLayoutControl.GetLayout();
    }

    /// <summary>
    /// Metoda zaridi nacteni predane definice rozlozeni obsahovych prvku na gui
    /// </summary>
    /// <param name="layoutDefinition"> definice rozlozeni obsahovych prvku ulozena ve file streamu</param>
    public override void SetLayout(FormLayoutDefinition layoutDefinition)
    {
      this.editLayoutControl.SetLayout(layoutDefinition);

    }


  

    /// <summary>
    /// Property for telling whether controls are enabled to edit 
    /// </summary>
    public override bool EditAble
    {
      get
      {
        return editable;
      }
      set
      {
        // Value editors use EditAble, while the default checkboxes use Enabled.
        this.radioTypPrenosu.EditAble = value;
        this.spinPrenosTrvanlivost.EditAble = value;
        this.chckPovoliPrenos.EditAble = value;
        this.chckSchvalovat.EditAble = value;
        this.dayZapocitani.EditAble = value;

        this.chbEnblPrenos.Enabled = value;
        this.chbEnblSchvalovat.Enabled = value;
        this.chbEnblZapocitani.Enabled = value;
        this.timeCas.EditAble = value;
        this.spinDny.EditAble = value;
        this.spinPenize.EditAble = value;

        this.chbEnblCas.Enabled = value;
        this.chbEnblDny.Enabled = value;
        this.chbEnblPenize.Enabled = value;

        // Stored so chckPovoliPrenos_CheckedChanged can keep duration and unit read-only on a
        // read-only control.
        editable = value;
      }
    }

    #endregion
    /// <summary>
    /// Metoda zaridi podporu default hodnot pri zaskrtnuti jednotlivych checkboxu, metoda obsluhuje eventy CheckedChanged
    /// </summary>
    /// <param name="sender">Objekt spoustejici event</param>
    /// <param name="e">Metoda se strany edit systemu nevyuziva</param>
    private void DefaultValue_CheckedChanged(object sender, EventArgs e)
    {
      // Checking a default box disables its editors and loads DefaultSetting's values; unchecking
      // only re-enables them and keeps the shown values as new editable content.
      if (sender == this.chbEnblPrenos)
      {
        this.chckPovoliPrenos.Enabled = !(sender as CheckEdit).Checked;
        this.spinPrenosTrvanlivost.Enabled = !(sender as CheckEdit).Checked;
        this.radioTypPrenosu.Enabled = !(sender as CheckEdit).Checked;

        // Same mapping of DefaultSetting's unit to radio positions as in SetValue, with null
        // meaning Mesic.
        if ((sender as CheckEdit).Checked)
        {
          this.chckPovoliPrenos.EditValue = DefaultSetting.PovolitPrenos;
          ///Nastaveni vychozi hodnoty
          this.spinPrenosTrvanlivost.EditAble = (this.chckPovoliPrenos.CheckState == CheckState.Checked);
          this.radioTypPrenosu.EditAble = (this.chckPovoliPrenos.CheckState == CheckState.Checked);
          this.spinPrenosTrvanlivost.Value = DefaultSetting.PrenosTrvanlivost ?? 0;

          if (DefaultSetting.PrenosTyp == null)
          {
            this.radioTypPrenosu.SelectedIndex = (int)PrenosTyp.Mesic;
          }
          else if (DefaultSetting.PrenosTyp == (byte)PrenosTyp.Den)
          {
            this.radioTypPrenosu.SelectedIndex = (int)PrenosTyp.Den;
          }
          else if (DefaultSetting.PrenosTyp == (byte)PrenosTyp.Tyden)
          {
            this.radioTypPrenosu.SelectedIndex = (int)PrenosTyp.Tyden;
          }
          else if (DefaultSetting.PrenosTyp == (byte)PrenosTyp.Mesic)
          {
            this.radioTypPrenosu.SelectedIndex = (int)PrenosTyp.Mesic;
          }
        }
      }
      else if (sender == this.chbEnblSchvalovat)
      {
        this.chckSchvalovat.Enabled = !(sender as CheckEdit).Checked;
        if ((sender as CheckEdit).Checked)
        {
          this.chckSchvalovat.EditValue = DefaultSetting.Schvalovat;
        }
      }
      else if (sender == this.chbEnblZapocitani)
      {
        this.dayZapocitani.Enabled = !(sender as CheckEdit).Checked;
        if ((sender as CheckEdit).Checked)
        {
          this.dayZapocitani.EditValue = DefaultSetting.Platnost;
        }
      }

      else if (sender == this.chbEnblCas)
      {
        this.timeCas.Enabled = !(sender as CheckEdit).Checked;
        // Time, days and money test DefaultSetting for null before reading it; approval, transfer
        // and day counting above do not.
        if ((sender as CheckEdit).Checked && DefaultSetting != null)
        {
          this.timeCas.EditValue = DefaultSetting.Cas;
        }
      }

      else if (sender == this.chbEnblDny)
      {
        this.spinDny.Enabled = !(sender as CheckEdit).Checked;
        if ((sender as CheckEdit).Checked && DefaultSetting != null)
        {
          this.spinDny.EditValue = DefaultSetting.Dny;
        }
      }

      else if (sender == this.chbEnblPenize)
      {
        this.spinPenize.Enabled = !(sender as CheckEdit).Checked;
        if ((sender as CheckEdit).Checked && DefaultSetting != null)
        {
          this.spinPenize.EditValue = DefaultSetting.Penize;
        }
      }



      // Without defaults a checked box is unchecked at once; that change re-enters this handler
      // with Checked false, which re-enables the editors.
      if (!this.useDefault)
      {
        (sender as CheckEdit).Checked = false;
      }

    }

    /// <summary>
    /// Metoda zajistuje povoleni nebo znepristupneni komponent spinPrenosTrvanlivost a radioTypPrenosu, metoda obsluhuje event CheckedChanged
    /// </summary>
    /// <param name="sender">Objekt spoustejici udalost</param>
    /// <param name="e">Argumenty udalosti</param>
    private void chckPovoliPrenos_CheckedChanged(object sender, EventArgs e)
    {
      // Attached to CheckStateChanged in the designer; duration and unit are editable only when
      // transfer is fully checked, not grayed, and the whole control is editable.
      this.spinPrenosTrvanlivost.EditAble = (this.chckPovoliPrenos.CheckState == CheckState.Checked) && this.editable;
      this.radioTypPrenosu.EditAble = (this.chckPovoliPrenos.CheckState == CheckState.Checked) && this.editable;
    }

    private void dayZpocitani_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Changes made while SetValue fills the editors are not announced.
      if (nastavovani)
        return;
      ThrowPropertyChangedEvent();
    }

   /// <summary>
   /// Shared by all value editors; suppressed during SetValue like the day-counting handler.
   /// </summary>
   private void EditValueChanged(object sender, EventArgs e)
    {
      if (nastavovani)
        return;
      ThrowPropertyChangedEvent();
    }

    /// <summary>
    /// The explicit interface members forward to the public overrides, so both routes give the same
    /// layout.
    /// </summary>
    FormLayoutDefinition ILayoutControlLoadSave.GetLayout()
    {
      return this.GetLayout();
    }

    void ILayoutControlLoadSave.SetLayout(FormLayoutDefinition layoutDefinition)
    {
      this.SetLayout(layoutDefinition);
    }

    string ILayoutControlLoadSave.GetLayoutIdentifier()
    {
      // The fixed identifier is the class name, under which the layout is stored.
      return layoutIdentifier;
    }

  }
}
