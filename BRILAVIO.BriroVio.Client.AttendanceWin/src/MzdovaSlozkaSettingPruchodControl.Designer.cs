using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.Attendance;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.Controls.DevExpr.XtraEditors;
using BRILAVIO.Controls.DevExpr.Interface;
using BRILAVIO.BriroVio.Client.Global;
using DevExpress.XtraEditors;
using BRILAVIO.BriroVio.Client.GlobalWin;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using System.Xml.Serialization;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;

namespace BRILAVIO.BriroVio.Client.AttendanceWin
{
    public partial class MzdovaSlozkaSettingPruchodControl : SpecialControl, ILayoutControlLoadSave
    {
        /// <summary>
        /// Builds the panel, with a "Výchozí hodnota" box beside each setting. BeginInit/EndInit
        /// and SuspendLayout bracket the setup so properties and layout take effect together once
        /// it finishes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BRILAVIO.BriroVio.Client.AttendanceWin.MzdovaSlozkaSettingPruchodControl));
            chckSchvalovat = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            editLayoutControl = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.EditLayoutControl();
            chbEnblNulovatFondNeprit = new DevExpress.XtraEditors.CheckEdit();
            chbEnblPocitatDny = new DevExpress.XtraEditors.CheckEdit();
            chbEnblSledovat = new DevExpress.XtraEditors.CheckEdit();
            chbEnblZakazatNahrPrest = new DevExpress.XtraEditors.CheckEdit();
            chbEnblAbsence = new DevExpress.XtraEditors.CheckEdit();
            chbEnblGenerovani = new DevExpress.XtraEditors.CheckEdit();
            chbEnblZarovnaniNaDny = new DevExpress.XtraEditors.CheckEdit();
            chbEnblPrepocetNaCelek = new DevExpress.XtraEditors.CheckEdit();
            chbEnblZaokrVsechIntervalu = new DevExpress.XtraEditors.CheckEdit();
            chbEnblZaokrJednotlIntervalu = new DevExpress.XtraEditors.CheckEdit();
            chbEnblZaokrKonec = new DevExpress.XtraEditors.CheckEdit();
            chbEnblDopocet = new DevExpress.XtraEditors.CheckEdit();
            chbEnblZaokrZacatek = new DevExpress.XtraEditors.CheckEdit();
            chbEnblMaxInterval = new DevExpress.XtraEditors.CheckEdit();
            chbEnblMinInterval = new DevExpress.XtraEditors.CheckEdit();
            chbEnblMaxPoSmene = new DevExpress.XtraEditors.CheckEdit();
            chbEnblMaxPredSmenou = new DevExpress.XtraEditors.CheckEdit();
            chbEnblMaxPreruseniPritomnost = new DevExpress.XtraEditors.CheckEdit();
            chbEnblPrenos = new DevExpress.XtraEditors.CheckEdit();
            chbEnblSmena = new DevExpress.XtraEditors.CheckEdit();
            chbEnblZapocitano = new DevExpress.XtraEditors.CheckEdit();
            chbEnblSchvalovat = new DevExpress.XtraEditors.CheckEdit();
            chckNulovatFond = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            chckZakazatPreuseni = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            chckSledovatVyskyt = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            radioUznaniAbsence = new BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup();
            timePlanDolniCas = new BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit();
            timePlanHorniCas = new BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit();
            radioPlanGenerovani = new BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup();
            chckPocitatDny = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            radioHorniCasChapatJako = new BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup();
            radioDopocetZaPreruseniHorni = new BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup();
            timeHorniCasDopocet = new BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit();
            timeDolniCasDopocet = new BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit();
            radioDopocetZaPreruseniDolni = new BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup();
            timeMinDelkaZarovnani = new BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit();
            radioZarovaniNaDny = new BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup();
            radioPrepocetZaCelek = new BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup();
            chckOmezeniDleDopoctu = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            radioPocitatDle = new BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup();
            timeMinIntervaluZaSmenu = new BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit();
            timeMaxIntervaluZaSmenu = new BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit();
            radioDolniCasChapatJako = new BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup();
            timeZaokrVsech = new BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit();
            timeZaokrJednotlive = new BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit();
            timeZaokrKonec = new BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit();
            timeZaokrZacatku = new BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit();
            timeJednotliveMax = new BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit();
            timeJednotliveMin = new BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit();
            timeMaxPoSmene = new BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit();
            timeMaxPredSmenou = new BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit();
            timeMaxSPritomnosti = new BRILAVIO.Controls.DevExpr.XtraEditors.TimeSpanEdit();
            transferHodnota = new BRILAVIO.BriroVio.Client.GlobalWin.Controls.TransferEdit();
            spinPrenosTrvanlivost = new BRILAVIO.Controls.DevExpr.XtraEditors.SpinEdit();
            chckPovoliPrenos = new BRILAVIO.Controls.DevExpr.XtraEditors.CheckEdit();
            radioTypPrenosu = new BRILAVIO.Controls.DevExpr.XtraEditors.RadioGroup();
            dayZpocitani = new PlatnostControl();
            layoutControlGroup11 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();

            layoutControlGroup9 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem32 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem13 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem54 = new DevExpress.XtraLayout.LayoutControlItem();

