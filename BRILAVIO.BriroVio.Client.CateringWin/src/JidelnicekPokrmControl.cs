/*
 * Shows and edits a single menu item, which is either a meal (Jidlo) or a meal supplement
 * (DoplnekJidla); TypDetailu picks which one. SetValue copies the object's fields into the editors
 * and keeps a reference to it. GetValue writes the editor contents back into that same object and
 * returns it, and the EditValue property runs both. Picking a dish in transferEdit1 refreshes the
 * dish-derived fields through SetPokrmValue. Picking a meal type in transferEdit2 inside
 * frmDialogJidlo loads a fresh price. The static order-code fields are shared by every instance
 * and hold the code that was last loaded.
 */
namespace BRILAVIO.BriroVio.Client.CateringWin
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Text;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using BRILAVIO.BriroVio.Client.Catering;
    using BRILAVIO.BriroVio.Client.Global;
    using BRILAVIO.BriroVio.Client.GlobalWin;
    using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
    using static BRILAVIO.BriroVio.Client.GlobalWin.ResourceManager;
    

    public partial class JidelnicekPokrmControl : SpecialControl
    {

        /// <summary>
        /// Chooses whether GetValue and SetValue work on jidlo or on doplnek. For any other value,
        /// GetValue returns null and SetValue changes nothing.
        /// </summary>
        private TypDetailuEnum typDetailu;
        /// <summary>
        /// Only stored and returned through EditAble.
        /// </summary>
        private bool editable;
        /// <summary>
        /// Starts as true in the constructor. The JeObjednano setter turns the price control and
        /// both pickers on or off together.
        /// </summary>
        private bool jeObjednano;

        
        /// <summary>
        /// The object last passed to SetValue in meal mode. GetValue changes it in place, so the
        /// caller receives the same instance with the edits applied.
        /// </summary>
        private Jidlo jidlo;
        private Jidelnicek jidelnicek;
        private DoplnekJidla doplnek;
        /// <summary>
        /// Read by SetPokrmValue as an integer in the dish list filter, so it must be set before a
        /// value is loaded.
        /// </summary>
        private DruhPokrmuEnum druhPokrmu;
        private Guid id_vydejny;


        /// <summary>
        /// Static, so all instances share it. Each meal load through SetValue overwrites it, which
        /// means it holds the order code as it was before the user edited it.
        /// </summary>
        private static string editObjKodJidlo;
        private static string editObjKodDoplnek;


        public JidelnicekPokrmControl()
        {
            InitializeComponent();

            // Set before Localize because Localize picks the lblTyp caption from it. Setting
            // TypDetailu later does not run Localize again.
            typDetailu = TypDetailuEnum.Jidlo;
            Localize();
            // Disables the six fields that only display data. The names, order code, portion
            // counts, price and pickers are not affected.
            SetEditable( false );
            // Subscribed after InitializeComponent, so the designer's EditValue = null assignments
            // do not run these handlers.
            this.transferEdit1.EditValueChanged += new EventHandler( transferEdit1_EditValueChanged );
            this.transferEdit2.EditValueChanged += new EventHandler( cmbTyp_SelectedIndexChanged );
            // The type picker starts locked. The JeObjednano setter can restore EditAble, but it
            // does not reset Properties.ReadOnly.
            this.transferEdit2.EditAble = false;
            this.transferEdit2.Properties.ReadOnly = true;
            this.jeObjednano = true;
        }


        /// <summary>
        /// Runs only when the parent is frmDialogJidlo and a type is selected. It asks the server
        /// for the type's structured price, gives it a new IdRecord and IsNew = true, and shows it.
        /// If the type has no price, an empty price with a new id replaces the current one.
        /// Clearing the picker leaves the price unchanged.
        /// </summary>
        private void cmbTyp_SelectedIndexChanged( object sender, EventArgs e )
        {
            //podmínka vlastní formulář
            if (Parent is frmDialogJidlo)
            {
                if(transferEdit2.EditValue != null)
                {
                    BRILAVIO.BriroVio.Client.Catering.TypJidla _typ = (BRILAVIO.BriroVio.Client.Catering.TypJidla)transferEdit2.EditValue;
                    CenaStrukturovana cenaStrukturovana = new TypJidlaClient().GetCenaStrukturovana(_typ);
                    if (cenaStrukturovana != null)
                    {
                        cenaStrukturovana.IdRecord = Guid.NewGuid();
                        cenaStrukturovana.IsNew = true;
                        this.cenaControl1.EditValue = cenaStrukturovana;
                    }
                    else
                    {
                        cenaStrukturovana = new CenaStrukturovana(Guid.NewGuid());
                        this.cenaControl1.EditValue = cenaStrukturovana;
                    }
                }
            }
        }

        /// <summary>
        /// Set this before assigning EditValue, because SetValue casts the value to the class for
        /// this mode. A value of the other class fails the cast.
        /// </summary>
        public TypDetailuEnum TypDetailu
        {
            get { return typDetailu; }
            set { typDetailu = value; }
        }

        public DruhPokrmuEnum DruhPokrmu
        {
            get { return druhPokrmu; }
            set { druhPokrmu = value; }
        }

        /// <summary>
        /// Vrati predchozi objednavaci kod jidla
        /// </summary>
        public static string EditObjKodJidlo
        {
            get { return JidelnicekPokrmControl.editObjKodJidlo; }
        }

        /// <summary>
        /// Vrati predchozi objednavaci kod doplnku
        /// </summary>
        public static string EditObjKodDoplnek
        {
            get { return JidelnicekPokrmControl.editObjKodDoplnek; }
        }

        /// <summary>
        /// false disables the price control and makes both pickers non-editable; true enables them
        /// again.
        /// </summary>
        public bool JeObjednano
        {
            set
            {
                jeObjednano = value;
                cenaControl1.Enabled = jeObjednano;
                this.transferEdit2.EditAble = jeObjednano;
                this.transferEdit1.EditAble = jeObjednano;
            }
            get { return jeObjednano; }
        }

        /// <summary>
        /// Reads captions from the shared resource manager by key. lblTyp's caption depends on
        /// typDetailu at the time of the call.
        /// </summary>
        private void Localize()
        {
            this.lblDruhJidla.Text = ObjectRM.GetString( "Catering_PokrmControl_DruhJidla" );
            this.lblSkupinaPokrmu.Text = ObjectRM.GetString( "Catering_PokrmControl_SkupinaPokrmu" );            
            this.lblObjednano.Text = ObjectRM.GetString( "Catering_PokrmControl_Objednano" );
            this.lblVydano.Text = ObjectRM.GetString( "Catering_PokrmControl_Vydano" );
            this.lblKjPorci.Text = ObjectRM.GetString( "Catering_PokrmControl_KjPorci" );

            this.grbPokrm.Text = ObjectRM.GetString( "Catering_PokrmControl_Pokrm" );
            this.lblPokrmNazev.Text = ObjectRM.GetString( "Catering_PokrmControl_PokrmNazev" );
            this.lblPokrmPopis.Text = ObjectRM.GetString( "Catering_PokrmControl_PokrmPopis" );

            this.lblJidloNazev.Text = ObjectRM.GetString( "Catering_PokrmControl_JidloNazev" );
            this.lblJidloPopis.Text = ObjectRM.GetString( "Catering_PokrmControl_JidloPopis" );
            this.grbJidloVJidelnicku.Text = ObjectRM.GetString( "Catering_PokrmControl_JidloVJidelnicku" );

            this.lblObjKod.Text = ObjectRM.GetString( "Catering_PokrmControl_ObjKod" );
            this.lblMaxPocetPorci.Text = ObjectRM.GetString( "Catering_PokrmControl_MaxPocetPorci" );
            this.lblRezervaPorci.Text = ObjectRM.GetString( "Catering_PokrmControl_RezervaPorci" );

            this.transferEdit1.ToolTip = ObjectRM.GetString( "Catering_PokrmControl_PokrmNazevToolTip" );
            this.txtJidloNazev.ToolTip = ObjectRM.GetString( "Catering_PokrmControl_JidloNazevToolTip" );

            if (typDetailu == TypDetailuEnum.Jidlo)
            {
                this.lblTyp.Text = ObjectRM.GetString( "Catering_PokrmControl_TypJidla" );
            }
            else if (typDetailu == TypDetailuEnum.Doplnek)
            {
                this.lblTyp.Text = ObjectRM.GetString( "Catering_PokrmControl_DruhPokrmu" );
            }            
        }

        /// <summary>
        /// Affects only the read-only display fields: meal kind, dish groups, ordered, issued, kJ
        /// per portion and dish description.
        /// </summary>
        private void SetEditable( bool isEnabled )
        {

            this.txtDruhJidla.Enabled = isEnabled;
            this.txtSkupinaPokrmu.Enabled = isEnabled;
            this.txtObjednano.Enabled = isEnabled;
            this.txtVydano.Enabled = isEnabled;
            this.txtKjPorci.Enabled = isEnabled;
            this.txtPokrmPopis.Enabled = isEnabled;
        }

        /// <summary>
        /// Copies the editors into the stored object. Ordered and issued counts are parsed from
        /// text with ConvertUtils.GetIntValue. The spin editors give decimals, which
        /// Convert.ToInt32 turns into int; their N00 mask and IsFloatValue = false keep them whole
        /// numbers. A picker or price control that is null leaves the object's existing Pokrm,
        /// TypJidla or Cena unchanged.
        /// </summary>
        private object GetValue()
        {
            if (typDetailu == TypDetailuEnum.Jidlo)
            {
                if (jidlo != null)
                {
                    if (this.transferEdit1.EditValue != null)
                    {
                        jidlo.Pokrm = (Pokrm)this.transferEdit1.EditValue;
                    }

                    jidlo.NyniObjednano = ConvertUtils.GetIntValue( this.txtObjednano.Text );
                    jidlo.NyniVydano = ConvertUtils.GetIntValue( this.txtVydano.Text );
                    jidlo.NazevJidla = this.txtJidloNazev.Text;
                    jidlo.PopisJidla = this.txtJidloPopis.Text;
                    jidlo.ObjednavaciKod = this.txtObjKod.Text;
                    jidlo.MaxPorci = Convert.ToInt32( this.txtMaxPocetPorci.Value );
                    jidlo.RezervaPorci = Convert.ToInt32(this.txtRezervaPorci.Value);

                    if (cenaControl1.EditValue != null)
                    {
                        jidlo.Cena = (CenaStrukturovana)this.cenaControl1.EditValue;

                    }

                    if(this.transferEdit2.EditValue != null)
                    {
                        jidlo.TypJidla = (BRILAVIO.BriroVio.Client.Catering.TypJidla)this.transferEdit2.EditValue;
                    }

                    return jidlo;
                }
            }
            else if (typDetailu == TypDetailuEnum.Doplnek)
            {
                if (doplnek != null)
                {
                    if (this.transferEdit1.EditValue != null)
                    {
                        doplnek.Pokrm = (Pokrm)this.transferEdit1.EditValue;
                    }

                    doplnek.NyniObjednano = ConvertUtils.GetIntValue( this.txtObjednano.Text );
                    doplnek.NyniVydano = ConvertUtils.GetIntValue( this.txtVydano.Text );
                    doplnek.NazevDoplnku = this.txtJidloNazev.Text;
                    doplnek.PopisJidla = this.txtJidloPopis.Text;
                    doplnek.ObjednavaciKod = this.txtObjKod.Text;
                    doplnek.MaxPorci = Convert.ToInt32(this.txtMaxPocetPorci.Value);

                    if (cenaControl1.EditValue != null)
                    {
                        doplnek.Cena = (CenaStrukturovana)this.cenaControl1.EditValue;
                    }
                    return doplnek;
                }
            }            
            // Reached when nothing is loaded for the current mode or when the mode is neither of
            // the two.
            return null;
        }

        /// <summary>
        /// Replaces the stored object with value. A null value clears the reference but leaves the
        /// editors showing the old data.
        /// </summary>
        private void SetValue( object value )
        {
            if ( TypDetailu == TypDetailuEnum.Jidlo )
            {
                jidlo = ( Jidlo ) value;
                if ( jidlo != null )
                {
                    this.txtObjednano.Text = jidlo.NyniObjednano.ToString();
                    this.txtVydano.Text = jidlo.NyniVydano.ToString();
                    // Runs before the name and description are filled. SetPokrmValue copies the
                    // dish's name only into empty fields, and the next lines then overwrite those
                    // fields with the meal's own texts.
                    SetPokrmValue( jidlo.Pokrm );
                    // Reads the jidlo field assigned above, so it must come after that assignment.
                    SetTypValue( jidlo );
                    this.txtJidloNazev.Text = jidlo.NazevJidla;
                    this.txtJidloPopis.Text = jidlo.PopisJidla;
                    this.txtObjKod.Text = jidlo.ObjednavaciKod;
                    JidelnicekPokrmControl.editObjKodJidlo = jidlo.ObjednavaciKod;
                    // SpinEdit.Value is a decimal, so the int counts are cast to decimal.
                    txtMaxPocetPorci.Value = (decimal)jidlo.MaxPorci;
                    txtRezervaPorci.Value = (decimal)jidlo.RezervaPorci;

                    
                    if (jidlo.DruhJidla != null)
                    {
                        this.txtDruhJidla.Text = jidlo.DruhJidla.Nazev;

                        SetTypValue(jidlo);
                    }
                    if (jidlo.Cena != null)
                    {
                        cenaControl1.EditValue = jidlo.Cena;
                    }
                }

            }
            else if ( TypDetailu == TypDetailuEnum.Doplnek )
            {
                doplnek = ( DoplnekJidla ) value;
                if ( doplnek != null )
                {
                    this.txtObjednano.Text = doplnek.NyniObjednano.ToString();
                    this.txtVydano.Text = doplnek.NyniVydano.ToString();
                    SetPokrmValue( doplnek.Pokrm );
                    this.txtJidloNazev.Text = doplnek.NazevDoplnku;
                    this.txtJidloPopis.Text = doplnek.PopisJidla;
                    this.txtObjKod.Text = doplnek.ObjednavaciKod;
                    JidelnicekPokrmControl.editObjKodDoplnek = doplnek.ObjednavaciKod;
                    txtMaxPocetPorci.Value = (decimal)doplnek.MaxPorci;
                    
                    
                    if(doplnek.DruhJidla != null)
                    {
                        this.txtDruhJidla.Text = doplnek.DruhJidla.Nazev;

                        // Shows the dish kind of the supplement's dish in the type picker instead
                        // of a meal type.
                        this.SetDruhPokrmu(doplnek);
                    }
                    if (doplnek.Cena != null)
                    {
                        cenaControl1.EditValue = doplnek.Cena;
                    }
                    // Supplements have no portion reserve, so both the label and the editor are
                    // hidden.
                    this.lblRezervaPorci.Visible = false;
                    this.txtRezervaPorci.Visible = false;
                }
            }
        }


        /// <summary>
        /// Rebuilds the dish picker's settings on every call. The filter keeps only dishes of the
        /// current druhPokrmu with Stav=1; if druhPokrmu casts to 2, the condition is
        /// "BASE.DruhPokrmu=2 AND BASE.Stav=1". For a null dish only the picker is reconfigured.
        /// </summary>
        private void SetPokrmValue( Pokrm pokrm )
        {
            this.transferEdit1.ListKodAgenda = new List<KodAgenda>( new KodAgenda[] { KodAgenda.Pokrm } );
            this.transferEdit1.AcceptEditAbleSettingForButtonsEnabled = true;
            this.transferEdit1.AcceptEditAbleSettingForReadOnly = true;
            this.transferEdit1.ButtonAgendaVisibleAlways = false;
            this.transferEdit1.DrawItemImage = false;
            this.transferEdit1.EnableDeleteSystem = true;
            this.transferEdit1.ListCondition = string.Format("BASE.DruhPokrmu={0} AND BASE.Stav=1", (int)druhPokrmu);
            
            if (pokrm != null)
            {
                // If this assignment raises EditValueChanged, transferEdit1_EditValueChanged calls
                // this method again with the same dish.
                this.transferEdit1.EditValue = pokrm;                
                // zobrazi KJ na porci zvoleneho pokrmu
                txtKjPorci.Text = Convert.ToString( pokrm.KjNaPorci );
                txtPokrmPopis.Text = pokrm.UpresneniNazvu;
                // Makes a server call for each dish that is shown.
                txtSkupinaPokrmu.Text = GetSkupinaPokrmu( pokrm );

                // Dish texts serve only as defaults, so a name or description the user has already
                // entered is kept.
                if ( string.IsNullOrEmpty( txtJidloNazev.Text ) )
                {
                    txtJidloNazev.Text = pokrm.Nazev;
                }

                if ( string.IsNullOrEmpty( txtJidloPopis.Text ) )
                {
                    txtJidloPopis.Text = pokrm.UpresneniNazvu;
                }

                //podmínka vlastní formulář
                if(Parent is frmDialogDoplnekJidla)
                {
                    if (pokrm!= null)
                    {
                        // In the supplement dialog, the dish's price is loaded as a new record
                        // with a fresh id. If the dish has no price, the current price stays.
                        CenaStrukturovana cenaStrukturovana = new PokrmClient().GetCenaStrukturovana(pokrm);
                        if (cenaStrukturovana != null)
                        {
                            cenaStrukturovana.IdRecord = Guid.NewGuid();
                            cenaStrukturovana.IsNew = true;
                            this.cenaControl1.EditValue = cenaStrukturovana;
                        }
                    }
                  }
               }
            }


        /// <summary>
        /// Sets the type picker to the TypJidla agenda. In frmDialogJidlo it limits the list to
        /// types of the dialog's DruhJidla that are offered at the dialog's Vydejna and have
        /// stav=1, with both ids written quoted into the condition.
        /// </summary>
        private void SetTypValue( Jidlo jidloTyp )
        {
            this.transferEdit2.ListKodAgenda = new List<KodAgenda>( new KodAgenda[] { KodAgenda.TypJidla } );
            this.transferEdit2.AcceptEditAbleSettingForButtonsEnabled = true;
            this.transferEdit2.AcceptEditAbleSettingForReadOnly = true;
            this.transferEdit2.ButtonAgendaVisibleAlways = false;
            this.transferEdit2.DrawItemImage = false;
            this.transferEdit2.EnableDeleteSystem = true;
            DruhJidla druhJidla = null;
            Vydejna vyd = null;

            //podmínka vlastní formulář
            if(Parent is frmDialogJidlo)
            {
                druhJidla = ((frmDialogJidlo)Parent).DruhJidla;
                
            } 
            if(Parent is frmDialogJidlo)
            {
                vyd = ((frmDialogJidlo)Parent).Vydejna;
            }
            // Without a meal kind, the previous ListCondition stays in place.
            if(druhJidla != null)
            {
            this.transferEdit2.ListCondition = string.Format("BASE.ID_DruhJidla='{0}' AND BASE.ID_TypJidla in (select ID_TypJidla from VydejnaTypyJidel where ID_Vydejna='{1}') AND stav=1", druhJidla.IdRecord, vyd.IdRecord);
            }

            // A type is selected only when it exists and has a Kod. Otherwise the picker keeps
            // whatever it showed before.
            if (jidlo.TypJidla != null)
            {
                if(jidlo.TypJidla.Kod != null)
                {
                    this.transferEdit2.EditValue = jidloTyp.TypJidla;
                }
            }
        }

        /// <summary>
        /// Disables the picker and writes the enum member name of the dish's DruhPokrmu into it. If
        /// the dish is missing, the text is left unchanged.
        /// </summary>
        private void SetDruhPokrmu( DoplnekJidla doplnek )
        {
            this.transferEdit2.Enabled = false;
            if (doplnek.Pokrm != null)
                this.transferEdit2.Text = Enum.GetName( typeof( DruhPokrmuEnum ), doplnek.Pokrm.DruhPokrmu );            
        }

        /// <summary>
        /// Joins the names of the dish's groups with ", " and adds no separator after the last one.
        /// For groups A, B and C, i reaches Count - 1 only at C, giving "A, B, C". An empty list
        /// gives "".
        /// </summary>
        private string GetSkupinaPokrmu( Pokrm pokrm )
        {
            StringBuilder sb = new StringBuilder();
            PokrmClient client = new PokrmClient();
            List<SkupinaPokrmu> skupiny = client.GetSkupinyPokrmu( pokrm );
            int i = 0;
            foreach (SkupinaPokrmu SkupinaPokrmu in skupiny)
            {
                if (skupiny.Count - 1 == i)
                {
                    sb.Append( SkupinaPokrmu.Nazev );
                }
                else
                {
                    sb.AppendFormat( "{0}, ", SkupinaPokrmu.Nazev );
                }
                i++;
            }

            return sb.ToString();
        }

        #region Public Methods

        #region SpecialControl Members

        /// <summary>
        /// Every read calls GetValue, so it also copies the editors into the loaded object.
        /// </summary>
        public override object EditValue
        {
            get
            {
                return GetValue();
            }
            set
            {
                // Compares by reference. Calling GetValue first writes the current edits into the
                // old object, and assigning the same instance again does not reload the editors.
                if ( GetValue() == value )
                    return;
                SetValue( value );
            }
        }

        /// <summary>
        /// This control has no saved layout; GetLayout returns null and SetLayout ignores its
        /// argument.
        /// </summary>
        public override BRILAVIO.BriroVio.Client.BaseObjects.FormLayoutDefinition GetLayout()
        {
            return null;
        }

        public override void SetLayout( BRILAVIO.BriroVio.Client.BaseObjects.FormLayoutDefinition layoutDefinition )
        {
        }

        public override bool EditAble
        {
            get { return editable; }
            set { editable = value; }
        }
        #endregion

        #endregion

        #region Events

        /// <summary>
        /// When the picker is cleared, null is passed, and SetPokrmValue only reconfigures the
        /// picker.
        /// </summary>
        private void transferEdit1_EditValueChanged( object sender, EventArgs e )
        {
            SetPokrmValue( ( Pokrm ) this.transferEdit1.EditValue );
        }

        #endregion

    }
}
