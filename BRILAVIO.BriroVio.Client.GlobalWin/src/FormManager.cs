/*
 * Keeps a single shared manager for every open client window, restoring and saving each window's
 * layout, position and print menus through FormManagerClient service calls. Forms are registered
 * with AddForm; after that, their construct, close and dispose events drive everything else. On
 * construct, a form gets its layout (from an in-memory cache or the service), its saved window
 * position and its print and layout menus. On close, its dialog layout and window options go back
 * into the caches, which are sent to the service in one batch only when the main form closes with
 * its connection intact. Clicks on the generated menu items open print previews, apply stored
 * layouts, or open the dialogs that save and delete them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.BriroVio.Client.GlobalWin.Events;
using BRILAVIO.BriroVio.Client.GlobalWin.ModuleRegister;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
    public class FormManager
    {
        
        #region Intialize class members (FormLayout private constants)

        /// <summary>
        /// LayoutBarItem_ItemClick and PrintBarItem_ItemClick tell their fixed buttons apart by
        /// comparing BarItem.Name with these constants. The button captions are read from resources
        /// under the key "FormMenuItem_" plus the same name, so renaming a constant also changes
        /// which resource is looked up.
        /// </summary>
        private const string layoutBarItemNameAddToCustom = "bbiAktualniZobrazeniPridatDoVlastni";
        private const string layoutBarItemNameAdd = "bbiAktualniZobrazeniPridat";
        private const string layoutBarItemNameRemove = "bbiAktualniZobrazeniSmazat";
        private const string printBarItemNamePeriphrasis = "bbiDataTiskOpis";
        private const string printBarItemNamePrintOuts = "bbiDataTiskTiskoveSestavy";

        /// <summary>
        /// Pixel step that LoadFormOption uses to cascade a window away from an open form of the
        /// same option identifier sitting at the same point. It is also the margin at the right and
        /// bottom edges of the working area that triggers wrapping back to the left or top edge.
        /// </summary>
        private const int formOffset = 15;

        #endregion

        #region Intialize class members (MainForm)

        /// <summary>
        /// Set through MainForm, which also hooks the events whose close handler flushes the caches
        /// to the service.
        /// </summary>
        private frmMain mainForm;
        
        #endregion

        #region Intialize class members (Common)

        /// <summary>
        /// Every frmBase passed to AddForm, until its FormClosed or Disposed handler removes it. It
        /// is scanned to find the forms whose menus need rebuilding and to detect occupied window
        /// locations.
        /// </summary>
        private List<frmBase> forms;

        /// <summary>
        /// Layout menu items keyed by FormLayoutInfo.Identifier. Each LoadListOrEditLayouts call
        /// replaces the entry wholesale, and every open form with that identifier builds its menu
        /// from the same list.
        /// </summary>
        private Dictionary<string, List<ListOrEditLayoutItem>> listOrEditLayoutItems;
        /// <summary>
        /// Stored print items per agenda, replaced on each LoadPrintListItems call.
        /// RefreshPrintListItems reads the entry by indexer, so the entry must be filled before
        /// that call.
        /// </summary>
        private Dictionary<KodAgenda, List<PrintItem>> printItems;
        /// <summary>
        /// Keyed by LayoutInfo.Type.ToString(). It is filled from forms as they close and checked
        /// before the service when a form of that type is constructed, so a reopened dialog gets
        /// the layout it had at its last close in this session.
        /// </summary>
        private Dictionary<string, FormLayoutDefinition> dialogLayoutDefinitions;
        /// <summary>
        /// Window state, location and size keyed by FormOptionIdentifier. It is written on each
        /// form close, read on construct before the service is asked, and sent to the service in
        /// SaveFormOptions.
        /// </summary>
        private Dictionary<string, FormOption> formOptions;

        /// <summary>
        /// Reprezentuje jednu unikatni instanci sveho objektu
        /// </summary>
        private static FormManager _ObjectFM;
        
        #endregion

        #region Initialize class members (Private lazy fields)

        /// <summary>
        /// Built once for FormLayoutDefinition on first use and shared by both conversion methods.
        /// </summary>
        private XmlSerializer layoutSerializer;

        #endregion

        #region Intialize class members (Layout events)

        /// <summary>
        /// Raised only for list layouts, after the save or delete dialog closes with OK and the
        /// layout menus have been rebuilt.
        /// </summary>
        public event EventHandler ListLayoutExecuted;
        /// <summary>
        /// Raised with the form's layout info and the name of the layout currently applied to it.
        /// </summary>
        public event ListLayoutAddToCustomEventHandler ListLayoutAddToCustomClick;
        /// <summary>
        /// Raised as the last step of baseForm_OnConstruct, after layouts, window options and print
        /// menus have been applied.
        /// </summary>
        public event BaseFormConstructEventHandler BaseFormConstruct;

        #endregion

        #region Initialize class members (MainForm Properties)

        public frmMain MainForm
        {
            get { return mainForm; }
            set
            {
                // Reassigning the same instance returns early, so its OnConstruct and FormClosed
                // handlers are not attached a second time.
                if (mainForm == value) { return; }
                mainForm = value;
                mainForm.OnConstruct += mainForm_OnConstruct;
                mainForm.FormClosed += mainForm_FormClosed;
            }
        }

        #endregion

        #region Initialize class members (Navigator Properties)

        public Rectangle ScreenBounds
        {
            // Computed on every read from the current pointer position, so on a multi-monitor
            // setup the result follows the screen the mouse is on.
            get { return Screen.GetBounds(Control.MousePosition); }
        }
        
        #endregion

        #region Initialize class members (Common Properties)
        /// <summary>
        /// Reprezentuje unikatni instanci sveho objektu
        /// </summary>
        public static FormManager ObjectFM
        {
            get
            {
                // Created on first access and reused for the rest of the process, so every caller
                // shares the same caches and form list.
                if (_ObjectFM == null)
                {
                    // jediny objekt je zde vytvoren
                    _ObjectFM = new FormManager();
                }
                // instance objektu
                return _ObjectFM;
            }
        }

        public List<frmBase> Forms
        {
            // Returns the live list, so callers that change it change the set of forms the manager
            // refreshes and checks locations against.
            get
            {
                if (forms == null)
                {
                    forms = new List<frmBase>();
                }
                return forms;
            }
        }

        private Dictionary<string, List<ListOrEditLayoutItem>> ListOrEditLayoutItems
        {
            // This and the following private getters create their collection on first access, so
            // code using them never checks the backing field for null.
            get
            {
                if (listOrEditLayoutItems == null)
                {
                    listOrEditLayoutItems = new Dictionary<string, List<ListOrEditLayoutItem>>();
                }
                return listOrEditLayoutItems;
            }
        }

        private Dictionary<KodAgenda, List<PrintItem>> PrintItems
        {
            get
            {
                if (printItems == null)
                {
                    printItems = new Dictionary<KodAgenda, List<PrintItem>>();
                }
                return printItems;
            }
        }

        private Dictionary<string, FormLayoutDefinition> DialogLayoutDefinitions
        {
            get
            {
                if (dialogLayoutDefinitions == null)
                {
                    dialogLayoutDefinitions = new Dictionary<string, FormLayoutDefinition>();
                }
                return dialogLayoutDefinitions;
            }
        }

        public Dictionary<string, FormOption> FormOptions
        {
            get
            {
                if (formOptions == null)
                {
                    formOptions = new Dictionary<string, FormOption>();
                }
                return formOptions;
            }
        }

        private XmlSerializer LayoutSerializer
        {
            get
            {
                // Constructing an XmlSerializer for a type generates serialization code, so the
                // instance is kept instead of being rebuilt for each conversion.
                if (layoutSerializer == null)
                {
                    layoutSerializer = new XmlSerializer(typeof(FormLayoutDefinition));
                }
                return layoutSerializer;
            }
        }

        #endregion

        #region FormManager Methods

        /// <summary>
        /// Sends both caches to the service. Within this class it is reached only from
        /// mainForm_FormClosed, so dialog layouts and window options are persisted once, when the
        /// main form closes.
        /// </summary>
        private void End()
        {
            SaveDialogLayouts();
            SaveFormOptions();
        }

        /// <summary>
        /// Must be called before the form raises OnConstruct; otherwise none of the layout, option
        /// or menu setup runs for it. Adding the same form twice adds a second list entry and
        /// subscribes every handler again, so each event is then handled twice.
        /// </summary>
        public void AddForm(frmBase form)
        {
            Forms.Add(form);
            form.OnConstruct += baseForm_OnConstruct;
            form.FormClosed += baseForm_FormClosed;
            form.Disposed += baseForm_Disposed;
        }

        #region Common Methods (Prints)

        /// <summary>
        /// Reloads the stored print items for the agenda and rebuilds the print menu of every open
        /// list form for that agenda.
        /// </summary>
        public void PrintOutsExplicitChanged(KodAgenda agenda)
        {
            LoadPrintListItems(agenda);
        }

        /// <summary>
        /// Asks the service for the current user's print items for the agenda and stores them,
        /// replacing any earlier list. It then rebuilds the print menu of every registered list
        /// form with that agenda, while edit forms are left untouched. The flag is set once the
        /// service call returns.
        /// </summary>
        private bool LoadPrintListItems(KodAgenda agenda)
        {
            bool isSucceeded = false;

            List<PrintItem> items = null;

            items = new FormManagerClient().GetListPrintItems((int)agenda, AppManager.ObjectAM.IdUser);
            isSucceeded = true;

            // A null reply is treated as having no stored items. Storing an empty list keeps the
            // later indexer lookup in RefreshPrintListItems from failing and still lets the fixed
            // buttons be added.
            if (items == null)
            {
                items = new List<PrintItem>();
            }

            if (PrintItems.ContainsKey(agenda))
            {
                PrintItems[agenda] = items;
            }
            else
            {
                PrintItems.Add(agenda, items);
            }

            if (isSucceeded)
            {
                // Every list form of the agenda is rebuilt, including the one whose construction
                // triggered the load, so all of them show the same items.
                foreach (frmBase formBase in Forms)
                {
                    if (formBase.PrintInfo != null && formBase.PrintInfo.Type == FormType.List && formBase.PrintInfo.Agenda.KodAgenda == agenda)
                    {
                        RefreshPrintListItems(formBase.PrintInfo);
                    }
                }
            }

            return isSucceeded;
        }

        private void RefreshPrintListItems(FormPrintInfo printInfo)
        {
            // Removing the handler before adding it keeps exactly one subscription no matter how
            // often the menu is rebuilt. Delegates with the same target and method compare equal,
            // and removing one that is not attached does nothing.
            printInfo.BarItem.ItemClick -= new ItemClickEventHandler(PrintBarItem_ItemClick);
            printInfo.BarItem.ItemClick += new ItemClickEventHandler(PrintBarItem_ItemClick);

            // Without a popup menu, only the main button is wired up. A click on it then reaches
            // PrintBarItem_ItemClick with no matching name and does nothing.
            if (printInfo.PopupMenu == null) { return; }

            // Disposes every item currently in the popup, including the fixed buttons added last
            // time, so repeated refreshes do not pile up items in the bar manager.
            RemoveBarItems(printInfo.PopupMenu);

            BarButtonItem buttonItem = null;
            List<PrintItem> items = PrintItems[printInfo.Agenda.KodAgenda];

            // Each stored print item becomes a button that carries the PrintItem in Tag.
            // PrintBarItem_ItemClick reads that Tag to choose the report.
            foreach (PrintItem item in items)
            {
                buttonItem = new BarButtonItem();
                buttonItem.Caption = item.Name;
                buttonItem.Tag = item;
                buttonItem.Id = printInfo.PopupMenu.Manager.GetNewItemId();
                buttonItem.ItemClick += new ItemClickEventHandler(PrintBarItem_ItemClick);
                printInfo.PopupMenu.Manager.Items.Add(buttonItem);
                printInfo.PopupMenu.AddItem(buttonItem).BeginGroup = false;
            }

            // The two fixed buttons follow the stored ones, each starting its own group. Their Tag
            // is null so the click handler identifies them by Name instead.
            buttonItem = new BarButtonItem();
            buttonItem.Caption = ResourceManager.ObjectRM.GetString(string.Format("FormMenuItem_{0}", printBarItemNamePeriphrasis));
            buttonItem.Name = printBarItemNamePeriphrasis;
            buttonItem.ImageIndex = 174;
            buttonItem.Tag = null;
            buttonItem.Id = printInfo.PopupMenu.Manager.GetNewItemId();
            buttonItem.ItemClick += new ItemClickEventHandler(PrintBarItem_ItemClick);
            printInfo.PopupMenu.Manager.Items.Add(buttonItem);
            printInfo.PopupMenu.AddItem(buttonItem).BeginGroup = true;

            buttonItem = new BarButtonItem();
            buttonItem.Caption = ResourceManager.ObjectRM.GetString(string.Format("FormMenuItem_{0}", printBarItemNamePrintOuts));
            buttonItem.Name = printBarItemNamePrintOuts;
            buttonItem.ImageIndex = ModuleRegister.ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.X2x0).ImageIndex;
            buttonItem.Tag = null;
            buttonItem.Id = printInfo.PopupMenu.Manager.GetNewItemId();
            buttonItem.ItemClick += new ItemClickEventHandler(PrintBarItem_ItemClick);
            printInfo.PopupMenu.Manager.Items.Add(buttonItem);
            printInfo.PopupMenu.AddItem(buttonItem).BeginGroup = true;
        }

        /// <summary>
        /// Unlike the list variant, this makes no service call. Edit forms of the agenda only get
        /// the fixed print button, and the result is true once the loop finishes.
        /// </summary>
        private bool LoadPrintEditItems(KodAgenda agenda)
        {
            bool isSucceeded = false;

            isSucceeded = true;

            foreach (frmBase formBase in Forms)
            {
                if (formBase.PrintInfo != null && formBase.PrintInfo.Type == FormType.Edit && formBase.PrintInfo.Agenda.KodAgenda == agenda)
                {
                    RefreshPrintEditItems(formBase.PrintInfo);
                }
            }

            return isSucceeded;
        }

        /// <summary>
        /// Same single-subscription handling as RefreshPrintListItems, but the rebuilt popup holds
        /// only the fixed print button.
        /// </summary>
        private void RefreshPrintEditItems(FormPrintInfo printInfo)
        {
            printInfo.BarItem.ItemClick -= new ItemClickEventHandler(PrintBarItem_ItemClick);
            printInfo.BarItem.ItemClick += new ItemClickEventHandler(PrintBarItem_ItemClick);

            if (printInfo.PopupMenu == null) { return; }

            RemoveBarItems(printInfo.PopupMenu);

            BarButtonItem buttonItem = null;         

            buttonItem = new BarButtonItem();
            buttonItem.Caption = ResourceManager.ObjectRM.GetString(string.Format("FormMenuItem_{0}", printBarItemNamePeriphrasis));
            buttonItem.Name = printBarItemNamePeriphrasis;
            buttonItem.ImageIndex = 174;
            buttonItem.Tag = null;
            buttonItem.Id = printInfo.PopupMenu.Manager.GetNewItemId();
            buttonItem.ItemClick += new ItemClickEventHandler(PrintBarItem_ItemClick);
            printInfo.PopupMenu.Manager.Items.Add(buttonItem);
            printInfo.PopupMenu.AddItem(buttonItem).BeginGroup = true;
        }

        public void PrintBarItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmBase form = null;

            try
            {
                // Finds the form hosting the bar. If the item's manager form is not a
                // RibbonControl, the cast throws and the fallback treats the sender as a
                // BarManager.
                form = (frmBase)((DevExpress.XtraBars.Ribbon.RibbonControl)e.Item.Manager.Form).FindForm();
            }
            catch
            {
                form = (frmBase)((BarManager)sender).Form.FindForm();
            }
            
            PrintItem item = null;

            // A Tag of any other type also leaves item null, sending the click to the name-based
            // branches.
            try
            {
                item = (PrintItem)e.Item.Tag;
            }
            catch (Exception) { }

            if (item == null)
            {
                // Prints whatever component the form exposes through PrintInfo by wrapping it in a
                // PrintableComponentLink and a new PrintingSystem. The result opens in a preview
                // with the first group of the first ribbon page hidden; a null component shows
                // nothing.
                if (e.Item.Name == printBarItemNamePeriphrasis)
                {
                    IPrintable component = form.PrintInfo.ComponentToPrint;
                    if (component == null) { return; }

                    PrintingSystem printingSystem = new PrintingSystem();
                    PrintableComponentLink link = new PrintableComponentLink();                    
                    link.Component = component;
                    link.CreateDocument(printingSystem);
                    PrintPreviewRibbonFormEx preview = new PrintPreviewRibbonFormEx();
                    preview.PrintingSystem = printingSystem;
                    preview.RibbonControl.Pages[0].Groups[0].Visible = false;
                    preview.Show();
                }

                if (e.Item.Name == printBarItemNamePrintOuts)
                {
                    // Opens the agenda X2x0 list in FromPrintOutItem mode. Each record transferred
                    // back is printed as a stored report against the form whose menu was clicked,
                    // which must therefore be an frmList for the cast in the handler to succeed.
                    frmList printOutsList = new frmList(ModuleRegister.ModuleRegister.ObjectRegister.GetAgenda(KodAgenda.X2x0), ListFormShowState.FromPrintOutItem);
                    // Přenos vytiskne vybrané sestavy nad seznamem, z jehož nabídky tisku byl seznam sestav otevřen.
                    printOutsList.OnRecordTransfer += delegate(object s, RecordTransferEventArgs args)
                    {
                        foreach (ListRecord record in args.Records) { PrintReport((frmList)form, record.IdRecord); }
                    };
                    printOutsList.Show();
                    return;
                }
            }
            else
            {
                // Buttons carrying a PrintItem are built only by RefreshPrintListItems, which
                // serves list forms, so the cast matches the forms that reach this branch.
                PrintReport((frmList)form, item.IdTiskovaSestava);
            }
        }

        /// <summary>
        /// Vytiskne uloženou tiskovou sestavu nad řádky seznamu.
        /// </summary>
        private void PrintReport(frmList form, Guid idTiskovaSestava)
        {
            {
                // Fetches the stored report layout by id and loads it. It then asks the report
                // which columns it uses, so the form builds a data source with only those columns.
                // When the form returns null, no document is created and no preview opens. A null
                // byte array from the service makes the MemoryStream constructor throw.
                byte[] value = null;

                value = new FormManagerClient().GetListPrintValue(idTiskovaSestava);

                Report report = new Report();

                MemoryStream mem = new MemoryStream(value);
                report.LoadLayout(mem);              
                       
                List<string> columnsForPrint = report.GetColumnsForPrint();

                ReportDataSource dataSource = form.GetDataSourceForPrint(columnsForPrint);

                if (dataSource != null)
                {
                    report.DataSource = dataSource;
                    report.CreateDocument();

                    PrintPreviewRibbonFormEx preview = new PrintPreviewRibbonFormEx();
                    preview.PrintingSystem = report.PrintingSystem;
                    preview.RibbonControl.Pages[0].Groups[0].Visible = false;
                    preview.Show();
                }
            }
        }
        
        #endregion

        #region Common Methods (Layouts)

        /// <summary>
        /// Queries the service with the agenda, the List and History flags and the user, and
        /// replaces the cached list under the form's Identifier. It then rebuilds the layout menu
        /// of every open form with that identifier. Saving or deleting a layout in one window
        /// therefore updates the menus of all matching windows.
        /// </summary>
        private bool LoadListOrEditLayouts(FormLayoutInfo layoutInfo)
        {
            bool isSucceeded = false;

            List<ListOrEditLayoutItem> items = null;

            items = new FormManagerClient().GetListOrEditLayoutItems((int)layoutInfo.Agenda.KodAgenda, layoutInfo.List, layoutInfo.History, AppManager.ObjectAM.IdUser);
            isSucceeded = true;

            if (items == null)
            {
                items = new List<ListOrEditLayoutItem>();
            }

            if (ListOrEditLayoutItems.ContainsKey(layoutInfo.Identifier))
            {
                ListOrEditLayoutItems[layoutInfo.Identifier] = items;
            }
            else
            {
                ListOrEditLayoutItems.Add(layoutInfo.Identifier, items);
            }

            if (isSucceeded)
            {
                foreach (frmBase formBase in Forms)
                {
                    if (formBase.LayoutInfo != null && formBase.LayoutInfo.Identifier == layoutInfo.Identifier)
                    {
                        RefreshListOrEditLayoutItems(formBase.LayoutInfo);
                    }
                }
            }

            return isSucceeded;
        }

        /// <summary>
        /// Rebuilds the submenu with one check item per stored layout, followed by the save and
        /// delete buttons. Each form's own LayoutForApplyId decides which entry it shows as
        /// checked. The cache entry must already exist, which LoadListOrEditLayouts ensures.
        /// </summary>
        private void RefreshListOrEditLayoutItems(FormLayoutInfo layoutInfo)
        {
            List<ListOrEditLayoutItem> items = ListOrEditLayoutItems[layoutInfo.Identifier];

            RemoveBarItems(layoutInfo.FormLayoutBarItem);

            BarCheckItem checkItem = null;

            foreach (ListOrEditLayoutItem item in items)
            {
                checkItem = new BarCheckItem();
                checkItem.Caption = item.Name;
                checkItem.Tag = item;
                checkItem.ItemClick += new ItemClickEventHandler(LayoutBarItem_ItemClick);
                checkItem.Id = layoutInfo.FormLayoutBarItem.Manager.GetNewItemId();

                // LayoutForApplyId is nullable while IdLayout is not, so while no layout is
                // applied the lifted comparison is false and nothing is checked.
                checkItem.Checked = (layoutInfo.LayoutForApplyId == item.IdLayout);

                layoutInfo.FormLayoutBarItem.Manager.Items.Add(checkItem);
                layoutInfo.FormLayoutBarItem.AddItem(checkItem);
            }

            AddLayoutEditBarItems(layoutInfo);
        }

        /// <summary>
        /// The add-to-custom button is added only for non-history list layouts and is kept in
        /// BarItemAddToCustom. The save and delete buttons are always added, and their state comes
        /// from a three-valued right. Null hides them and disables them, false shows them disabled,
        /// and true shows them enabled.
        /// </summary>
        private void AddLayoutEditBarItems(FormLayoutInfo layoutInfo)
        {
            BarButtonItem addToCustomButton;

            if (layoutInfo.List && !layoutInfo.History)
            {
                addToCustomButton = new BarButtonItem();
                addToCustomButton.Id = layoutInfo.FormLayoutBarItem.Manager.GetNewItemId();
                addToCustomButton.Name = layoutBarItemNameAddToCustom;
                addToCustomButton.Caption = ResourceManager.ObjectRM.GetString(string.Format("FormMenuItem_{0}", layoutBarItemNameAddToCustom));
                addToCustomButton.ImageIndex = 108;
                addToCustomButton.ItemClick += new ItemClickEventHandler(LayoutBarItem_ItemClick);
                layoutInfo.FormLayoutBarItem.Manager.Items.Add(addToCustomButton);
                layoutInfo.FormLayoutBarItem.AddItem(addToCustomButton).BeginGroup = true;

                layoutInfo.BarItemAddToCustom = addToCustomButton;


            }

            BarButtonEnableItem saveButton = new BarButtonEnableItem();
            BarButtonEnableItem deleteButton = new BarButtonEnableItem();
            saveButton.OptionTypeAgenda = OptionTypeAgenda.SpravaVybranychZobrazeni;
            deleteButton.OptionTypeAgenda = OptionTypeAgenda.SpravaVybranychZobrazeni;
            bool? secured = layoutInfo.Agenda.GetPravoApplyType(OptionTypeAgenda.SpravaVybranychZobrazeni);
            // Worked case: when GetPravoApplyType returns false, HasValue is true, so both buttons
            // get enabled = false and visibility Always, leaving them visible but unusable.
            saveButton.SetEnabledAgenda(secured.HasValue ? secured.Value : false);
            deleteButton.SetEnabledAgenda(secured.HasValue ? secured.Value : false);
            saveButton.SetVisibilityAgenda(secured.HasValue ? BarItemVisibility.Always : BarItemVisibility.Never);
            deleteButton.SetVisibilityAgenda(secured.HasValue ? BarItemVisibility.Always : BarItemVisibility.Never);

            saveButton.Id = layoutInfo.FormLayoutBarItem.Manager.GetNewItemId();
            deleteButton.Id = layoutInfo.FormLayoutBarItem.Manager.GetNewItemId();
            saveButton.Name = layoutBarItemNameAdd;
            deleteButton.Name = layoutBarItemNameRemove;
            saveButton.Caption = ResourceManager.ObjectRM.GetString(string.Format("FormMenuItem_{0}", layoutBarItemNameAdd));
            deleteButton.Caption = ResourceManager.ObjectRM.GetString(string.Format("FormMenuItem_{0}", layoutBarItemNameRemove));
            saveButton.ImageIndex = 117;
            deleteButton.ImageIndex = 118;
            saveButton.ItemClick += new ItemClickEventHandler(LayoutBarItem_ItemClick);
            deleteButton.ItemClick += new ItemClickEventHandler(LayoutBarItem_ItemClick);
            layoutInfo.FormLayoutBarItem.Manager.Items.Add(saveButton);
            layoutInfo.FormLayoutBarItem.Manager.Items.Add(deleteButton);
            layoutInfo.FormLayoutBarItem.AddItem(saveButton).BeginGroup = true;
            layoutInfo.FormLayoutBarItem.AddItem(deleteButton).BeginGroup = false;
        }

        /// <summary>
        /// Empties the holder by always taking its first link. The loop ends only because removing
        /// the item from the manager and disposing it also drop that link from ItemLinks.
        /// </summary>
        private void RemoveBarItems(BarLinksHolder parentBarItem)
        {
            while (parentBarItem.ItemLinks.Count > 0)
            {
                BarItem barItem = parentBarItem.ItemLinks[0].Item;
                parentBarItem.Manager.Items.Remove(barItem);
                barItem.Dispose();
            }
        }

        /// <summary>
        /// Returns false and changes nothing when the service has no value for the id. Otherwise it
        /// deserializes and applies the layout and records the id as applied, so callers then
        /// update the check marks.
        /// </summary>
        private bool SetListOrEditLayout(frmBase form, Guid idLayout)
        {
            byte[] value = null;

            value = new FormManagerClient().GetListOrEditLayoutValue(idLayout);

            if (value == null) { return false; }

            FormLayoutDefinition definition = GetLayoutDefinitionFromBytes(value);
            form.SetLayout(definition);

            form.LayoutInfo.LayoutForApplyId = idLayout;
            
            return true;
        }

        /// <summary>
        /// Syncs check marks with LayoutForApplyId without rebuilding the menu. Only BarCheckItems
        /// are considered; these are the ones RefreshListOrEditLayoutItems creates with a
        /// ListOrEditLayoutItem in Tag, so the buttons are skipped.
        /// </summary>
        private void CheckListOrEditLayoutItem(FormLayoutInfo layoutInfo)
        {
            BarCheckItem checkItem;
            ListOrEditLayoutItem layoutItem;

            foreach (BarItemLink itemLink in ((BarCustomContainerItem)layoutInfo.FormLayoutBarItem).ItemLinks)
            {
                if (itemLink.Item is BarCheckItem)
                {
                    checkItem = (BarCheckItem)itemLink.Item;
                    layoutItem = (ListOrEditLayoutItem)checkItem.Tag;

                    checkItem.Checked = (layoutInfo.LayoutForApplyId == layoutItem.IdLayout);
                }
            }
        }

        /// <summary>
        /// Picks the first cached layout that IsBasicForUser accepts for the current user. When
        /// none matches, LayoutForApplyId stays as it was and no layout is applied on construct. It
        /// needs the cache entry loaded first.
        /// </summary>
        private void FindListOrEditBasicLayoutId(FormLayoutInfo layoutInfo)
        {
            List<ListOrEditLayoutItem> items = ListOrEditLayoutItems[layoutInfo.Identifier];
            foreach (ListOrEditLayoutItem item in items)
            {
                if (item.IsBasicForUser(AppManager.ObjectAM.IdUser))
                {
                    layoutInfo.LayoutForApplyId = item.IdLayout;
                    return;
                }
            }
        }

        private void ThrowEventListLayoutExecuted(FormLayoutInfo layoutInfo)
        {
            // Edit-form layouts never raise the event.
            if (!layoutInfo.List) { return; }

            if (ListLayoutExecuted != null)
            {
                ListLayoutExecuted(this, new EventArgs());
            }
        }
        
        #endregion

        #region Common Methods (Applies)
        
        #region MainForm specific

        private void LoadDialogLayout(frmMain form)
        {
            FormLayoutDefinition definition = null;

            // A cache hit skips the service. Without one, a missing item or empty value returns
            // early and the form keeps the layout it was built with.
            if (DialogLayoutDefinitions.ContainsKey(form.LayoutInfo.Type.ToString()))
            {
                definition = DialogLayoutDefinitions[form.LayoutInfo.Type.ToString()];
            }

            if (definition == null)
            {
                DialogLayoutItem layout = null;

                layout = new FormManagerClient().GetDialogLayoutItem(AppManager.ObjectAM.IdUser, form.LayoutInfo.Type.ToString());
                if (layout == null) { return; }
                if (layout.Value == null) { return; }

                definition = GetLayoutDefinitionFromBytes(layout.Value);
            }

            form.SetLayout(definition);
        }

        #endregion

        #region Common

        /// <summary>
        /// Same steps as the frmMain overload: cache first, then the service, keyed by the form's
        /// layout type name.
        /// </summary>
        public void LoadDialogLayout(frmBase form)
        {
            FormLayoutDefinition definition = null;

            if (DialogLayoutDefinitions.ContainsKey(form.LayoutInfo.Type.ToString()))
            {
                definition = DialogLayoutDefinitions[form.LayoutInfo.Type.ToString()];
            }

            if (definition == null)
            {
                DialogLayoutItem layout = null;

                layout = new FormManagerClient().GetDialogLayoutItem(AppManager.ObjectAM.IdUser, form.LayoutInfo.Type.ToString());
                if (layout == null) { return; }
                if (layout.Value == null) { return; }

                definition = GetLayoutDefinitionFromBytes(layout.Value);
            }

            form.SetLayout(definition);
        }

        /// <summary>
        /// Takes options from the cache, else from the service. With none, the form is centered on
        /// its parent. The saved WindowState is always applied, but a saved location outside every
        /// screen returns early, leaving the start position and size at their defaults.
        /// </summary>
        private void LoadFormOption(frmBase form)
        {
            FormOption option = null;

            if (FormOptions.ContainsKey(form.LayoutInfo.FormOptionIdentifier))
            {
                option = FormOptions[form.LayoutInfo.FormOptionIdentifier];
            }

            if (option == null)
            {
                option = new FormManagerClient().GetFormOption(form.LayoutInfo.FormOptionIdentifier, AppManager.ObjectAM.IdUser);
            }

            if (option == null)
            {
                form.StartPosition = FormStartPosition.CenterParent;
                return;
            }

            form.WindowState = option.GetWindowState();
            if (!IsVisiblePoint(option.Location)) { return; }

            Rectangle workingArea;
            Point point = option.Location;
            // Cascades past open forms of the same identifier at the same point. Saved (100,100)
            // with one such form there becomes (115,115), and becomes (130,130) if another sits at
            // (115,115). List forms measure against the main form's working area and others
            // against the screen's. With Left 0 and Width 1920, an X of 1900 offsets to 1915,
            // which exceeds 1905, so X wraps to 0.
            while (ExistsFormLocation(option.FormOptionIdentifier, point))
            {
                if (form.LayoutInfo.List)
                {
                    workingArea = MainForm.GetWorkingArea();
                }
                else
                {
                    workingArea = Screen.GetWorkingArea(point);
                }
                point.Offset(formOffset, formOffset);
                point.X = point.X > workingArea.Width + workingArea.Left - formOffset ? workingArea.Left : point.X;
                point.Y = point.Y > workingArea.Height + workingArea.Top - formOffset ? workingArea.Top : point.Y;
            }

            form.Location = point;
            form.Size = option.Size;
            // Manual start position is needed, or Windows Forms ignores the assigned Location when
            // showing the form.
            form.StartPosition = FormStartPosition.Manual;
        }

        /// <summary>
        /// Accepts a point inside any screen's working area grown by 5 pixels on every side, edges
        /// included. A working area of (0,0,1920,1040) accepts X from -5 to 1925 and Y from -5 to
        /// 1045.
        /// </summary>
        private bool IsVisiblePoint(Point point)
        {
            Rectangle workingArea;

            foreach (Screen screen in Screen.AllScreens)
            {
                workingArea = new Rectangle(screen.WorkingArea.Location, screen.WorkingArea.Size);
                workingArea.Size = new Size(screen.WorkingArea.Width + 10, screen.WorkingArea.Height + 10);
                workingArea.Location = new Point(screen.WorkingArea.Left - 5, screen.WorkingArea.Top - 5);

                if (point.X >= workingArea.Left && point.X <= workingArea.Left + workingArea.Width &&
                    point.Y >= workingArea.Top && point.Y <= workingArea.Top + workingArea.Height)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Forms without layout info or with another option identifier are ignored, and only an
        /// exact location match counts.
        /// </summary>
        private bool ExistsFormLocation(string formOptionIdentifier, Point location)
        {
            foreach (frmBase form in Forms)
            {
                if (form.LayoutInfo != null)
                {
                    if (form.LayoutInfo.FormOptionIdentifier != formOptionIdentifier) { continue; }
                    if (form.Location == location) { return true; }
                }
            }
            return false;
        }

        /// <summary>
        /// Captures the form's current layout under its type name, replacing any earlier capture.
        /// It reaches the service only when SaveDialogLayouts runs.
        /// </summary>
        private void SetDialogLayout(frmBase form)
        {
            if (DialogLayoutDefinitions.ContainsKey(form.LayoutInfo.Type.ToString()))
            {
                DialogLayoutDefinitions[form.LayoutInfo.Type.ToString()] = form.GetLayout();
            }
            else
            {
                DialogLayoutDefinitions.Add(form.LayoutInfo.Type.ToString(), form.GetLayout());
            }
        }

        private void SetDialogLayout(frmMain form)
        {
            if (DialogLayoutDefinitions.ContainsKey(form.LayoutInfo.Type.ToString()))
            {
                DialogLayoutDefinitions[form.LayoutInfo.Type.ToString()] = form.GetLayout();
            }
            else
            {
                DialogLayoutDefinitions.Add(form.LayoutInfo.Type.ToString(), form.GetLayout());
            }
        }

        /// <summary>
        /// Snapshots window state as an int plus bounds, replacing the cached entry for the
        /// identifier. A form without layout info is skipped.
        /// </summary>
        public void SetFormOption(frmBase form)
        {
            if (form.LayoutInfo == null) { return; }

            FormOption option = new FormOption(
                form.LayoutInfo.FormOptionIdentifier,
                (int)form.WindowState,
                form.Left,
                form.Top,
                form.Width,
                form.Height);

            if (FormOptions.ContainsKey(form.LayoutInfo.FormOptionIdentifier))
            {
                FormOptions[form.LayoutInfo.FormOptionIdentifier] = option;
            }
            else
            {
                FormOptions.Add(form.LayoutInfo.FormOptionIdentifier, option);
            }
        }

        /// <summary>
        /// Serializes each cached definition and sends one item per type name for the current user
        /// in a single call, even when the cache is empty.
        /// </summary>
        private void SaveDialogLayouts()
        {
            List<DialogLayoutItem> items = new List<DialogLayoutItem>();

            foreach (KeyValuePair<string, FormLayoutDefinition> pair in DialogLayoutDefinitions)
            {
                items.Add(new DialogLayoutItem(AppManager.ObjectAM.IdUser, pair.Key, GetLayoutBytesFromDefinition(pair.Value)));
            }

            new FormManagerClient().SaveDialogLayoutItems(items);
        }

        /// <summary>
        /// Sends every cached window option for the current user in one call.
        /// </summary>
        private void SaveFormOptions()
        {
            List<FormOption> items = new List<FormOption>();

            foreach (KeyValuePair<string, FormOption> pair in FormOptions)
            {
                items.Add(pair.Value);
            }
            new FormManagerClient().SetFormOptions(items, AppManager.ObjectAM.IdUser);
        }

        /// <summary>
        /// Clears both the stored and the cached options. Forms still open store theirs again when
        /// they close, because SetFormOption runs then.
        /// </summary>
        public void ClearFormsOptions()
        {
            new FormManagerClient().ClearFormOptions(AppManager.ObjectAM.IdUser);
            FormOptions.Clear();
        }

        #endregion

        #endregion

        #region Common Methods (convert)

        /// <summary>
        /// The stream starts at position zero. XML that does not match FormLayoutDefinition makes
        /// Deserialize throw InvalidOperationException.
        /// </summary>
        private FormLayoutDefinition GetLayoutDefinitionFromBytes(byte[] bytes)
        {
            MemoryStream mem = new MemoryStream(bytes);
            mem.Position = 0;
            FormLayoutDefinition definition = (FormLayoutDefinition)LayoutSerializer.Deserialize(mem);
            return definition;
        }

        private byte[] GetLayoutBytesFromDefinition(FormLayoutDefinition definition)
        {
            MemoryStream mem = new MemoryStream();
            LayoutSerializer.Serialize(mem, definition);
            // ToArray copies the whole buffer whatever the position is, so resetting it does not
            // affect the result.
            mem.Position = 0;
            return mem.ToArray();
        }
        #endregion

        #region Events Methods

        private void mainForm_OnConstruct(object sender, EventArgs e)
        {
            frmMain form = (frmMain)sender;
            LoadDialogLayout(form);
        }
        
        private void mainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmMain form = (frmMain)sender;
            // After a lost connection, nothing is captured or saved, because End would call the
            // service.
            if (!form.ConnectionLost)
            {
                SetDialogLayout(form);
                End();
            }
        }

        /// <summary>
        /// Order matters: layouts first, then window options, then print menus, and the
        /// BaseFormConstruct event last. An frmList without an agenda returns before any of this,
        /// including the event.
        /// </summary>
        private void baseForm_OnConstruct(object sender, EventArgs e)
        {          
            frmBase form = (frmBase)sender;

            if(form is frmList && (form as frmList).Agenda == null)
            {
                return;
            }

            if (form.LayoutInfo != null)
            {
                switch (form.LayoutInfo.LayoutType)
                {
                    case FormLayoutType.NameSpace:
                        LoadDialogLayout(form);
                        break;
                    case FormLayoutType.Agenda:
                        // Loads the items before choosing a layout, because
                        // FindListOrEditBasicLayoutId reads the cache entry this fills.
                        LoadListOrEditLayouts(form.LayoutInfo);

                        // A LayoutForApplyId set before construction takes precedence over the
                        // user's basic layout.
                        if (!form.LayoutInfo.LayoutForApplyId.HasValue)
                        {
                            FindListOrEditBasicLayoutId(form.LayoutInfo);
                        }

                        if (form.LayoutInfo.LayoutForApplyId.HasValue)
                        {
                            if (SetListOrEditLayout(form, form.LayoutInfo.LayoutForApplyId.Value))
                            {
                                CheckListOrEditLayoutItem(form.LayoutInfo);
                            }
                        }

                        break;
                }

                LoadFormOption(form);
            }

            if (form.PrintInfo != null)
            {
                if (form.PrintInfo.Type == FormType.List)
                {
                    LoadPrintListItems(form.PrintInfo.Agenda.KodAgenda);
                }

                if (form.PrintInfo.Type == FormType.Edit)
                {
                    LoadPrintEditItems(form.PrintInfo.Agenda.KodAgenda);
                }
            }

            if (BaseFormConstruct != null)
            {
                BaseFormConstruct(this, new BaseFormConstructEventArgs(form));
            }
        }
        
        private void baseForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            frmBase form = (frmBase)sender;

            if (form.LayoutInfo != null)
            {
                switch (form.LayoutInfo.LayoutType)
                {
                    // Only namespace layouts are captured on close; agenda layouts persist only
                    // through the explicit save dialog.
                    case FormLayoutType.NameSpace:
                        SetDialogLayout(form);
                        break;
                    case FormLayoutType.Agenda:                        
                        break;
                }
                SetFormOption(form);
            }

            // Removed after the option is captured, so ExistsFormLocation no longer sees this
            // window when later ones open.
            Forms.Remove(form);
        }

        private void baseForm_Disposed(object sender, EventArgs e)
        {
            frmBase form = (frmBase)sender;
            // Also covers forms disposed without raising FormClosed.
            if (Forms.Contains(form))
            {
                Forms.Remove(form);
            }
        }

        private void LayoutBarItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The cast assumes a ribbon-hosted menu; any other manager form makes it throw
            // InvalidCastException.
            frmBase form = (frmBase)((DevExpress.XtraBars.Ribbon.RibbonControl)e.Item.Manager.Form).FindForm();

            if (e.Item.Name == layoutBarItemNameAddToCustom)
            {
                List<ListOrEditLayoutItem> items = ListOrEditLayoutItems[form.LayoutInfo.Identifier];

                // Nothing is raised when no layout is applied or the applied id is not in the
                // cache.
                ListOrEditLayoutItem appliedItem = items.FirstOrDefault<ListOrEditLayoutItem>(item => item.IdLayout == form.LayoutInfo.LayoutForApplyId);
                if (appliedItem == null) { return; }
                string text = appliedItem.Name;

                if (ListLayoutAddToCustomClick != null)
                {
                    ListLayoutAddToCustomClick(this, new ListLayoutAddToCustomEventArgs(form.LayoutInfo, text));
                }
            }
            else if (e.Item.Name == layoutBarItemNameAdd)
            {
                // The dialog gets the current layout serialized to bytes along with the existing
                // items. On OK, the new id becomes the applied one before the reload, so every
                // matching form's rebuilt menu checks it.
                frmDialogListOrEditLayoutSave dialog = new frmDialogListOrEditLayoutSave(e.Item.ImageIndex, form.LayoutInfo, GetLayoutBytesFromDefinition(form.GetLayout()), ListOrEditLayoutItems[form.LayoutInfo.Identifier]);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    form.LayoutInfo.LayoutForApplyId = dialog.NewItem.IdLayout;
                    LoadListOrEditLayouts(form.LayoutInfo);
                    ThrowEventListLayoutExecuted(form.LayoutInfo);
                }
            }
            else if (e.Item.Name == layoutBarItemNameRemove)
            {
                frmDialogListOrEditLayoutDelete dialog = new frmDialogListOrEditLayoutDelete(e.Item.ImageIndex, form.LayoutInfo, ListOrEditLayoutItems[form.LayoutInfo.Identifier]);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // The applied id is not reset, so if the deleted layout was applied, no item
                    // is checked afterwards.
                    LoadListOrEditLayouts(form.LayoutInfo);
                    ThrowEventListLayoutExecuted(form.LayoutInfo);
                }
            }
            else
            {
                // Any other click is a stored layout carrying its ListOrEditLayoutItem in Tag.
                // When the service has no value for it, nothing changes.
                ListOrEditLayoutItem item = (ListOrEditLayoutItem)e.Item.Tag;
                if (SetListOrEditLayout(form, item.IdLayout))
                {
                    CheckListOrEditLayoutItem(form.LayoutInfo);
                }
            }
        }

        #endregion        

        #endregion
    }
}