            layoutControlItem35 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem34 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem33 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem36 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem39 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem52 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem11 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem41 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup12 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem38 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem42 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem43 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem44 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem45 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem46 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem47 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem48 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem49 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem50 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlGroup13 = new DevExpress.XtraLayout.LayoutControlGroup();
            tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlGroup7 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem51 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlGroup10 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem37 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem40 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup8 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem29 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem30 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem31 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem12 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem53 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem55 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem56 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem57 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem58 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(chckSchvalovat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(editLayoutControl)).BeginInit();
            editLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(chbEnblNulovatFondNeprit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblPocitatDny.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblSledovat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblZakazatNahrPrest.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblAbsence.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblGenerovani.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblZarovnaniNaDny.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblPrepocetNaCelek.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblZaokrVsechIntervalu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblZaokrJednotlIntervalu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblZaokrKonec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblDopocet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblZaokrZacatek.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblMaxInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblMinInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblMaxPoSmene.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblMaxPredSmenou.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblMaxPreruseniPritomnost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblPrenos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblSmena.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblZapocitano.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblSchvalovat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chckNulovatFond.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chckZakazatPreuseni.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chckSledovatVyskyt.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radioUznaniAbsence.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(timePlanDolniCas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(timePlanHorniCas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radioPlanGenerovani.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chckPocitatDny.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radioHorniCasChapatJako.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radioDopocetZaPreruseniHorni.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(timeHorniCasDopocet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(timeDolniCasDopocet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radioDopocetZaPreruseniDolni.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(timeMinDelkaZarovnani.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radioZarovaniNaDny.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radioPrepocetZaCelek.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chckOmezeniDleDopoctu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radioPocitatDle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(timeMinIntervaluZaSmenu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(timeMaxIntervaluZaSmenu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radioDolniCasChapatJako.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(timeZaokrVsech.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(timeZaokrJednotlive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(timeZaokrKonec.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(timeZaokrZacatku.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(timeJednotliveMax.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(timeJednotliveMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(timeMaxPoSmene.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(timeMaxPredSmenou.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(timeMaxSPritomnosti.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(spinPrenosTrvanlivost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(chckPovoliPrenos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(radioTypPrenosu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem54)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem58)).BeginInit();
            this.SuspendLayout();
            // 
            // chckSchvalovat
            // 
            this.chckSchvalovat.AutoSizeInLayoutControl = true;
            this.chckSchvalovat.EditAble = true;
            this.chckSchvalovat.EndEditOnCheckChange = true;
            this.chckSchvalovat.Location = new System.Drawing.Point(24, 1010);
            this.chckSchvalovat.Name = "chckSchvalovat";
            this.chckSchvalovat.Properties.Caption = "Schvalovat";
            this.chckSchvalovat.Size = new System.Drawing.Size(76, 19);
            this.chckSchvalovat.StyleController = this.editLayoutControl;
            this.chckSchvalovat.TabIndex = 0;
            // 
            // editLayoutControl
            // 
            this.editLayoutControl.Controls.Add(this.chbEnblNulovatFondNeprit);
            this.editLayoutControl.Controls.Add(this.chbEnblPocitatDny);
            this.editLayoutControl.Controls.Add(this.chbEnblSledovat);
            this.editLayoutControl.Controls.Add(this.chbEnblZakazatNahrPrest);
            this.editLayoutControl.Controls.Add(this.chbEnblAbsence);
            this.editLayoutControl.Controls.Add(this.chbEnblGenerovani);
            this.editLayoutControl.Controls.Add(this.chbEnblZarovnaniNaDny);
            this.editLayoutControl.Controls.Add(this.chbEnblPrepocetNaCelek);
            this.editLayoutControl.Controls.Add(this.chbEnblZaokrVsechIntervalu);
            this.editLayoutControl.Controls.Add(this.chbEnblZaokrJednotlIntervalu);
            this.editLayoutControl.Controls.Add(this.chbEnblZaokrKonec);
            this.editLayoutControl.Controls.Add(this.chbEnblDopocet);
            this.editLayoutControl.Controls.Add(this.chbEnblZaokrZacatek);
            this.editLayoutControl.Controls.Add(this.chbEnblMaxInterval);
            this.editLayoutControl.Controls.Add(this.chbEnblMinInterval);
            this.editLayoutControl.Controls.Add(this.chbEnblMaxPoSmene);
            this.editLayoutControl.Controls.Add(this.chbEnblMaxPredSmenou);
            this.editLayoutControl.Controls.Add(this.chbEnblMaxPreruseniPritomnost);
            this.editLayoutControl.Controls.Add(this.chbEnblPrenos);
            this.editLayoutControl.Controls.Add(this.chbEnblSmena);
            this.editLayoutControl.Controls.Add(this.chbEnblZapocitano);
            this.editLayoutControl.Controls.Add(this.chbEnblSchvalovat);
            this.editLayoutControl.Controls.Add(this.chckNulovatFond);
            this.editLayoutControl.Controls.Add(this.chckZakazatPreuseni);
            this.editLayoutControl.Controls.Add(this.chckSledovatVyskyt);
            this.editLayoutControl.Controls.Add(this.radioUznaniAbsence);
            this.editLayoutControl.Controls.Add(this.timePlanDolniCas);
            this.editLayoutControl.Controls.Add(this.timePlanHorniCas);
            this.editLayoutControl.Controls.Add(this.radioPlanGenerovani);
            this.editLayoutControl.Controls.Add(this.chckPocitatDny);
            this.editLayoutControl.Controls.Add(this.radioHorniCasChapatJako);
            this.editLayoutControl.Controls.Add(this.radioDopocetZaPreruseniHorni);
            this.editLayoutControl.Controls.Add(this.timeHorniCasDopocet);
            this.editLayoutControl.Controls.Add(this.timeDolniCasDopocet);
            this.editLayoutControl.Controls.Add(this.radioDopocetZaPreruseniDolni);
            this.editLayoutControl.Controls.Add(this.timeMinDelkaZarovnani);
            this.editLayoutControl.Controls.Add(this.radioZarovaniNaDny);
            this.editLayoutControl.Controls.Add(this.radioPrepocetZaCelek);
            this.editLayoutControl.Controls.Add(this.chckOmezeniDleDopoctu);
            this.editLayoutControl.Controls.Add(this.radioPocitatDle);
            this.editLayoutControl.Controls.Add(this.timeMinIntervaluZaSmenu);
            this.editLayoutControl.Controls.Add(this.timeMaxIntervaluZaSmenu);
            this.editLayoutControl.Controls.Add(this.radioDolniCasChapatJako);
            this.editLayoutControl.Controls.Add(this.timeZaokrVsech);
            this.editLayoutControl.Controls.Add(this.timeZaokrJednotlive);
            this.editLayoutControl.Controls.Add(this.timeZaokrKonec);
            this.editLayoutControl.Controls.Add(this.timeZaokrZacatku);
            this.editLayoutControl.Controls.Add(this.timeJednotliveMax);
            this.editLayoutControl.Controls.Add(this.timeJednotliveMin);
            this.editLayoutControl.Controls.Add(this.timeMaxPoSmene);
            this.editLayoutControl.Controls.Add(this.timeMaxPredSmenou);
            this.editLayoutControl.Controls.Add(this.timeMaxSPritomnosti);
            this.editLayoutControl.Controls.Add(this.transferHodnota);
            this.editLayoutControl.Controls.Add(this.spinPrenosTrvanlivost);
            this.editLayoutControl.Controls.Add(this.chckSchvalovat);
            this.editLayoutControl.Controls.Add(this.chckPovoliPrenos);
            this.editLayoutControl.Controls.Add(this.radioTypPrenosu);
            this.editLayoutControl.Controls.Add(this.dayZpocitani);
            this.editLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editLayoutControl.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup11});
            this.editLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.editLayoutControl.Name = "editLayoutControl";
            this.editLayoutControl.Root = this.layoutControlGroup1;
            this.editLayoutControl.Size = new System.Drawing.Size(1002, 953);
            this.editLayoutControl.TabIndex = 5;
            this.editLayoutControl.Text = "editLayoutControl";
            // 
            // chbEnblNulovatFondNeprit
            // 
            this.chbEnblNulovatFondNeprit.Location = new System.Drawing.Point(515, 867);
            this.chbEnblNulovatFondNeprit.Name = "chbEnblNulovatFondNeprit";
            this.chbEnblNulovatFondNeprit.Properties.Caption = "Výchozí hodnota";
            this.chbEnblNulovatFondNeprit.Size = new System.Drawing.Size(132, 19);
            this.chbEnblNulovatFondNeprit.StyleController = this.editLayoutControl;
            this.chbEnblNulovatFondNeprit.TabIndex = 70;
            // 
            // chbEnblPocitatDny
            // 
            this.chbEnblPocitatDny.Location = new System.Drawing.Point(515, 834);
            this.chbEnblPocitatDny.Name = "chbEnblPocitatDny";
            this.chbEnblPocitatDny.Properties.Caption = "Výchozí hodnota";
            this.chbEnblPocitatDny.Size = new System.Drawing.Size(132, 19);
            this.chbEnblPocitatDny.StyleController = this.editLayoutControl;
            this.chbEnblPocitatDny.TabIndex = 69;
            // 
            // chbEnblSledovat
            // 
            this.chbEnblSledovat.Location = new System.Drawing.Point(515, 801);
            this.chbEnblSledovat.Name = "chbEnblSledovat";
            this.chbEnblSledovat.Properties.Caption = "Výchozí hodnota";
            this.chbEnblSledovat.Size = new System.Drawing.Size(132, 19);
            this.chbEnblSledovat.StyleController = this.editLayoutControl;
            this.chbEnblSledovat.TabIndex = 68;
            // 
            // chbEnblZakazatNahrPrest
            // 
            this.chbEnblZakazatNahrPrest.Location = new System.Drawing.Point(515, 768);
            this.chbEnblZakazatNahrPrest.Name = "chbEnblZakazatNahrPrest";
            this.chbEnblZakazatNahrPrest.Properties.Caption = "Výchozí hodnota";
            this.chbEnblZakazatNahrPrest.Size = new System.Drawing.Size(132, 19);
            this.chbEnblZakazatNahrPrest.StyleController = this.editLayoutControl;
            this.chbEnblZakazatNahrPrest.TabIndex = 67;
            // 
            // chbEnblAbsence
            // 
            this.chbEnblAbsence.Location = new System.Drawing.Point(506, 723);
            this.chbEnblAbsence.Name = "chbEnblAbsence";
            this.chbEnblAbsence.Properties.Caption = "Výchozí hodnota";
            this.chbEnblAbsence.Size = new System.Drawing.Size(129, 19);
            this.chbEnblAbsence.StyleController = this.editLayoutControl;
            this.chbEnblAbsence.TabIndex = 66;
            // 
            // chbEnblGenerovani
            // 
            this.chbEnblGenerovani.Location = new System.Drawing.Point(835, 845);
            this.chbEnblGenerovani.Name = "chbEnblGenerovani";
            this.chbEnblGenerovani.Properties.Caption = "Výchozí hodnota";
            this.chbEnblGenerovani.Size = new System.Drawing.Size(126, 19);
            this.chbEnblGenerovani.StyleController = this.editLayoutControl;
            this.chbEnblGenerovani.TabIndex = 65;
            // 
            // chbEnblZarovnaniNaDny
            // 
            this.chbEnblZarovnaniNaDny.Location = new System.Drawing.Point(836, 353);
            this.chbEnblZarovnaniNaDny.Name = "chbEnblZarovnaniNaDny";
            this.chbEnblZarovnaniNaDny.Properties.Caption = "Výchozí hodnota";
            this.chbEnblZarovnaniNaDny.Size = new System.Drawing.Size(125, 19);
            this.chbEnblZarovnaniNaDny.StyleController = this.editLayoutControl;
            this.chbEnblZarovnaniNaDny.TabIndex = 64;
            // 
            // chbEnblPrepocetNaCelek
            // 
            this.chbEnblPrepocetNaCelek.Location = new System.Drawing.Point(830, 122);
            this.chbEnblPrepocetNaCelek.Name = "chbEnblPrepocetNaCelek";
            this.chbEnblPrepocetNaCelek.Properties.Caption = "Výchozí hodnota";
            this.chbEnblPrepocetNaCelek.Size = new System.Drawing.Size(131, 19);
            this.chbEnblPrepocetNaCelek.StyleController = this.editLayoutControl;
            this.chbEnblPrepocetNaCelek.TabIndex = 63;
            // 
            // chbEnblZaokrVsechIntervalu
            // 
            this.chbEnblZaokrVsechIntervalu.Location = new System.Drawing.Point(274, 307);
            this.chbEnblZaokrVsechIntervalu.Name = "chbEnblZaokrVsechIntervalu";
            this.chbEnblZaokrVsechIntervalu.Properties.Caption = "Výchozí hodnota";
            this.chbEnblZaokrVsechIntervalu.Size = new System.Drawing.Size(110, 19);
            this.chbEnblZaokrVsechIntervalu.StyleController = this.editLayoutControl;
            this.chbEnblZaokrVsechIntervalu.TabIndex = 60;
            // 
            // chbEnblZaokrJednotlIntervalu
            // 
            this.chbEnblZaokrJednotlIntervalu.Location = new System.Drawing.Point(274, 274);
            this.chbEnblZaokrJednotlIntervalu.Name = "chbEnblZaokrJednotlIntervalu";
            this.chbEnblZaokrJednotlIntervalu.Properties.Caption = "Výchozí hodnota";
            this.chbEnblZaokrJednotlIntervalu.Size = new System.Drawing.Size(110, 19);
            this.chbEnblZaokrJednotlIntervalu.StyleController = this.editLayoutControl;
            this.chbEnblZaokrJednotlIntervalu.TabIndex = 59;
            // 
            // chbEnblZaokrKonec
            // 
            this.chbEnblZaokrKonec.Location = new System.Drawing.Point(274, 241);
            this.chbEnblZaokrKonec.Name = "chbEnblZaokrKonec";
            this.chbEnblZaokrKonec.Properties.Caption = "Výchozí hodnota";
            this.chbEnblZaokrKonec.Size = new System.Drawing.Size(110, 19);
            this.chbEnblZaokrKonec.StyleController = this.editLayoutControl;
            this.chbEnblZaokrKonec.TabIndex = 58;
            // 
            // chbEnblDopocet
            // 
            this.chbEnblDopocet.Location = new System.Drawing.Point(507, 570);
            this.chbEnblDopocet.Name = "chbEnblDopocet";
            this.chbEnblDopocet.Properties.Caption = "Výchozí hodnota";
            this.chbEnblDopocet.Size = new System.Drawing.Size(128, 19);
            this.chbEnblDopocet.StyleController = this.editLayoutControl;
            this.chbEnblDopocet.TabIndex = 62;
            // 
            // chbEnblZaokrZacatek
            // 
            this.chbEnblZaokrZacatek.Location = new System.Drawing.Point(274, 208);
            this.chbEnblZaokrZacatek.Name = "chbEnblZaokrZacatek";
            this.chbEnblZaokrZacatek.Properties.Caption = "Výchozí hodnota";
            this.chbEnblZaokrZacatek.Size = new System.Drawing.Size(110, 19);
            this.chbEnblZaokrZacatek.StyleController = this.editLayoutControl;
            this.chbEnblZaokrZacatek.TabIndex = 57;
            // 
            // chbEnblMaxInterval
            // 
            this.chbEnblMaxInterval.Location = new System.Drawing.Point(274, 175);
            this.chbEnblMaxInterval.Name = "chbEnblMaxInterval";
            this.chbEnblMaxInterval.Properties.Caption = "Výchozí hodnota";
            this.chbEnblMaxInterval.Size = new System.Drawing.Size(110, 19);
            this.chbEnblMaxInterval.StyleController = this.editLayoutControl;
            this.chbEnblMaxInterval.TabIndex = 56;
            // 
            // chbEnblMinInterval
            // 
            this.chbEnblMinInterval.Location = new System.Drawing.Point(274, 142);
            this.chbEnblMinInterval.Name = "chbEnblMinInterval";
            this.chbEnblMinInterval.Properties.Caption = "Výchozí hodnota";
            this.chbEnblMinInterval.Size = new System.Drawing.Size(110, 19);
            this.chbEnblMinInterval.StyleController = this.editLayoutControl;
            this.chbEnblMinInterval.TabIndex = 55;
            // 
            // chbEnblMaxPoSmene
            // 
            this.chbEnblMaxPoSmene.Location = new System.Drawing.Point(274, 109);
            this.chbEnblMaxPoSmene.Name = "chbEnblMaxPoSmene";
            this.chbEnblMaxPoSmene.Properties.Caption = "Výchozí hodnota";
            this.chbEnblMaxPoSmene.Size = new System.Drawing.Size(110, 19);
            this.chbEnblMaxPoSmene.StyleController = this.editLayoutControl;
            this.chbEnblMaxPoSmene.TabIndex = 54;
            // 
            // chbEnblMaxPredSmenou
            // 
            this.chbEnblMaxPredSmenou.Location = new System.Drawing.Point(274, 76);
            this.chbEnblMaxPredSmenou.Name = "chbEnblMaxPredSmenou";
            this.chbEnblMaxPredSmenou.Properties.Caption = "Výchozí hodnota";
            this.chbEnblMaxPredSmenou.Size = new System.Drawing.Size(110, 19);
            this.chbEnblMaxPredSmenou.StyleController = this.editLayoutControl;
            this.chbEnblMaxPredSmenou.TabIndex = 53;
            // 
            // chbEnblMaxPreruseniPritomnost
            // 
            this.chbEnblMaxPreruseniPritomnost.Location = new System.Drawing.Point(274, 43);
            this.chbEnblMaxPreruseniPritomnost.Name = "chbEnblMaxPreruseniPritomnost";
            this.chbEnblMaxPreruseniPritomnost.Properties.Caption = "Výchozí hodnota";
            this.chbEnblMaxPreruseniPritomnost.Size = new System.Drawing.Size(110, 19);
            this.chbEnblMaxPreruseniPritomnost.StyleController = this.editLayoutControl;
            this.chbEnblMaxPreruseniPritomnost.TabIndex = 52;
            // 
            // chbEnblPrenos
            // 
            this.chbEnblPrenos.Location = new System.Drawing.Point(834, 932);
            this.chbEnblPrenos.Name = "chbEnblPrenos";
            this.chbEnblPrenos.Properties.Caption = "Výchozí hodnota";
            this.chbEnblPrenos.Size = new System.Drawing.Size(127, 19);
            this.chbEnblPrenos.StyleController = this.editLayoutControl;
            this.chbEnblPrenos.TabIndex = 50;
            // 
            // chbEnblSmena
            // 
            this.chbEnblSmena.Location = new System.Drawing.Point(841, 570);
            this.chbEnblSmena.Name = "chbEnblSmena";
            this.chbEnblSmena.Properties.Caption = "Výchozí hodnota";
            this.chbEnblSmena.Size = new System.Drawing.Size(120, 19);
            this.chbEnblSmena.StyleController = this.editLayoutControl;
            this.chbEnblSmena.TabIndex = 49;
            // 
            // chbEnblZapocitano
            // 
            this.chbEnblZapocitano.Location = new System.Drawing.Point(511, 277);
            this.chbEnblZapocitano.Name = "chbEnblZapocitano";
            this.chbEnblZapocitano.Properties.Caption = "Výchozí hodnota";
            this.chbEnblZapocitano.Size = new System.Drawing.Size(124, 19);
            this.chbEnblZapocitano.StyleController = this.editLayoutControl;
            this.chbEnblZapocitano.TabIndex = 48;
            // 
            // chbEnblSchvalovat
            // 
            this.chbEnblSchvalovat.Location = new System.Drawing.Point(834, 1010);
            this.chbEnblSchvalovat.Name = "chbEnblSchvalovat";
            this.chbEnblSchvalovat.Properties.Caption = "Výchozí hodnota";
            this.chbEnblSchvalovat.Size = new System.Drawing.Size(127, 19);
            this.chbEnblSchvalovat.StyleController = this.editLayoutControl;
            this.chbEnblSchvalovat.TabIndex = 47;
            // 
            // chckNulovatFond
            // 
            this.chckNulovatFond.EditAble = true;
            this.chckNulovatFond.EndEditOnCheckChange = true;
            this.chckNulovatFond.Location = new System.Drawing.Point(12, 867);
            this.chckNulovatFond.Name = "chckNulovatFond";
            this.chckNulovatFond.Properties.Caption = "Nulovat fond při nepřítomnosti";
            this.chckNulovatFond.Size = new System.Drawing.Size(499, 19);
            this.chckNulovatFond.StyleController = this.editLayoutControl;
            this.chckNulovatFond.TabIndex = 46;
            // 
            // chckZakazatPreuseni
            // 
            this.chckZakazatPreuseni.EditAble = true;
            this.chckZakazatPreuseni.EndEditOnCheckChange = true;
            this.chckZakazatPreuseni.Location = new System.Drawing.Point(12, 768);
            this.chckZakazatPreuseni.Name = "chckZakazatPreuseni";
            this.chckZakazatPreuseni.Properties.Caption = "Zakázat nahrazení přestávkou";
            this.chckZakazatPreuseni.Size = new System.Drawing.Size(499, 19);
            this.chckZakazatPreuseni.StyleController = this.editLayoutControl;
            this.chckZakazatPreuseni.TabIndex = 45;
            // 
            // chckSledovatVyskyt
            // 
            this.chckSledovatVyskyt.EditAble = true;
            this.chckSledovatVyskyt.EndEditOnCheckChange = true;
            this.chckSledovatVyskyt.Location = new System.Drawing.Point(12, 801);
            this.chckSledovatVyskyt.Name = "chckSledovatVyskyt";
            this.chckSledovatVyskyt.Properties.Caption = "Sledovat výskyt";
            this.chckSledovatVyskyt.Size = new System.Drawing.Size(499, 19);
            this.chckSledovatVyskyt.StyleController = this.editLayoutControl;
            this.chckSledovatVyskyt.TabIndex = 44;
            // 
            // radioUznaniAbsence
            // 
            this.radioUznaniAbsence.EditAble = true;
            this.radioUznaniAbsence.Location = new System.Drawing.Point(24, 647);
            this.radioUznaniAbsence.Name = "radioUznaniAbsence";
            this.radioUznaniAbsence.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioUznaniAbsence.Properties.Appearance.Options.UseBackColor = true;
            this.radioUznaniAbsence.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioUznaniAbsence.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Nezadáno"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Neuznáno"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Omluveno"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Uznáno")});
            this.radioUznaniAbsence.Size = new System.Drawing.Size(478, 105);
            this.radioUznaniAbsence.StyleController = this.editLayoutControl;
            this.radioUznaniAbsence.TabIndex = 42;
            // 
            // timePlanDolniCas
            // 
            this.timePlanDolniCas.EditAble = true;
            this.timePlanDolniCas.Location = new System.Drawing.Point(813, 783);
            this.timePlanDolniCas.Margin = new System.Windows.Forms.Padding(0);
            this.timePlanDolniCas.Name = "timePlanDolniCas";
            this.timePlanDolniCas.Properties.Appearance.Options.UseTextOptions = true;
            this.timePlanDolniCas.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.timePlanDolniCas.Properties.CommaEditMask = false;
            this.timePlanDolniCas.Properties.DisplayFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timePlanDolniCas.Properties.EditFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timePlanDolniCas.Properties.IsRequired = false;
            this.timePlanDolniCas.Properties.Mask.EditMask = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timePlanDolniCas.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.timePlanDolniCas.Size = new System.Drawing.Size(148, 20);
            this.timePlanDolniCas.StyleController = this.editLayoutControl;
            this.timePlanDolniCas.TabIndex = 41;

            this.timePlanHorniCas.EditAble = true;
            this.timePlanHorniCas.Location = new System.Drawing.Point(813, 814);
            this.timePlanHorniCas.Margin = new System.Windows.Forms.Padding(0);
            this.timePlanHorniCas.Name = "timePlanHorniCas";
            this.timePlanHorniCas.Properties.Appearance.Options.UseTextOptions = true;
            this.timePlanHorniCas.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.timePlanHorniCas.Properties.CommaEditMask = false;
            this.timePlanHorniCas.Properties.DisplayFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timePlanHorniCas.Properties.EditFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timePlanHorniCas.Properties.IsRequired = false;
            this.timePlanHorniCas.Properties.Mask.EditMask = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timePlanHorniCas.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.timePlanHorniCas.Size = new System.Drawing.Size(148, 20);
            this.timePlanHorniCas.StyleController = this.editLayoutControl;
            this.timePlanHorniCas.TabIndex = 40;

            // 
            // radioPlanGenerovani
            // 
            this.radioPlanGenerovani.EditAble = true;
            this.radioPlanGenerovani.Location = new System.Drawing.Point(663, 647);
            this.radioPlanGenerovani.Name = "radioPlanGenerovani";
            this.radioPlanGenerovani.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioPlanGenerovani.Properties.Appearance.Options.UseBackColor = true;
            this.radioPlanGenerovani.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioPlanGenerovani.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Negenerovat"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Podle fondu směny"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Podle průměrného fondu"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Podle smluvní doby"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Podle jádra"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Podle limitu"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Podle zvolených hodnot")});
            this.radioPlanGenerovani.Size = new System.Drawing.Size(298, 132);
            this.radioPlanGenerovani.StyleController = this.editLayoutControl;
            this.radioPlanGenerovani.TabIndex = 39;
            // 
            // chckPocitatDny
            // 
            this.chckPocitatDny.EditAble = true;
            this.chckPocitatDny.EndEditOnCheckChange = true;
            this.chckPocitatDny.Location = new System.Drawing.Point(12, 834);
            this.chckPocitatDny.Name = "chckPocitatDny";
            this.chckPocitatDny.Properties.Caption = "Počítat dny";
            this.chckPocitatDny.Size = new System.Drawing.Size(499, 19);
            this.chckPocitatDny.StyleController = this.editLayoutControl;
            this.chckPocitatDny.TabIndex = 43;
            // 
            // radioHorniCasChapatJako
            // 
            this.radioHorniCasChapatJako.EditAble = true;
            this.radioHorniCasChapatJako.Location = new System.Drawing.Point(234, 437);
            this.radioHorniCasChapatJako.Name = "radioHorniCasChapatJako";
            this.radioHorniCasChapatJako.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioHorniCasChapatJako.Properties.Appearance.Options.UseBackColor = true;
            this.radioHorniCasChapatJako.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioHorniCasChapatJako.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Jako pevný čas"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Od příchodu v délce")});
            this.radioHorniCasChapatJako.Size = new System.Drawing.Size(389, 52);
            this.radioHorniCasChapatJako.StyleController = this.editLayoutControl;
            this.radioHorniCasChapatJako.TabIndex = 37;
            // 
            // radioDopocetZaPreruseniHorni
            // 
            this.radioDopocetZaPreruseniHorni.EditAble = true;
            this.radioDopocetZaPreruseniHorni.Location = new System.Drawing.Point(36, 406);
            this.radioDopocetZaPreruseniHorni.Name = "radioDopocetZaPreruseniHorni";
            this.radioDopocetZaPreruseniHorni.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioDopocetZaPreruseniHorni.Properties.Appearance.Options.UseBackColor = true;
            this.radioDopocetZaPreruseniHorni.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioDopocetZaPreruseniHorni.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Nedopočítávat"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Podle smluvní doby"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Podle jádra"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Podle limitu"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Podle nastavení pro přerušení"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Na fond pracovní doby"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Na průměrný fond"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Podle zvolených hodnot")});
            this.radioDopocetZaPreruseniHorni.Size = new System.Drawing.Size(194, 148);
            this.radioDopocetZaPreruseniHorni.StyleController = this.editLayoutControl;
            this.radioDopocetZaPreruseniHorni.TabIndex = 36;
            // 
            // timeHorniCasDopocet
            // 
            this.timeHorniCasDopocet.EditAble = true;
            this.timeHorniCasDopocet.Location = new System.Drawing.Point(384, 406);
            this.timeHorniCasDopocet.Margin = new System.Windows.Forms.Padding(0);
            this.timeHorniCasDopocet.Name = "timeHorniCasDopocet";
            this.timeHorniCasDopocet.Properties.Appearance.Options.UseTextOptions = true;
            this.timeHorniCasDopocet.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.timeHorniCasDopocet.Properties.CommaEditMask = false;
            this.timeHorniCasDopocet.Properties.DisplayFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeHorniCasDopocet.Properties.EditFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeHorniCasDopocet.Properties.IsRequired = false;
            this.timeHorniCasDopocet.Properties.Mask.EditMask = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeHorniCasDopocet.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.timeHorniCasDopocet.Size = new System.Drawing.Size(239, 20);
            this.timeHorniCasDopocet.StyleController = this.editLayoutControl;
            this.timeHorniCasDopocet.TabIndex = 35;


            // 
            // timeDolniCasDopocet
            // 
            this.timeDolniCasDopocet.EditAble = true;
            this.timeDolniCasDopocet.Location = new System.Drawing.Point(385, 406);
            this.timeDolniCasDopocet.Margin = new System.Windows.Forms.Padding(0);
            this.timeDolniCasDopocet.Name = "timeDolniCasDopocet";
            this.timeDolniCasDopocet.Properties.Appearance.Options.UseTextOptions = true;
            this.timeDolniCasDopocet.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.timeDolniCasDopocet.Properties.CommaEditMask = false;
            this.timeDolniCasDopocet.Properties.DisplayFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeDolniCasDopocet.Properties.EditFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeDolniCasDopocet.Properties.IsRequired = false;
            this.timeDolniCasDopocet.Properties.Mask.EditMask = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeDolniCasDopocet.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.timeDolniCasDopocet.Size = new System.Drawing.Size(238, 20);
            this.timeDolniCasDopocet.StyleController = this.editLayoutControl;
            this.timeDolniCasDopocet.TabIndex = 34;

            // 
            // radioDopocetZaPreruseniDolni
            // 
            this.radioDopocetZaPreruseniDolni.EditAble = true;
            this.radioDopocetZaPreruseniDolni.Location = new System.Drawing.Point(36, 406);
            this.radioDopocetZaPreruseniDolni.Name = "radioDopocetZaPreruseniDolni";
            this.radioDopocetZaPreruseniDolni.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioDopocetZaPreruseniDolni.Properties.Appearance.Options.UseBackColor = true;
            this.radioDopocetZaPreruseniDolni.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioDopocetZaPreruseniDolni.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Nedopočítávat"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Podle smluvní doby"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Podle jádra"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Podle limitu"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Podle nastavení pro přerušení"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Na fond pracovní doby"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Na průměrný fond"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Podle zvolených hodnot")});
            this.radioDopocetZaPreruseniDolni.Size = new System.Drawing.Size(195, 148);
            this.radioDopocetZaPreruseniDolni.StyleController = this.editLayoutControl;
            this.radioDopocetZaPreruseniDolni.TabIndex = 31;
            // 
            // timeMinDelkaZarovnani
            // 
            this.timeMinDelkaZarovnani.EditAble = true;
            this.timeMinDelkaZarovnani.Location = new System.Drawing.Point(813, 322);
            this.timeMinDelkaZarovnani.Margin = new System.Windows.Forms.Padding(0);
            this.timeMinDelkaZarovnani.Name = "timeMinDelkaZarovnani";
            this.timeMinDelkaZarovnani.Properties.Appearance.Options.UseTextOptions = true;
            this.timeMinDelkaZarovnani.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.timeMinDelkaZarovnani.Properties.CommaEditMask = false;
            this.timeMinDelkaZarovnani.Properties.DisplayFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeMinDelkaZarovnani.Properties.EditFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeMinDelkaZarovnani.Properties.IsRequired = false;
            this.timeMinDelkaZarovnani.Properties.Mask.EditMask = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeMinDelkaZarovnani.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.timeMinDelkaZarovnani.Size = new System.Drawing.Size(148, 20);
            this.timeMinDelkaZarovnani.StyleController = this.editLayoutControl;
            this.timeMinDelkaZarovnani.TabIndex = 30;

            // 
            // radioZarovaniNaDny
            // 
            this.radioZarovaniNaDny.EditAble = true;
            this.radioZarovaniNaDny.Location = new System.Drawing.Point(663, 199);
            this.radioZarovaniNaDny.Name = "radioZarovaniNaDny";
            this.radioZarovaniNaDny.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioZarovaniNaDny.Properties.Appearance.Options.UseBackColor = true;
            this.radioZarovaniNaDny.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioZarovaniNaDny.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Nezarovnávat"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Počítat jako půlden"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Počítat jako celý den"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Počítat jako den a půl"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Počítat matematický podíl dne")});
            this.radioZarovaniNaDny.Size = new System.Drawing.Size(298, 119);
            this.radioZarovaniNaDny.StyleController = this.editLayoutControl;
            this.radioZarovaniNaDny.TabIndex = 29;
            // 
            // radioPrepocetZaCelek
            // 
            this.radioPrepocetZaCelek.EditAble = true;
            this.radioPrepocetZaCelek.Location = new System.Drawing.Point(663, 44);
            this.radioPrepocetZaCelek.Name = "radioPrepocetZaCelek";
            this.radioPrepocetZaCelek.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioPrepocetZaCelek.Properties.Appearance.Options.UseBackColor = true;
            this.radioPrepocetZaCelek.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioPrepocetZaCelek.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Nepřepočítávat"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Počítat jako půl směny"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Počítat jako celou směnu")});
            this.radioPrepocetZaCelek.Size = new System.Drawing.Size(298, 74);
            this.radioPrepocetZaCelek.StyleController = this.editLayoutControl;
            this.radioPrepocetZaCelek.TabIndex = 28;
            // 
            // chckOmezeniDleDopoctu
            // 
            this.chckOmezeniDleDopoctu.EditAble = true;
            this.chckOmezeniDleDopoctu.EndEditOnCheckChange = true;
            this.chckOmezeniDleDopoctu.Location = new System.Drawing.Point(24, 570);
            this.chckOmezeniDleDopoctu.Name = "chckOmezeniDleDopoctu";
            this.chckOmezeniDleDopoctu.Properties.Caption = "Omezit i dopočet přerušení uprostřed";
            this.chckOmezeniDleDopoctu.Size = new System.Drawing.Size(479, 19);
            this.chckOmezeniDleDopoctu.StyleController = this.editLayoutControl;
            this.chckOmezeniDleDopoctu.TabIndex = 38;
            // 
            // radioPocitatDle
            // 
            this.radioPocitatDle.EditAble = true;
            this.radioPocitatDle.Location = new System.Drawing.Point(663, 430);
            this.radioPocitatDle.Name = "radioPocitatDle";
            this.radioPocitatDle.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioPocitatDle.Properties.Appearance.Options.UseBackColor = true;
            this.radioPocitatDle.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioPocitatDle.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Počítat podle denního fondu"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Počítat podle průměrného fondu"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Počítat podle zvolených hodnot")});
            this.radioPocitatDle.Size = new System.Drawing.Size(298, 74);
            this.radioPocitatDle.StyleController = this.editLayoutControl;
            this.radioPocitatDle.TabIndex = 27;
            // 
            // timeMinIntervaluZaSmenu
            // 
            this.timeMinIntervaluZaSmenu.EditAble = true;
            this.timeMinIntervaluZaSmenu.Location = new System.Drawing.Point(813, 539);
            this.timeMinIntervaluZaSmenu.Margin = new System.Windows.Forms.Padding(0);
            this.timeMinIntervaluZaSmenu.Name = "timeMinIntervaluZaSmenu";
            this.timeMinIntervaluZaSmenu.Properties.Appearance.Options.UseTextOptions = true;
            this.timeMinIntervaluZaSmenu.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.timeMinIntervaluZaSmenu.Properties.CommaEditMask = false;
            this.timeMinIntervaluZaSmenu.Properties.DisplayFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeMinIntervaluZaSmenu.Properties.EditFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeMinIntervaluZaSmenu.Properties.IsRequired = false;
            this.timeMinIntervaluZaSmenu.Properties.Mask.EditMask = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeMinIntervaluZaSmenu.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.timeMinIntervaluZaSmenu.Size = new System.Drawing.Size(148, 20);
            this.timeMinIntervaluZaSmenu.StyleController = this.editLayoutControl;
            this.timeMinIntervaluZaSmenu.TabIndex = 26;

            // 
            // timeMaxIntervaluZaSmenu
            // 
            this.timeMaxIntervaluZaSmenu.EditAble = true;
            this.timeMaxIntervaluZaSmenu.Location = new System.Drawing.Point(813, 508);
            this.timeMaxIntervaluZaSmenu.Margin = new System.Windows.Forms.Padding(0);
            this.timeMaxIntervaluZaSmenu.Name = "timeMaxIntervaluZaSmenu";
            this.timeMaxIntervaluZaSmenu.Properties.Appearance.Options.UseTextOptions = true;
            this.timeMaxIntervaluZaSmenu.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.timeMaxIntervaluZaSmenu.Properties.CommaEditMask = false;
            this.timeMaxIntervaluZaSmenu.Properties.DisplayFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeMaxIntervaluZaSmenu.Properties.EditFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeMaxIntervaluZaSmenu.Properties.IsRequired = false;
            this.timeMaxIntervaluZaSmenu.Properties.Mask.EditMask = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeMaxIntervaluZaSmenu.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.timeMaxIntervaluZaSmenu.Size = new System.Drawing.Size(148, 20);
            this.timeMaxIntervaluZaSmenu.StyleController = this.editLayoutControl;
            this.timeMaxIntervaluZaSmenu.TabIndex = 25;

            // 
            // radioDolniCasChapatJako
            // 
            this.radioDolniCasChapatJako.EditAble = true;
            this.radioDolniCasChapatJako.Location = new System.Drawing.Point(235, 430);
            this.radioDolniCasChapatJako.Name = "radioDolniCasChapatJako";
            this.radioDolniCasChapatJako.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioDolniCasChapatJako.Properties.Appearance.Options.UseBackColor = true;
            this.radioDolniCasChapatJako.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioDolniCasChapatJako.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Jako pevný čas"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Od příchodu v délce")});
            this.radioDolniCasChapatJako.Size = new System.Drawing.Size(388, 47);
            this.radioDolniCasChapatJako.StyleController = this.editLayoutControl;
            this.radioDolniCasChapatJako.TabIndex = 33;
            // 
            // timeZaokrVsech
            // 
            this.timeZaokrVsech.EditAble = true;
            this.timeZaokrVsech.Location = new System.Drawing.Point(162, 307);
            this.timeZaokrVsech.Margin = new System.Windows.Forms.Padding(0);
            this.timeZaokrVsech.Name = "timeZaokrVsech";
            this.timeZaokrVsech.Properties.Appearance.Options.UseTextOptions = true;
            this.timeZaokrVsech.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.timeZaokrVsech.Properties.CommaEditMask = false;
            this.timeZaokrVsech.Properties.DisplayFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeZaokrVsech.Properties.EditFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeZaokrVsech.Properties.IsRequired = false;
            this.timeZaokrVsech.Properties.Mask.EditMask = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeZaokrVsech.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.timeZaokrVsech.Size = new System.Drawing.Size(108, 20);
            this.timeZaokrVsech.StyleController = this.editLayoutControl;
            this.timeZaokrVsech.TabIndex = 24;

