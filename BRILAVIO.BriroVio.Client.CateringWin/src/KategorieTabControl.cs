namespace BRILAVIO.BriroVio.Client.CateringWin
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using BRILAVIO.BriroVio.Client.Catering;
    using BRILAVIO.BriroVio.Client.Catering.Support;
    using BRILAVIO.BriroVio.Client.GlobalWin;

    /// <summary>
    /// Parametry kategorie (prvek DpSeznamParametruKategorie) v záložkách: základní údaje kategorie a
    /// sady parametrů, druhy a typy jídel s cenami a příspěvky, druhy doplňků. Záložky jsou tři úrovně
    /// pod tímto prvkem (panel, stránka, záložky) a volají ho, když změna v jedné záložce patří i
    /// do druhé. V editaci kategorie ukazuje sadu platnou dnes (bez sady novou, přidanou do seznamu).
    /// </summary>
    public class KategorieTabControl : EmbeddedControl
    {
        private global::DevExpress.XtraTab.XtraTabControl tbKategorie;
        private global::DevExpress.XtraTab.XtraTabPage tbZaklad;
        private global::DevExpress.XtraTab.XtraTabPage tbDruhyTypyJidel;
        private global::DevExpress.XtraTab.XtraTabPage tbDruhyDoplnku;
        private KategorieZakladniUdaje kategorieZakladniUdaje;
        private KategorieDruhyTypyJidel kategorieDruhyTypyJidel;
        private KategorieDruhyDoplnkuJidel kategorieDruhyDoplnkuJidel;
        private SeznamParmetruKategorie seznam;
        private Kategorie parentKategorie;
        private bool editable = true;
        private bool nastavuje;

        public KategorieTabControl()
        {
            tbKategorie = new global::DevExpress.XtraTab.XtraTabControl();
            tbZaklad = new global::DevExpress.XtraTab.XtraTabPage();
            tbDruhyTypyJidel = new global::DevExpress.XtraTab.XtraTabPage();
            tbDruhyDoplnku = new global::DevExpress.XtraTab.XtraTabPage();
            kategorieZakladniUdaje = new KategorieZakladniUdaje { Dock = DockStyle.Fill };
            kategorieDruhyTypyJidel = new KategorieDruhyTypyJidel { Dock = DockStyle.Fill };
            kategorieDruhyDoplnkuJidel = new KategorieDruhyDoplnkuJidel { Dock = DockStyle.Fill };
            tbZaklad.Controls.Add(kategorieZakladniUdaje);
            tbDruhyTypyJidel.Controls.Add(kategorieDruhyTypyJidel);
            tbDruhyDoplnku.Controls.Add(kategorieDruhyDoplnkuJidel);
            tbKategorie.TabPages.AddRange(new[] { tbZaklad, tbDruhyTypyJidel, tbDruhyDoplnku });
            tbKategorie.Dock = DockStyle.Fill;
            Controls.Add(tbKategorie);
            Size = new System.Drawing.Size(700, 480);
            Localize();
            // hodnoty záložky se do sady přenesou při každé změně v editoru (jinak by je uložení nevidělo)
            foreach (Control control in Editory(kategorieZakladniUdaje))
                ((global::DevExpress.XtraEditors.BaseEdit)control).EditValueChanged += delegate { Prenest(); };
        }

        private static IEnumerable<Control> Editory(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is global::DevExpress.XtraEditors.BaseEdit)
                    yield return control;
                foreach (Control child in Editory(control))
                    yield return child;
            }
        }

        public override void Localize()
        {
            tbZaklad.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieTabControl_Zaklad");
            tbDruhyTypyJidel.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieTabControl_DruhyTypyJidel");
            tbDruhyDoplnku.Text = ResourceManager.ObjectRM.GetString("Catering_KategorieTabControl_DruhyDoplnku");
        }

        /// <summary>
        /// Zobrazená sada parametrů kategorie.
        /// </summary>
        public SeznamParmetruKategorie Seznam
        {
            get { return seznam; }
            set { seznam = value; }
        }

        /// <summary>
        /// Kategorie, jejíž parametry se upravují (její kód, název, poznámku a stav upravuje záložka
        /// základních údajů).
        /// </summary>
        public Kategorie ParentKategorie
        {
            get { return parentKategorie; }
            set { parentKategorie = value; }
        }

        /// <summary>
        /// Záznam kategorie; přijde-li až po datech (záložka byla vidět dřív), ukáže se i v základních údajích.
        /// </summary>
        public override BRILAVIO.BriroVio.Client.BaseObjects.EditRecord ParentRecord
        {
            get { return base.ParentRecord; }
            set
            {
                base.ParentRecord = value;
                if (value is Kategorie)
                {
                    parentKategorie = (Kategorie)value;
                    setValue();
                }
            }
        }

        /// <summary>
        /// Název kategorie, jak je právě zapsaný v základních údajích.
        /// </summary>
        public string Nazev
        {
            get { return kategorieZakladniUdaje.TxtNazev; }
        }

        /// <summary>
        /// Nová sada parametrů platná ode dneška, bez druhů jídla.
        /// </summary>
        public void setNullValue()
        {
            seznam = new SeznamParmetruKategorie(Guid.NewGuid());
            seznam.PlatnostOd = DateTime.Today;
            seznam.KoeficientPorce = 1;
            seznam.MaxPorciJidla = 1;
            seznam.ColDruhJidlaKategorie = new List<DruhJidlaKategorie>();
            seznam.Parent = parentKategorie;
        }

        /// <summary>
        /// Kategorii a sadu ukáže v záložkách a záložkám druhů předá zdroj ceny a příspěvku, zaokrouhlení a DPH.
        /// </summary>
        public void setValue()
        {
            // editory se plní postupně: jejich změny se do sady nepřenášejí, dokud nejsou všechny vyplněné
            nastavuje = true;
            try
            {
                if (parentKategorie != null)
                    kategorieZakladniUdaje.ParentKategorie = parentKategorie;
                if (seznam == null)
                    return;
                kategorieZakladniUdaje.EditValue = seznam;
                kategorieDruhyTypyJidel.EditValue = seznam.ColDruhJidlaKategorie;
                kategorieDruhyDoplnkuJidel.EditValue = seznam.ColDruhJidlaKategorie;
                setZdrojCeny(seznam.ZdrojCenyJidla);
                setZdrojPrispevku(seznam.ZdrojPrispevku);
                setZaokrouhlit(seznam.ZaokrDesMist);
                setSazbaDPH(seznam.SazbaDPH);
            }
            finally
            {
                nastavuje = false;
            }
        }

        /// <summary>
        /// Hodnoty záložek do sady: údaje kategorie a sady, druhy jídla s typy a k nim druhy doplňků
        /// (ze záložky doplňků podle id druhu).
        /// </summary>
        public void getTabValue()
        {
            if (parentKategorie != null)
                parentKategorie = kategorieZakladniUdaje.ParentKategorie;
            if (seznam == null)
                return;
            // čtení hodnoty zapíše editory základních údajů do sady
            seznam = (SeznamParmetruKategorie)kategorieZakladniUdaje.EditValue;
            List<DruhJidlaKategorie> druhy = (List<DruhJidlaKategorie>)kategorieDruhyTypyJidel.EditValue;
            List<DruhJidlaKategorie> doplnky = (List<DruhJidlaKategorie>)kategorieDruhyDoplnkuJidel.EditValue;
            foreach (DruhJidlaKategorie druh in druhy)
            {
                DruhJidlaKategorie sDoplnky = doplnky.FirstOrDefault(d => d.IdRecord == druh.IdRecord);
                druh.ColDruhDoplnkuDruhuJidlaKategorie = sDoplnky == null ? null : sDoplnky.ColDruhDoplnkuDruhuJidlaKategorie;
            }
            seznam.ColDruhJidlaKategorie = druhy;
        }

        /// <summary>
        /// Změna v záložce: hodnoty do sady a do záznamu kategorie.
        /// </summary>
        public void RefreshData()
        {
            Prenest();
        }

        /// <summary>
        /// Hodnoty záložek do sady; v editaci kategorie i do jejího datového balíku (záznam je pak změněný).
        /// Rozepsané číslo (prázdné pole) se přenese, až bude celé.
        /// </summary>
        private void Prenest()
        {
            if (seznam == null || nastavuje)
                return;
            try
            {
                getTabValue();
            }
            catch (FormatException)
            {
                return;
            }
            if (Data != null)
                ThrowDataChangeEvent();
        }

        /// <summary>
        /// Vybraný druh jídla jedné záložky vybere i v druhé (1: ze záložky druhů a typů, 2: ze záložky doplňků).
        /// </summary>
        public void setSelectedDruhJidlaKategorie(DruhTypJidlaKategorieSupport selectedParent, int zdroj)
        {
            if (zdroj == 1)
                kategorieDruhyDoplnkuJidel.setSelectedDruhJidlaKategorie(selectedParent);
            else
                kategorieDruhyTypyJidel.setSelectedDruhJidlaKategorie(selectedParent);
            Prenest();
        }

        public List<DruhTypJidlaKategorieSupport> vratVsechnyTypJidlaKategorie()
        {
            return kategorieDruhyTypyJidel.vratVsechnyTypJidlaKategorie();
        }

        public List<DruhTypJidlaKategorieSupport> vratPovoleneDruhy(Guid idRecord)
        {
            return kategorieDruhyDoplnkuJidel.vratPovoleneDruhy(idRecord);
        }

        public List<DruhTypJidlaKategorieSupport> vratVsechnyPovoleneDruhy()
        {
            return kategorieDruhyDoplnkuJidel.vratVsechnyPovoleneDruhy();
        }

        public void setPovoleneDruhy(List<DruhTypJidlaKategorieSupport> povoleneDruhy)
        {
            kategorieDruhyDoplnkuJidel.setPovoleneDruhy(povoleneDruhy);
            Prenest();
        }

        /// <summary>
        /// Druh jídla přidaný v záložce druhů a typů dostane řádek i v záložce doplňků.
        /// </summary>
        public void setDruhDoplnkuDruhuJidlaKategorie(DruhTypJidlaKategorieSupport item)
        {
            kategorieDruhyDoplnkuJidel.setDruhDoplnkuDruhuJidlaKategorie(item);
            Prenest();
        }

        public void removeDruhDoplnkuDruhuJidlaKategorie(DruhTypJidlaKategorieSupport parent)
        {
            kategorieDruhyDoplnkuJidel.removeDruhDoplnkuDruhuJidlaKategorie(parent);
            Prenest();
        }

        public void setZdrojCeny(EZpusobVypoctuCeny zdrojCeny)
        {
            kategorieDruhyTypyJidel.LblZdrojCenyValue = zdrojCeny;
            kategorieDruhyDoplnkuJidel.ZdrojCeny = zdrojCeny;
        }

        public void setZdrojPrispevku(EZdrojPrispevku zdrojPrispevku)
        {
            kategorieDruhyTypyJidel.LblZdrojPrispevkuValue = zdrojPrispevku;
            kategorieDruhyDoplnkuJidel.ZdrojPrispevku = zdrojPrispevku;
        }

        public void setZaokrouhlit(decimal zaokrouhlit)
        {
            kategorieDruhyTypyJidel.LblZaokrouhlitValue = zaokrouhlit;
            kategorieDruhyDoplnkuJidel.Zaokrouhlit = zaokrouhlit;
        }

        public void setSazbaDPH(decimal sazbaDPH)
        {
            kategorieDruhyTypyJidel.SazbaDPH = sazbaDPH;
            kategorieDruhyDoplnkuJidel.SazbaDPH = sazbaDPH;
        }

        /// <summary>
        /// Seznam sad parametrů kategorie: ukáže se sada platná dnes (poslední s PlatnostOd do dneška,
        /// jinak nejstarší); kategorie bez sady dostane novou.
        /// </summary>
        protected override void OnDataChange()
        {
            List<SeznamParmetruKategorie> seznamy = Data as List<SeznamParmetruKategorie>;
            if (seznamy == null)
                return;
            if (ParentRecord is Kategorie)
                parentKategorie = (Kategorie)ParentRecord;
            List<SeznamParmetruKategorie> platne = seznamy.Where(s => !s.ISDelete).OrderBy(s => s.PlatnostOd).ToList();
            seznam = platne.LastOrDefault(s => s.PlatnostOd <= DateTime.Today) ?? platne.FirstOrDefault();
            if (seznam == null)
            {
                setNullValue();
                seznamy.Add(seznam);
            }
            setValue();
        }

        protected override System.Type Type
        {
            get { return typeof(KategorieTabControl); }
        }

        protected override string GetPrvekAlias()
        {
            return "DpSeznamParametruKategorie";
        }

        protected override string GetCaption()
        {
            string caption = ResourceManager.ObjectRM.GetString("AgendaItemPrvek_Kategorie_DpSeznamParametruKategorie");
            return caption ?? GetPrvekAlias();
        }

        public override BRILAVIO.BriroVio.Client.BaseObjects.FormLayoutDefinition GetLayout()
        {
            return null;
        }

        public override void SetLayout(BRILAVIO.BriroVio.Client.BaseObjects.FormLayoutDefinition layoutDefinition)
        {
        }

        public override bool EditAble
        {
            get { return editable; }
            set
            {
                editable = value;
                kategorieZakladniUdaje.EditAble = value;
                kategorieDruhyTypyJidel.EditAble = value;
                kategorieDruhyDoplnkuJidel.EditAble = value;
            }
        }
    }
}