            // 
            // timeZaokrJednotlive
            // 
            this.timeZaokrJednotlive.EditAble = true;
            this.timeZaokrJednotlive.Location = new System.Drawing.Point(162, 274);
            this.timeZaokrJednotlive.Margin = new System.Windows.Forms.Padding(0);
            this.timeZaokrJednotlive.Name = "timeZaokrJednotlive";
            this.timeZaokrJednotlive.Properties.Appearance.Options.UseTextOptions = true;
            this.timeZaokrJednotlive.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.timeZaokrJednotlive.Properties.CommaEditMask = false;
            this.timeZaokrJednotlive.Properties.DisplayFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeZaokrJednotlive.Properties.EditFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeZaokrJednotlive.Properties.IsRequired = false;
            this.timeZaokrJednotlive.Properties.Mask.EditMask = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeZaokrJednotlive.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.timeZaokrJednotlive.Size = new System.Drawing.Size(108, 20);
            this.timeZaokrJednotlive.StyleController = this.editLayoutControl;
            this.timeZaokrJednotlive.TabIndex = 23;

            // 
            // timeZaokrKonec
            // 
            this.timeZaokrKonec.EditAble = true;
            this.timeZaokrKonec.Location = new System.Drawing.Point(162, 241);
            this.timeZaokrKonec.Margin = new System.Windows.Forms.Padding(0);
            this.timeZaokrKonec.Name = "timeZaokrKonec";
            this.timeZaokrKonec.Properties.Appearance.Options.UseTextOptions = true;
            this.timeZaokrKonec.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.timeZaokrKonec.Properties.CommaEditMask = false;
            this.timeZaokrKonec.Properties.DisplayFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeZaokrKonec.Properties.EditFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeZaokrKonec.Properties.IsRequired = false;
            this.timeZaokrKonec.Properties.Mask.EditMask = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeZaokrKonec.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.timeZaokrKonec.Size = new System.Drawing.Size(108, 20);
            this.timeZaokrKonec.StyleController = this.editLayoutControl;
            this.timeZaokrKonec.TabIndex = 22;

            // 
            // timeZaokrZacatku
            // 
            this.timeZaokrZacatku.EditAble = true;
            this.timeZaokrZacatku.Location = new System.Drawing.Point(162, 208);
            this.timeZaokrZacatku.Margin = new System.Windows.Forms.Padding(0);
            this.timeZaokrZacatku.Name = "timeZaokrZacatku";
            this.timeZaokrZacatku.Properties.Appearance.Options.UseTextOptions = true;
            this.timeZaokrZacatku.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.timeZaokrZacatku.Properties.CommaEditMask = false;
            this.timeZaokrZacatku.Properties.DisplayFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeZaokrZacatku.Properties.EditFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeZaokrZacatku.Properties.IsRequired = false;
            this.timeZaokrZacatku.Properties.Mask.EditMask = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeZaokrZacatku.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.timeZaokrZacatku.Size = new System.Drawing.Size(108, 20);
            this.timeZaokrZacatku.StyleController = this.editLayoutControl;
            this.timeZaokrZacatku.TabIndex = 21;

            // 
            // timeJednotliveMax
            // 
            this.timeJednotliveMax.EditAble = true;
            this.timeJednotliveMax.Location = new System.Drawing.Point(162, 175);
            this.timeJednotliveMax.Margin = new System.Windows.Forms.Padding(0);
            this.timeJednotliveMax.Name = "timeJednotliveMax";
            this.timeJednotliveMax.Properties.Appearance.Options.UseTextOptions = true;
            this.timeJednotliveMax.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.timeJednotliveMax.Properties.CommaEditMask = false;
            this.timeJednotliveMax.Properties.DisplayFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeJednotliveMax.Properties.EditFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeJednotliveMax.Properties.IsRequired = false;
            this.timeJednotliveMax.Properties.Mask.EditMask = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeJednotliveMax.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.timeJednotliveMax.Size = new System.Drawing.Size(108, 20);
            this.timeJednotliveMax.StyleController = this.editLayoutControl;
            this.timeJednotliveMax.TabIndex = 20;

            // 
            // timeJednotliveMin
            // 
            this.timeJednotliveMin.EditAble = true;
            this.timeJednotliveMin.Location = new System.Drawing.Point(162, 142);
            this.timeJednotliveMin.Margin = new System.Windows.Forms.Padding(0);
            this.timeJednotliveMin.Name = "timeJednotliveMin";
            this.timeJednotliveMin.Properties.Appearance.Options.UseTextOptions = true;
            this.timeJednotliveMin.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.timeJednotliveMin.Properties.CommaEditMask = false;
            this.timeJednotliveMin.Properties.DisplayFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeJednotliveMin.Properties.EditFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeJednotliveMin.Properties.IsRequired = false;
            this.timeJednotliveMin.Properties.Mask.EditMask = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeJednotliveMin.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.timeJednotliveMin.Size = new System.Drawing.Size(108, 20);
            this.timeJednotliveMin.StyleController = this.editLayoutControl;
            this.timeJednotliveMin.TabIndex = 19;

            // 
            // timeMaxPoSmene
            // 
            this.timeMaxPoSmene.EditAble = true;
            this.timeMaxPoSmene.Location = new System.Drawing.Point(162, 109);
            this.timeMaxPoSmene.Margin = new System.Windows.Forms.Padding(0);
            this.timeMaxPoSmene.Name = "timeMaxPoSmene";
            this.timeMaxPoSmene.Properties.Appearance.Options.UseTextOptions = true;
            this.timeMaxPoSmene.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.timeMaxPoSmene.Properties.CommaEditMask = false;
            this.timeMaxPoSmene.Properties.DisplayFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeMaxPoSmene.Properties.EditFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeMaxPoSmene.Properties.IsRequired = false;
            this.timeMaxPoSmene.Properties.Mask.EditMask = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeMaxPoSmene.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.timeMaxPoSmene.Size = new System.Drawing.Size(108, 20);
            this.timeMaxPoSmene.StyleController = this.editLayoutControl;
            this.timeMaxPoSmene.TabIndex = 18;

            // 
            // timeMaxPredSmenou
            // 
            this.timeMaxPredSmenou.EditAble = true;
            this.timeMaxPredSmenou.Location = new System.Drawing.Point(162, 76);
            this.timeMaxPredSmenou.Margin = new System.Windows.Forms.Padding(0);
            this.timeMaxPredSmenou.Name = "timeMaxPredSmenou";
            this.timeMaxPredSmenou.Properties.Appearance.Options.UseTextOptions = true;
            this.timeMaxPredSmenou.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.timeMaxPredSmenou.Properties.CommaEditMask = false;
            this.timeMaxPredSmenou.Properties.DisplayFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeMaxPredSmenou.Properties.EditFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeMaxPredSmenou.Properties.IsRequired = false;
            this.timeMaxPredSmenou.Properties.Mask.EditMask = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeMaxPredSmenou.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.timeMaxPredSmenou.Size = new System.Drawing.Size(108, 20);
            this.timeMaxPredSmenou.StyleController = this.editLayoutControl;
            this.timeMaxPredSmenou.TabIndex = 17;

            // 
            // timeMaxSPritomnosti
            // 
            this.timeMaxSPritomnosti.EditAble = true;
            this.timeMaxSPritomnosti.Location = new System.Drawing.Point(162, 43);
            this.timeMaxSPritomnosti.Margin = new System.Windows.Forms.Padding(0);
            this.timeMaxSPritomnosti.Name = "timeMaxSPritomnosti";
            this.timeMaxSPritomnosti.Properties.Appearance.Options.UseTextOptions = true;
            this.timeMaxSPritomnosti.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.timeMaxSPritomnosti.Properties.CommaEditMask = false;
            this.timeMaxSPritomnosti.Properties.DisplayFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeMaxSPritomnosti.Properties.EditFormat.FormatString = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeMaxSPritomnosti.Properties.IsRequired = false;
            this.timeMaxSPritomnosti.Properties.Mask.EditMask = "(0?\\d|1\\d|2[0-3])\\:[0-5]\\d";
            this.timeMaxSPritomnosti.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.timeMaxSPritomnosti.Size = new System.Drawing.Size(108, 20);
            this.timeMaxSPritomnosti.StyleController = this.editLayoutControl;
            this.timeMaxSPritomnosti.TabIndex = 16;

            // 
            // transferHodnota
            // 
            this.transferHodnota.AcceptEditAbleSettingForButtonsEnabled = true;
            this.transferHodnota.AcceptEditAbleSettingForReadOnly = true;
            this.transferHodnota.ButtonAgendaVisibleAlways = false;
            this.transferHodnota.DrawItemImage = true;
            this.transferHodnota.EditAble = true;
            this.transferHodnota.EditValue = null;
            this.transferHodnota.EnableDeleteAgendaPrvek = true;
            this.transferHodnota.EnableDeleteSystem = true;
            this.transferHodnota.EndEditOnSelectedValueChange = true;
            this.transferHodnota.EndEditOnTextChange = true;
            this.transferHodnota.ListCondition = null;
            this.transferHodnota.ListKodAgenda = (System.Collections.Generic.List<BRILAVIO.BriroVio.Client.Global.KodAgenda>)resources.GetObject("transferHodnota.ListKodAgenda");
            this.transferHodnota.Location = new System.Drawing.Point(162, 12);
            this.transferHodnota.Name = "transferHodnota";
            this.transferHodnota.Size = new System.Drawing.Size(108, 20);
            this.transferHodnota.StyleController = this.editLayoutControl;
            this.transferHodnota.TabIndex = 15;
            // 
            // spinPrenosTrvanlivost
            // 
            this.spinPrenosTrvanlivost.EditAble = true;
            this.spinPrenosTrvanlivost.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinPrenosTrvanlivost.EndEditOnTextChange = true;
            this.spinPrenosTrvanlivost.Location = new System.Drawing.Point(405, 932);
            this.spinPrenosTrvanlivost.Name = "spinPrenosTrvanlivost";
            this.spinPrenosTrvanlivost.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinPrenosTrvanlivost.Size = new System.Drawing.Size(187, 20);
            this.spinPrenosTrvanlivost.StyleController = this.editLayoutControl;
            this.spinPrenosTrvanlivost.TabIndex = 2;
            // 
            // chckPovoliPrenos
            // 
            this.chckPovoliPrenos.EditAble = true;
            this.chckPovoliPrenos.EndEditOnCheckChange = true;
            this.chckPovoliPrenos.Location = new System.Drawing.Point(24, 932);
            this.chckPovoliPrenos.Name = "chckPovoliPrenos";
            this.chckPovoliPrenos.Properties.Caption = "Povolit přenos";
            this.chckPovoliPrenos.Size = new System.Drawing.Size(227, 19);
            this.chckPovoliPrenos.StyleController = this.editLayoutControl;
            this.chckPovoliPrenos.TabIndex = 1;
            this.chckPovoliPrenos.CheckStateChanged += new System.EventHandler(this.chckPovoliPrenos_CheckStateChanged);
            // 
            // radioTypPrenosu
            // 
            this.radioTypPrenosu.AutoSizeInLayoutControl = true;
            this.radioTypPrenosu.EditAble = true;
            this.radioTypPrenosu.Location = new System.Drawing.Point(596, 932);
            this.radioTypPrenosu.Name = "radioTypPrenosu";
            this.radioTypPrenosu.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.radioTypPrenosu.Properties.Appearance.Options.UseBackColor = true;
            this.radioTypPrenosu.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioTypPrenosu.Properties.Columns = 3;
            this.radioTypPrenosu.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Dní"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Týdnů"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Měsíců")});
            this.radioTypPrenosu.Size = new System.Drawing.Size(234, 30);
            this.radioTypPrenosu.StyleController = this.editLayoutControl;
            this.radioTypPrenosu.TabIndex = 3;
            // 
            // dayZpocitani
            // 
            this.dayZpocitani.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            
            this.dayZpocitani.EditAble = true;
            this.dayZpocitani.EditValue = (object)0;
            this.dayZpocitani.Location = new System.Drawing.Point(400, 44);
            this.dayZpocitani.Margin = new System.Windows.Forms.Padding(0);
            this.dayZpocitani.Name = "dayZpocitani";
            this.dayZpocitani.Size = new System.Drawing.Size(235, 229);
            this.dayZpocitani.TabIndex = 14;
            // 
            // layoutControlGroup11
            // 
            this.layoutControlGroup11.CustomizationFormText = "layoutControlGroup11";
            this.layoutControlGroup11.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup11.Name = "layoutControlGroup11";
            this.layoutControlGroup11.Size = new System.Drawing.Size(775, 167);
            this.layoutControlGroup11.Text = "layoutControlGroup11";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlGroup9,
            this.layoutControlItem35,
            this.layoutControlItem34,
            this.layoutControlItem33,
            this.layoutControlItem36,
            this.layoutControlGroup3,
            this.layoutControlGroup5,
            this.layoutControlGroup4,
            this.layoutControlGroup12,
            this.emptySpaceItem10,
            this.layoutControlItem42,
            this.layoutControlItem43,
            this.layoutControlItem44,
            this.layoutControlItem45,
            this.layoutControlItem46,
            this.layoutControlItem47,
            this.layoutControlItem48,
            this.layoutControlItem49,
            this.layoutControlItem50,
            this.emptySpaceItem4,
            this.layoutControlGroup13,
            this.emptySpaceItem7,
            this.layoutControlGroup10,
            this.layoutControlGroup2,
            this.layoutControlGroup8,
            this.layoutControlItem55,
            this.layoutControlItem56,
            this.layoutControlItem57,
            this.layoutControlItem58});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(985, 1073);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.transferHodnota;
            this.layoutControlItem6.CustomizationFormText = "Ćíslo klávesy";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 31);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(212, 31);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(262, 31);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "Ćíslo klávesy";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.timeMaxSPritomnosti;
            this.layoutControlItem7.CustomizationFormText = "Max. přerušení vč. přítomnosti";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 31);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(0, 31);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(262, 31);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(262, 33);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "Max. přerušení vč. přítomnosti";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.timeMaxPredSmenou;
            this.layoutControlItem8.CustomizationFormText = "Max. před směnou";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 64);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(262, 32);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(262, 33);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "Max. před směnou";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.timeMaxPoSmene;
            this.layoutControlItem9.CustomizationFormText = "Max. po směně";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 97);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(0, 31);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(262, 31);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(262, 33);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "Max. po směně";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.timeJednotliveMin;
            this.layoutControlItem10.CustomizationFormText = "Min. délka intervalu";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 130);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(262, 32);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(262, 33);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.Text = "Min. délka intervalu";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.timeJednotliveMax;
            this.layoutControlItem11.CustomizationFormText = "Max. délka intervalu";
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 163);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(0, 31);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(262, 31);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(262, 33);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.Text = "Max. délka intervalu";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.timeZaokrZacatku;
            this.layoutControlItem12.CustomizationFormText = "Zaokrouhlení začátku";
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 196);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(262, 32);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(262, 33);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.Text = "Zaokrouhlení začátku";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.timeZaokrKonec;
            this.layoutControlItem13.CustomizationFormText = "Zaokrouhlení konce";
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 229);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(0, 31);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(262, 31);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(262, 33);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.Text = "Zaokrouhlení konce";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.timeZaokrJednotlive;
            this.layoutControlItem14.CustomizationFormText = "Zaokrouhlení jednotl. intervalů";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 262);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(0, 32);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(262, 32);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(262, 33);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.Text = "Zaokrouhlení jednotl. intervalů";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.timeZaokrVsech;
            this.layoutControlItem15.CustomizationFormText = "Zaokrouhlení všech intervalů";
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 295);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(0, 31);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(262, 31);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(262, 33);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.Text = "Zaokrouhlení všech intervalů";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlGroup9
            // 
            this.layoutControlGroup9.CustomizationFormText = "Uznání absence";
            this.layoutControlGroup9.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem32,
            this.emptySpaceItem13,
            this.layoutControlItem54});
            this.layoutControlGroup9.Location = new System.Drawing.Point(0, 603);
            this.layoutControlGroup9.Name = "layoutControlGroup9";
            this.layoutControlGroup9.Size = new System.Drawing.Size(639, 153);
            this.layoutControlGroup9.Text = "Uznání absence";
            // 
            // layoutControlItem32
            // 
            this.layoutControlItem32.Control = this.radioUznaniAbsence;
            this.layoutControlItem32.CustomizationFormText = "Uznání absence";
            this.layoutControlItem32.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem32.Name = "layoutControlItem32";
            this.layoutControlItem32.Size = new System.Drawing.Size(482, 109);
            this.layoutControlItem32.Text = "Uznání absence";
            this.layoutControlItem32.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem32.TextToControlDistance = 0;
            this.layoutControlItem32.TextVisible = false;
            // 
            // emptySpaceItem13
            // 
            this.emptySpaceItem13.CustomizationFormText = "emptySpaceItem13";
            this.emptySpaceItem13.Location = new System.Drawing.Point(482, 0);
            this.emptySpaceItem13.Name = "emptySpaceItem13";
            this.emptySpaceItem13.Size = new System.Drawing.Size(133, 76);
            this.emptySpaceItem13.Text = "emptySpaceItem13";
            this.emptySpaceItem13.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem54
            // 
            this.layoutControlItem54.Control = this.chbEnblAbsence;
            this.layoutControlItem54.CustomizationFormText = "layoutControlItem54";
            this.layoutControlItem54.Location = new System.Drawing.Point(482, 76);
            this.layoutControlItem54.MaxSize = new System.Drawing.Size(133, 33);
            this.layoutControlItem54.MinSize = new System.Drawing.Size(133, 33);
            this.layoutControlItem54.Name = "layoutControlItem54";
            this.layoutControlItem54.Size = new System.Drawing.Size(133, 33);
            this.layoutControlItem54.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem54.Text = "layoutControlItem54";
            this.layoutControlItem54.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem54.TextToControlDistance = 0;
            this.layoutControlItem54.TextVisible = false;
            // 
            // layoutControlItem35
            // 
            this.layoutControlItem35.Control = this.chckZakazatPreuseni;
            this.layoutControlItem35.CustomizationFormText = "Zakázat nahrazení přestávkou";
            this.layoutControlItem35.Location = new System.Drawing.Point(0, 756);
            this.layoutControlItem35.Name = "layoutControlItem35";
            this.layoutControlItem35.Size = new System.Drawing.Size(503, 33);
            this.layoutControlItem35.Text = "Zakázat nahrazení přestávkou";
            this.layoutControlItem35.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem35.TextToControlDistance = 0;
            this.layoutControlItem35.TextVisible = false;
            // 
            // layoutControlItem34
            // 
            this.layoutControlItem34.Control = this.chckSledovatVyskyt;
            this.layoutControlItem34.CustomizationFormText = "Sledovat výskyt";
            this.layoutControlItem34.Location = new System.Drawing.Point(0, 789);
            this.layoutControlItem34.Name = "layoutControlItem34";
            this.layoutControlItem34.Size = new System.Drawing.Size(503, 33);
            this.layoutControlItem34.Text = "Sledovat výskyt";
            this.layoutControlItem34.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem34.TextToControlDistance = 0;
            this.layoutControlItem34.TextVisible = false;
            // 
            // layoutControlItem33
            // 
            this.layoutControlItem33.Control = this.chckPocitatDny;
            this.layoutControlItem33.CustomizationFormText = "Počítat dny";
            this.layoutControlItem33.Location = new System.Drawing.Point(0, 822);
            this.layoutControlItem33.Name = "layoutControlItem33";
            this.layoutControlItem33.Size = new System.Drawing.Size(503, 33);
            this.layoutControlItem33.Text = "Počítat dny";
            this.layoutControlItem33.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem33.TextToControlDistance = 0;
            this.layoutControlItem33.TextVisible = false;
            // 
            // layoutControlItem36
            // 
            this.layoutControlItem36.Control = this.chckNulovatFond;
            this.layoutControlItem36.CustomizationFormText = "Nulovat fond při nepřítomnosti";
            this.layoutControlItem36.Location = new System.Drawing.Point(0, 855);
            this.layoutControlItem36.Name = "layoutControlItem36";
            this.layoutControlItem36.Size = new System.Drawing.Size(503, 33);
            this.layoutControlItem36.Text = "Nulovat fond při nepřítomnosti";
            this.layoutControlItem36.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem36.TextToControlDistance = 0;
            this.layoutControlItem36.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "Směna";
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem16,
            this.layoutControlItem17,
            this.layoutControlItem18,
            this.layoutControlItem39,
            this.emptySpaceItem6});
            this.layoutControlGroup3.Location = new System.Drawing.Point(639, 386);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(326, 217);
            this.layoutControlGroup3.Text = "Směna";
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.timeMinIntervaluZaSmenu;
            this.layoutControlItem16.CustomizationFormText = "Min. délka intevalů za směnu";
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 78);
            this.layoutControlItem16.MaxSize = new System.Drawing.Size(0, 31);
            this.layoutControlItem16.MinSize = new System.Drawing.Size(262, 31);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(302, 31);
            this.layoutControlItem16.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem16.Text = "Min. délka intevalů za směnu";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.timeMaxIntervaluZaSmenu;
            this.layoutControlItem17.CustomizationFormText = "Max. délka intervalů za směnu";
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 109);
            this.layoutControlItem17.MaxSize = new System.Drawing.Size(0, 31);
            this.layoutControlItem17.MinSize = new System.Drawing.Size(262, 31);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(302, 31);
            this.layoutControlItem17.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem17.Text = "Max. délka intervalů za směnu";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.radioPocitatDle;
            this.layoutControlItem18.CustomizationFormText = "Směna - počítat dle";
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem18.MaxSize = new System.Drawing.Size(0, 78);
            this.layoutControlItem18.MinSize = new System.Drawing.Size(61, 78);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(302, 78);
            this.layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem18.Text = "Směna - počítat dle";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextToControlDistance = 0;
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlItem39
            // 
            this.layoutControlItem39.Control = this.chbEnblSmena;
            this.layoutControlItem39.CustomizationFormText = "layoutControlItem39";
            this.layoutControlItem39.Location = new System.Drawing.Point(178, 140);
            this.layoutControlItem39.MaxSize = new System.Drawing.Size(124, 33);
            this.layoutControlItem39.MinSize = new System.Drawing.Size(124, 33);
            this.layoutControlItem39.Name = "layoutControlItem39";
            this.layoutControlItem39.Size = new System.Drawing.Size(124, 33);
            this.layoutControlItem39.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem39.Text = "layoutControlItem39";
            this.layoutControlItem39.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem39.TextToControlDistance = 0;
            this.layoutControlItem39.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 140);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(178, 33);
            this.emptySpaceItem6.Text = "emptySpaceItem6";
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.CustomizationFormText = "Zarovnání na dny";
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem20,
            this.layoutControlItem21,
            this.emptySpaceItem5,
            this.layoutControlItem52});
            this.layoutControlGroup5.Location = new System.Drawing.Point(639, 155);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(326, 231);
            this.layoutControlGroup5.Text = "Zarovnání na dny";
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.radioZarovaniNaDny;
            this.layoutControlItem20.CustomizationFormText = "layoutControlItem20";
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem20.MaxSize = new System.Drawing.Size(0, 123);
            this.layoutControlItem20.MinSize = new System.Drawing.Size(61, 123);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(302, 123);
            this.layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem20.Text = "layoutControlItem20";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextToControlDistance = 0;
            this.layoutControlItem20.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.timeMinDelkaZarovnani;
            this.layoutControlItem21.CustomizationFormText = "Min. délka pro zarovnání";
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 123);
            this.layoutControlItem21.MaxSize = new System.Drawing.Size(0, 31);
            this.layoutControlItem21.MinSize = new System.Drawing.Size(262, 31);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(302, 31);
            this.layoutControlItem21.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem21.Text = "Min. délka pro zarovnání";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(146, 13);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new System.Drawing.Point(0, 154);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(173, 33);
            this.emptySpaceItem5.Text = "emptySpaceItem5";
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem52
            // 
            this.layoutControlItem52.Control = this.chbEnblZarovnaniNaDny;
            this.layoutControlItem52.CustomizationFormText = "layoutControlItem52";
            this.layoutControlItem52.Location = new System.Drawing.Point(173, 154);
            this.layoutControlItem52.MaxSize = new System.Drawing.Size(129, 33);
            this.layoutControlItem52.MinSize = new System.Drawing.Size(129, 33);
            this.layoutControlItem52.Name = "layoutControlItem52";
            this.layoutControlItem52.Size = new System.Drawing.Size(129, 33);
            this.layoutControlItem52.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem52.Text = "layoutControlItem52";
            this.layoutControlItem52.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem52.TextToControlDistance = 0;
            this.layoutControlItem52.TextVisible = false;
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "Přepočet směny na celek";
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem19,
            this.emptySpaceItem11,
            this.layoutControlItem41});
            this.layoutControlGroup4.Location = new System.Drawing.Point(639, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(326, 155);
            this.layoutControlGroup4.Text = "Přepočet směny na celek";
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.radioPrepocetZaCelek;
            this.layoutControlItem19.CustomizationFormText = "layoutControlItem19";
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem19.MaxSize = new System.Drawing.Size(0, 78);
            this.layoutControlItem19.MinSize = new System.Drawing.Size(61, 78);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(302, 78);
            this.layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem19.Text = "layoutControlItem19";
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextToControlDistance = 0;
            this.layoutControlItem19.TextVisible = false;
            // 
            // emptySpaceItem11
            // 
            this.emptySpaceItem11.CustomizationFormText = "emptySpaceItem11";
            this.emptySpaceItem11.Location = new System.Drawing.Point(0, 78);
            this.emptySpaceItem11.Name = "emptySpaceItem11";
            this.emptySpaceItem11.Size = new System.Drawing.Size(167, 33);
            this.emptySpaceItem11.Text = "emptySpaceItem11";
            this.emptySpaceItem11.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem41
            // 
            this.layoutControlItem41.Control = this.chbEnblPrepocetNaCelek;
            this.layoutControlItem41.CustomizationFormText = "layoutControlItem41";
            this.layoutControlItem41.Location = new System.Drawing.Point(167, 78);
            this.layoutControlItem41.MaxSize = new System.Drawing.Size(135, 33);
            this.layoutControlItem41.MinSize = new System.Drawing.Size(135, 33);
            this.layoutControlItem41.Name = "layoutControlItem41";
            this.layoutControlItem41.Size = new System.Drawing.Size(135, 33);
            this.layoutControlItem41.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem41.Text = "layoutControlItem41";
            this.layoutControlItem41.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem41.TextToControlDistance = 0;
            this.layoutControlItem41.TextVisible = false;
            // 
            // layoutControlGroup12
            // 
            this.layoutControlGroup12.CustomizationFormText = "Započítání dne";
            this.layoutControlGroup12.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem38,
            this.emptySpaceItem2,
            this.emptySpaceItem3,
            this.layoutControlItem1});
            this.layoutControlGroup12.Location = new System.Drawing.Point(376, 0);
            this.layoutControlGroup12.Name = "layoutControlGroup12";
            this.layoutControlGroup12.Size = new System.Drawing.Size(263, 328);
            this.layoutControlGroup12.Text = "Započítání dne";
            // 
            // layoutControlItem38
            // 
            this.layoutControlItem38.Control = this.chbEnblZapocitano;
            this.layoutControlItem38.CustomizationFormText = "layoutControlItem38";
            this.layoutControlItem38.Location = new System.Drawing.Point(111, 233);
            this.layoutControlItem38.MaxSize = new System.Drawing.Size(128, 33);
            this.layoutControlItem38.MinSize = new System.Drawing.Size(128, 33);
            this.layoutControlItem38.Name = "layoutControlItem38";
            this.layoutControlItem38.Size = new System.Drawing.Size(128, 33);
            this.layoutControlItem38.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem38.Text = "layoutControlItem38";
            this.layoutControlItem38.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem38.TextToControlDistance = 0;
            this.layoutControlItem38.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 233);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(111, 33);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 266);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(239, 18);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.dayZpocitani;
            this.layoutControlItem1.CustomizationFormText = "Započítání dne";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(239, 233);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(239, 233);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(239, 233);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Započítání dne";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem10
            // 
            this.emptySpaceItem10.CustomizationFormText = "emptySpaceItem10";
            this.emptySpaceItem10.Location = new System.Drawing.Point(639, 878);
            this.emptySpaceItem10.Name = "emptySpaceItem10";
            this.emptySpaceItem10.Size = new System.Drawing.Size(326, 10);
            this.emptySpaceItem10.Text = "emptySpaceItem10";
            this.emptySpaceItem10.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem42
            // 
            this.layoutControlItem42.Control = this.chbEnblMaxPreruseniPritomnost;
            this.layoutControlItem42.CustomizationFormText = "layoutControlItem42";
            this.layoutControlItem42.Location = new System.Drawing.Point(262, 31);
            this.layoutControlItem42.MaxSize = new System.Drawing.Size(114, 33);
            this.layoutControlItem42.MinSize = new System.Drawing.Size(114, 33);
            this.layoutControlItem42.Name = "layoutControlItem42";
            this.layoutControlItem42.Size = new System.Drawing.Size(114, 33);
            this.layoutControlItem42.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem42.Text = "layoutControlItem42";
            this.layoutControlItem42.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem42.TextToControlDistance = 0;
            this.layoutControlItem42.TextVisible = false;
            // 
            // layoutControlItem43
            // 
            this.layoutControlItem43.Control = this.chbEnblMaxPredSmenou;
            this.layoutControlItem43.CustomizationFormText = "layoutControlItem43";
            this.layoutControlItem43.Location = new System.Drawing.Point(262, 64);
            this.layoutControlItem43.MaxSize = new System.Drawing.Size(114, 33);
            this.layoutControlItem43.MinSize = new System.Drawing.Size(114, 33);
            this.layoutControlItem43.Name = "layoutControlItem43";
            this.layoutControlItem43.Size = new System.Drawing.Size(114, 33);
            this.layoutControlItem43.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem43.Text = "layoutControlItem43";
            this.layoutControlItem43.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem43.TextToControlDistance = 0;
            this.layoutControlItem43.TextVisible = false;
            // 
            // layoutControlItem44
            // 
            this.layoutControlItem44.Control = this.chbEnblMaxPoSmene;
            this.layoutControlItem44.CustomizationFormText = "layoutControlItem44";
            this.layoutControlItem44.Location = new System.Drawing.Point(262, 97);
            this.layoutControlItem44.MaxSize = new System.Drawing.Size(114, 33);
            this.layoutControlItem44.MinSize = new System.Drawing.Size(114, 33);
            this.layoutControlItem44.Name = "layoutControlItem44";
            this.layoutControlItem44.Size = new System.Drawing.Size(114, 33);
            this.layoutControlItem44.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem44.Text = "layoutControlItem44";
            this.layoutControlItem44.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem44.TextToControlDistance = 0;
            this.layoutControlItem44.TextVisible = false;
            // 
            // layoutControlItem45
            // 
            this.layoutControlItem45.Control = this.chbEnblMinInterval;
            this.layoutControlItem45.CustomizationFormText = "layoutControlItem45";
            this.layoutControlItem45.Location = new System.Drawing.Point(262, 130);
            this.layoutControlItem45.MaxSize = new System.Drawing.Size(114, 33);
            this.layoutControlItem45.MinSize = new System.Drawing.Size(114, 33);
            this.layoutControlItem45.Name = "layoutControlItem45";
            this.layoutControlItem45.Size = new System.Drawing.Size(114, 33);
            this.layoutControlItem45.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem45.Text = "layoutControlItem45";
            this.layoutControlItem45.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem45.TextToControlDistance = 0;
            this.layoutControlItem45.TextVisible = false;
            // 
            // layoutControlItem46
            // 
            this.layoutControlItem46.Control = this.chbEnblMaxInterval;
            this.layoutControlItem46.CustomizationFormText = "layoutControlItem46";
            this.layoutControlItem46.Location = new System.Drawing.Point(262, 163);
            this.layoutControlItem46.MaxSize = new System.Drawing.Size(114, 33);
            this.layoutControlItem46.MinSize = new System.Drawing.Size(114, 33);
            this.layoutControlItem46.Name = "layoutControlItem46";
            this.layoutControlItem46.Size = new System.Drawing.Size(114, 33);
            this.layoutControlItem46.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem46.Text = "layoutControlItem46";
            this.layoutControlItem46.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem46.TextToControlDistance = 0;
            this.layoutControlItem46.TextVisible = false;
            // 
            // layoutControlItem47
            // 
            this.layoutControlItem47.Control = this.chbEnblZaokrZacatek;
            this.layoutControlItem47.CustomizationFormText = "layoutControlItem47";
            this.layoutControlItem47.Location = new System.Drawing.Point(262, 196);
            this.layoutControlItem47.MaxSize = new System.Drawing.Size(114, 33);
            this.layoutControlItem47.MinSize = new System.Drawing.Size(114, 33);
            this.layoutControlItem47.Name = "layoutControlItem47";
            this.layoutControlItem47.Size = new System.Drawing.Size(114, 33);
            this.layoutControlItem47.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem47.Text = "layoutControlItem47";
            this.layoutControlItem47.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem47.TextToControlDistance = 0;
            this.layoutControlItem47.TextVisible = false;
            // 
            // layoutControlItem48
            // 
            this.layoutControlItem48.Control = this.chbEnblZaokrKonec;
            this.layoutControlItem48.CustomizationFormText = "layoutControlItem48";
            this.layoutControlItem48.Location = new System.Drawing.Point(262, 229);
            this.layoutControlItem48.MaxSize = new System.Drawing.Size(114, 33);
            this.layoutControlItem48.MinSize = new System.Drawing.Size(114, 33);
            this.layoutControlItem48.Name = "layoutControlItem48";
            this.layoutControlItem48.Size = new System.Drawing.Size(114, 33);
            this.layoutControlItem48.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem48.Text = "layoutControlItem48";
            this.layoutControlItem48.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem48.TextToControlDistance = 0;
            this.layoutControlItem48.TextVisible = false;
            // 
            // layoutControlItem49
            // 
            this.layoutControlItem49.Control = this.chbEnblZaokrJednotlIntervalu;
            this.layoutControlItem49.CustomizationFormText = "layoutControlItem49";
            this.layoutControlItem49.Location = new System.Drawing.Point(262, 262);
            this.layoutControlItem49.MaxSize = new System.Drawing.Size(114, 33);
            this.layoutControlItem49.MinSize = new System.Drawing.Size(114, 33);
            this.layoutControlItem49.Name = "layoutControlItem49";
            this.layoutControlItem49.Size = new System.Drawing.Size(114, 33);
            this.layoutControlItem49.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem49.Text = "layoutControlItem49";
            this.layoutControlItem49.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem49.TextToControlDistance = 0;
            this.layoutControlItem49.TextVisible = false;
            // 
            // layoutControlItem50
            // 
            this.layoutControlItem50.Control = this.chbEnblZaokrVsechIntervalu;
            this.layoutControlItem50.CustomizationFormText = "layoutControlItem50";
            this.layoutControlItem50.Location = new System.Drawing.Point(262, 295);
            this.layoutControlItem50.MaxSize = new System.Drawing.Size(114, 33);
            this.layoutControlItem50.MinSize = new System.Drawing.Size(114, 33);
            this.layoutControlItem50.Name = "layoutControlItem50";
            this.layoutControlItem50.Size = new System.Drawing.Size(114, 33);
            this.layoutControlItem50.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem50.Text = "layoutControlItem50";
            this.layoutControlItem50.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem50.TextToControlDistance = 0;
            this.layoutControlItem50.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(262, 0);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(114, 31);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(114, 31);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(114, 31);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup13
            // 
            this.layoutControlGroup13.CustomizationFormText = "Dopočet za přerušení";
            this.layoutControlGroup13.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup1,
            this.layoutControlItem51,
            this.layoutControlItem28});
            this.layoutControlGroup13.Location = new System.Drawing.Point(0, 328);
            this.layoutControlGroup13.Name = "layoutControlGroup13";
            this.layoutControlGroup13.Size = new System.Drawing.Size(639, 275);
            this.layoutControlGroup13.Text = "Dopočet za přerušní";
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.CustomizationFormText = "tabbedControlGroup1";
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup6;
            this.tabbedControlGroup1.SelectedTabPageIndex = 0;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(615, 198);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup6,
            this.layoutControlGroup7});
            this.tabbedControlGroup1.Text = "tabbedControlGroup1";
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.CustomizationFormText = "Dopočet za přerušení dolní";
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem22,
            this.layoutControlItem23,
            this.layoutControlItem24,
            this.emptySpaceItem8});
            this.layoutControlGroup6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup6.Name = "layoutControlGroup6";
            this.layoutControlGroup6.Size = new System.Drawing.Size(591, 152);
            this.layoutControlGroup6.Text = "Dopočet za přerušení dolní";
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.radioDopocetZaPreruseniDolni;
            this.layoutControlItem22.CustomizationFormText = "Dopočet za přerušení";
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem22.MaxSize = new System.Drawing.Size(199, 152);
            this.layoutControlItem22.MinSize = new System.Drawing.Size(199, 152);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(199, 152);
            this.layoutControlItem22.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem22.Text = "Dopočet za přerušení";
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextToControlDistance = 0;
            this.layoutControlItem22.TextVisible = false;
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.timeDolniCasDopocet;
            this.layoutControlItem23.CustomizationFormText = "Dolní čas";
            this.layoutControlItem23.Location = new System.Drawing.Point(199, 0);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(392, 24);
            this.layoutControlItem23.Text = "Dolní čas";
            this.layoutControlItem23.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.radioDolniCasChapatJako;
            this.layoutControlItem24.CustomizationFormText = "Dolní čas chápat jako";
            this.layoutControlItem24.Location = new System.Drawing.Point(199, 24);
            this.layoutControlItem24.MaxSize = new System.Drawing.Size(0, 51);
            this.layoutControlItem24.MinSize = new System.Drawing.Size(61, 51);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(392, 51);
            this.layoutControlItem24.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem24.Text = "Dolní čas chápat jako";
            this.layoutControlItem24.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem24.TextToControlDistance = 0;
            this.layoutControlItem24.TextVisible = false;
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.CustomizationFormText = "emptySpaceItem8";
            this.emptySpaceItem8.Location = new System.Drawing.Point(199, 75);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(392, 77);
            this.emptySpaceItem8.Text = "emptySpaceItem8";
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup7
            // 
            this.layoutControlGroup7.CustomizationFormText = "Dopočet za přerušení horní";
            this.layoutControlGroup7.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem26,
            this.layoutControlItem25,
            this.emptySpaceItem9,
            this.layoutControlItem27});
            this.layoutControlGroup7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup7.Name = "layoutControlGroup7";
            this.layoutControlGroup7.Size = new System.Drawing.Size(591, 152);
            this.layoutControlGroup7.Text = "Dopočet za přerušení horní";
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.radioDopocetZaPreruseniHorni;
            this.layoutControlItem26.CustomizationFormText = "layoutControlItem26";
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(198, 152);
            this.layoutControlItem26.Text = "layoutControlItem26";
            this.layoutControlItem26.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem26.TextToControlDistance = 0;
            this.layoutControlItem26.TextVisible = false;
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.timeHorniCasDopocet;
            this.layoutControlItem25.CustomizationFormText = "Horní čas";
            this.layoutControlItem25.Location = new System.Drawing.Point(198, 0);
            this.layoutControlItem25.MaxSize = new System.Drawing.Size(0, 31);
            this.layoutControlItem25.MinSize = new System.Drawing.Size(262, 31);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(393, 31);
            this.layoutControlItem25.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem25.Text = "Horní čas";
            this.layoutControlItem25.TextSize = new System.Drawing.Size(146, 13);
            // 
            // emptySpaceItem9
            // 
            this.emptySpaceItem9.CustomizationFormText = "emptySpaceItem9";
            this.emptySpaceItem9.Location = new System.Drawing.Point(198, 87);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(393, 65);
            this.emptySpaceItem9.Text = "emptySpaceItem9";
            this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem27
            // 
            this.layoutControlItem27.Control = this.radioHorniCasChapatJako;
            this.layoutControlItem27.CustomizationFormText = "layoutControlItem27";
            this.layoutControlItem27.Location = new System.Drawing.Point(198, 31);
            this.layoutControlItem27.MaxSize = new System.Drawing.Size(0, 56);
            this.layoutControlItem27.MinSize = new System.Drawing.Size(61, 56);
            this.layoutControlItem27.Name = "layoutControlItem27";
            this.layoutControlItem27.Size = new System.Drawing.Size(393, 56);
            this.layoutControlItem27.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem27.Text = "layoutControlItem27";
            this.layoutControlItem27.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem27.TextToControlDistance = 0;
            this.layoutControlItem27.TextVisible = false;
            // 
            // layoutControlItem51
            // 
            this.layoutControlItem51.Control = this.chbEnblDopocet;
            this.layoutControlItem51.CustomizationFormText = "layoutControlItem51";
            this.layoutControlItem51.Location = new System.Drawing.Point(483, 198);
            this.layoutControlItem51.MaxSize = new System.Drawing.Size(132, 33);
            this.layoutControlItem51.MinSize = new System.Drawing.Size(132, 33);
            this.layoutControlItem51.Name = "layoutControlItem51";
            this.layoutControlItem51.Size = new System.Drawing.Size(132, 33);
            this.layoutControlItem51.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem51.Text = "layoutControlItem51";
            this.layoutControlItem51.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem51.TextToControlDistance = 0;
            this.layoutControlItem51.TextVisible = false;
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.chckOmezeniDleDopoctu;
            this.layoutControlItem28.CustomizationFormText = "Omezit i dopočet přerušení uprostřed";
            this.layoutControlItem28.Location = new System.Drawing.Point(0, 198);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(483, 33);
            this.layoutControlItem28.Text = "Omezit i dopočet přerušení uprostřed";
            this.layoutControlItem28.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem28.TextToControlDistance = 0;
            this.layoutControlItem28.TextVisible = false;
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.CustomizationFormText = "emptySpaceItem7";
            this.emptySpaceItem7.Location = new System.Drawing.Point(0, 1043);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(965, 10);
            this.emptySpaceItem7.Text = "emptySpaceItem7";
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup10
            // 
            this.layoutControlGroup10.CustomizationFormText = "Schvalovat";
            this.layoutControlGroup10.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem37,
            this.emptySpaceItem1,
            this.layoutControlItem3});
            this.layoutControlGroup10.Location = new System.Drawing.Point(0, 966);
            this.layoutControlGroup10.Name = "layoutControlGroup10";
            this.layoutControlGroup10.Size = new System.Drawing.Size(965, 77);
            this.layoutControlGroup10.Text = "Schvalovat";
            // 
            // layoutControlItem37
            // 
            this.layoutControlItem37.Control = this.chbEnblSchvalovat;
            this.layoutControlItem37.CustomizationFormText = "layoutControlItem37";
            this.layoutControlItem37.Location = new System.Drawing.Point(810, 0);
            this.layoutControlItem37.MaxSize = new System.Drawing.Size(131, 33);
            this.layoutControlItem37.MinSize = new System.Drawing.Size(131, 33);
            this.layoutControlItem37.Name = "layoutControlItem37";
            this.layoutControlItem37.Size = new System.Drawing.Size(131, 33);
            this.layoutControlItem37.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem37.Text = "layoutControlItem37";
            this.layoutControlItem37.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem37.TextToControlDistance = 0;
            this.layoutControlItem37.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(80, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(730, 33);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.chckSchvalovat;
            this.layoutControlItem3.CustomizationFormText = "Schvalovat";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(80, 33);
            this.layoutControlItem3.Text = "Schvalovat";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Povolit přenos";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem4,
            this.layoutControlItem2,
            this.layoutControlItem40});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 888);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(965, 78);
            this.layoutControlGroup2.Text = "Povolit přenos";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.spinPrenosTrvanlivost;
            this.layoutControlItem5.CustomizationFormText = "Omezit na počet";
            this.layoutControlItem5.Location = new System.Drawing.Point(231, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(341, 34);
            this.layoutControlItem5.Text = "Omezit na počet";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.chckPovoliPrenos;
            this.layoutControlItem4.CustomizationFormText = "Povolit přenos";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(231, 34);
            this.layoutControlItem4.Text = "Povolit přenos";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.radioTypPrenosu;
            this.layoutControlItem2.CustomizationFormText = "Omezit přenos na počet jednotek";
            this.layoutControlItem2.Location = new System.Drawing.Point(572, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(238, 34);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(238, 34);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(238, 34);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Omezit přenos na počet jednotek";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem40
            // 
            this.layoutControlItem40.Control = this.chbEnblPrenos;
            this.layoutControlItem40.CustomizationFormText = "layoutControlItem40";
            this.layoutControlItem40.Location = new System.Drawing.Point(810, 0);
            this.layoutControlItem40.MaxSize = new System.Drawing.Size(131, 34);
            this.layoutControlItem40.MinSize = new System.Drawing.Size(131, 34);
            this.layoutControlItem40.Name = "layoutControlItem40";
            this.layoutControlItem40.Size = new System.Drawing.Size(131, 34);
            this.layoutControlItem40.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem40.Text = "layoutControlItem40";
            this.layoutControlItem40.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem40.TextToControlDistance = 0;
            this.layoutControlItem40.TextVisible = false;
            // 
            // layoutControlGroup8
            // 
            this.layoutControlGroup8.CustomizationFormText = "Plán generování pro další dny";
            this.layoutControlGroup8.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem29,
            this.layoutControlItem30,
            this.layoutControlItem31,
            this.emptySpaceItem12,
            this.layoutControlItem53});
            this.layoutControlGroup8.Location = new System.Drawing.Point(639, 603);
            this.layoutControlGroup8.Name = "layoutControlGroup8";
            this.layoutControlGroup8.Size = new System.Drawing.Size(326, 275);
            this.layoutControlGroup8.Text = "Plán generování pro další dny";
            // 
            // layoutControlItem29
            // 
            this.layoutControlItem29.Control = this.radioPlanGenerovani;
            this.layoutControlItem29.CustomizationFormText = "Plán generování pro další dny";
            this.layoutControlItem29.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem29.MaxSize = new System.Drawing.Size(0, 136);
            this.layoutControlItem29.MinSize = new System.Drawing.Size(61, 136);
            this.layoutControlItem29.Name = "layoutControlItem29";
            this.layoutControlItem29.Size = new System.Drawing.Size(302, 136);
            this.layoutControlItem29.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem29.Text = "Plán generování pro další dny";
            this.layoutControlItem29.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem29.TextToControlDistance = 0;
            this.layoutControlItem29.TextVisible = false;
            // 
            // layoutControlItem30
            // 
            this.layoutControlItem30.Control = this.timePlanHorniCas;
            this.layoutControlItem30.CustomizationFormText = "Horní čas";
            this.layoutControlItem30.Location = new System.Drawing.Point(0, 167);
            this.layoutControlItem30.MaxSize = new System.Drawing.Size(0, 31);
            this.layoutControlItem30.MinSize = new System.Drawing.Size(262, 31);
            this.layoutControlItem30.Name = "layoutControlItem30";
            this.layoutControlItem30.Size = new System.Drawing.Size(302, 31);
            this.layoutControlItem30.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem30.Text = "Horní čas";
            this.layoutControlItem30.TextSize = new System.Drawing.Size(146, 13);
            // 
            // layoutControlItem31
            // 
            this.layoutControlItem31.Control = this.timePlanDolniCas;
            this.layoutControlItem31.CustomizationFormText = "Dolní čas";
            this.layoutControlItem31.Location = new System.Drawing.Point(0, 136);
            this.layoutControlItem31.MaxSize = new System.Drawing.Size(0, 31);
            this.layoutControlItem31.MinSize = new System.Drawing.Size(262, 31);
            this.layoutControlItem31.Name = "layoutControlItem31";
            this.layoutControlItem31.Size = new System.Drawing.Size(302, 31);
            this.layoutControlItem31.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem31.Text = "Dolní čas";
            this.layoutControlItem31.TextSize = new System.Drawing.Size(146, 13);
            // 
            // emptySpaceItem12
            // 
            this.emptySpaceItem12.CustomizationFormText = "emptySpaceItem12";
            this.emptySpaceItem12.Location = new System.Drawing.Point(0, 198);
            this.emptySpaceItem12.Name = "emptySpaceItem12";
            this.emptySpaceItem12.Size = new System.Drawing.Size(172, 33);
            this.emptySpaceItem12.Text = "emptySpaceItem12";
            this.emptySpaceItem12.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem53
            // 
            this.layoutControlItem53.Control = this.chbEnblGenerovani;
            this.layoutControlItem53.CustomizationFormText = "layoutControlItem53";
            this.layoutControlItem53.Location = new System.Drawing.Point(172, 198);
            this.layoutControlItem53.MaxSize = new System.Drawing.Size(130, 33);
            this.layoutControlItem53.MinSize = new System.Drawing.Size(130, 33);
            this.layoutControlItem53.Name = "layoutControlItem53";
            this.layoutControlItem53.Size = new System.Drawing.Size(130, 33);
            this.layoutControlItem53.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem53.Text = "layoutControlItem53";
            this.layoutControlItem53.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem53.TextToControlDistance = 0;
            this.layoutControlItem53.TextVisible = false;
            // 
            // layoutControlItem55
            // 
            this.layoutControlItem55.Control = this.chbEnblZakazatNahrPrest;
            this.layoutControlItem55.CustomizationFormText = "layoutControlItem55";
            this.layoutControlItem55.Location = new System.Drawing.Point(503, 756);
            this.layoutControlItem55.MaxSize = new System.Drawing.Size(136, 33);
            this.layoutControlItem55.MinSize = new System.Drawing.Size(136, 33);
            this.layoutControlItem55.Name = "layoutControlItem55";
            this.layoutControlItem55.Size = new System.Drawing.Size(136, 33);
            this.layoutControlItem55.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem55.Text = "layoutControlItem55";
            this.layoutControlItem55.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem55.TextToControlDistance = 0;
            this.layoutControlItem55.TextVisible = false;
            // 
            // layoutControlItem56
            // 
            this.layoutControlItem56.Control = this.chbEnblSledovat;
            this.layoutControlItem56.CustomizationFormText = "layoutControlItem56";
            this.layoutControlItem56.Location = new System.Drawing.Point(503, 789);
            this.layoutControlItem56.MaxSize = new System.Drawing.Size(136, 33);
            this.layoutControlItem56.MinSize = new System.Drawing.Size(136, 33);
            this.layoutControlItem56.Name = "layoutControlItem56";
            this.layoutControlItem56.Size = new System.Drawing.Size(136, 33);
            this.layoutControlItem56.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem56.Text = "layoutControlItem56";
            this.layoutControlItem56.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem56.TextToControlDistance = 0;
            this.layoutControlItem56.TextVisible = false;
            // 
            // layoutControlItem57
            // 
            this.layoutControlItem57.Control = this.chbEnblPocitatDny;
            this.layoutControlItem57.CustomizationFormText = "layoutControlItem57";
            this.layoutControlItem57.Location = new System.Drawing.Point(503, 822);
            this.layoutControlItem57.MaxSize = new System.Drawing.Size(136, 33);
            this.layoutControlItem57.MinSize = new System.Drawing.Size(136, 33);
            this.layoutControlItem57.Name = "layoutControlItem57";
            this.layoutControlItem57.Size = new System.Drawing.Size(136, 33);
            this.layoutControlItem57.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem57.Text = "layoutControlItem57";
            this.layoutControlItem57.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem57.TextToControlDistance = 0;
            this.layoutControlItem57.TextVisible = false;
            // 
            // layoutControlItem58
            // 
            this.layoutControlItem58.Control = this.chbEnblNulovatFondNeprit;
            this.layoutControlItem58.CustomizationFormText = "layoutControlItem58";
            this.layoutControlItem58.Location = new System.Drawing.Point(503, 855);
            this.layoutControlItem58.MaxSize = new System.Drawing.Size(136, 33);
            this.layoutControlItem58.MinSize = new System.Drawing.Size(136, 33);
            this.layoutControlItem58.Name = "layoutControlItem58";
            this.layoutControlItem58.Size = new System.Drawing.Size(136, 33);
            this.layoutControlItem58.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem58.Text = "layoutControlItem58";
            this.layoutControlItem58.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem58.TextToControlDistance = 0;
            this.layoutControlItem58.TextVisible = false;
            // 
            // MzdovaSlozkaSettingPruchodControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.editLayoutControl);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "MzdovaSlozkaSettingPruchodControl";
            this.Size = new System.Drawing.Size(1002, 953);
            ((System.ComponentModel.ISupportInitialize)(chckSchvalovat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(editLayoutControl)).EndInit();
            editLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(chbEnblNulovatFondNeprit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblPocitatDny.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblSledovat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblZakazatNahrPrest.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblAbsence.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblGenerovani.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblZarovnaniNaDny.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblPrepocetNaCelek.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblZaokrVsechIntervalu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblZaokrJednotlIntervalu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblZaokrKonec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblDopocet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblZaokrZacatek.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblMaxInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblMinInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblMaxPoSmene.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblMaxPredSmenou.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblMaxPreruseniPritomnost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblPrenos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblSmena.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblZapocitano.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chbEnblSchvalovat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chckNulovatFond.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chckZakazatPreuseni.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chckSledovatVyskyt.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radioUznaniAbsence.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(timePlanDolniCas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(timePlanHorniCas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radioPlanGenerovani.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chckPocitatDny.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radioHorniCasChapatJako.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radioDopocetZaPreruseniHorni.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(timeHorniCasDopocet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(timeDolniCasDopocet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radioDopocetZaPreruseniDolni.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(timeMinDelkaZarovnani.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radioZarovaniNaDny.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radioPrepocetZaCelek.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chckOmezeniDleDopoctu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radioPocitatDle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(timeMinIntervaluZaSmenu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(timeMaxIntervaluZaSmenu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radioDolniCasChapatJako.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(timeZaokrVsech.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(timeZaokrJednotlive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(timeZaokrKonec.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(timeZaokrZacatku.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(timeJednotliveMax.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(timeJednotliveMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(timeMaxPoSmene.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(timeMaxPredSmenou.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(timeMaxSPritomnosti.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(spinPrenosTrvanlivost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(chckPovoliPrenos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(radioTypPrenosu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem54)).EndInit();
      
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem52)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem50)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem51)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem58)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
