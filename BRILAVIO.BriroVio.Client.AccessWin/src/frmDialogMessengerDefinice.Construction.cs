/*
 * Builds the dialog for editing a messenger definition: a popup menu of tag items and the
 * constructor that opens the dialog. The constructor sets up the designer components and
 * subscribes a closing handler. It then adds the messenger's description in square brackets to the
 * window title, assigns the definition as the data source and prepares the currently selected tab
 * page. The popup menu is created on the first read of PopupMenuTags and kept in the popupMenuTags
 * field, so later reads return the same instance with the same items.
 */
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.GlobalWin;
using DevExpress.XtraEditors.Controls;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using DevExpress.XtraBars;
using BRILAVIO.BriroVio.Client.Access;
using DevExpress.XtraBars.Docking;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
    public partial class frmDialogMessengerDefinice : frmDialog
    {
        /// <summary>
        /// On the first read, this builds the menu with twenty-five items, one for each key string
        /// passed to CreateTagBarButtonItem. The items appear in the menu in the order listed
        /// below.
        /// </summary>
        PopupMenu PopupMenuTags
        {
            get
            {
                // The null check means the menu is built only once; if the field were reset to
                // null, the next read would build a new menu with new items.
                if (popupMenuTags == null)
                {
                    popupMenuTags = new PopupMenu();
                    // The menu is given the form's bar manager before any item links are added to
                    // it.
                    popupMenuTags.Manager = barManag;

                    popupMenuTags.ItemLinks.Add(CreateTagBarButtonItem("Access_MessengerDefiniceControl_AkceParamCas"));
                    popupMenuTags.ItemLinks.Add(CreateTagBarButtonItem("Access_MessengerDefiniceControl_AkceParamAdresovyBod"));
                    popupMenuTags.ItemLinks.Add(CreateTagBarButtonItem("Access_MessengerDefiniceControl_AkceParamSpravceZarizeni"));
                    popupMenuTags.ItemLinks.Add(CreateTagBarButtonItem("Access_MessengerDefiniceControl_AkceParamKomunikacniLinka"));
                    popupMenuTags.ItemLinks.Add(CreateTagBarButtonItem("Access_MessengerDefiniceControl_AkceParamAdresa"));
                    popupMenuTags.ItemLinks.Add(CreateTagBarButtonItem("Access_MessengerDefiniceControl_AkceParamSnimac"));
                    popupMenuTags.ItemLinks.Add(CreateTagBarButtonItem("Access_MessengerDefiniceControl_AkceParamUdalost"));
                    popupMenuTags.ItemLinks.Add(CreateTagBarButtonItem("Access_MessengerDefiniceControl_AkceParamUdalostPopis"));
                    popupMenuTags.ItemLinks.Add(CreateTagBarButtonItem("Access_MessengerDefiniceControl_AkceParamIdentifikator"));
                    popupMenuTags.ItemLinks.Add(CreateTagBarButtonItem("Access_MessengerDefiniceControl_AkceParamObjekt"));
                    popupMenuTags.ItemLinks.Add(CreateTagBarButtonItem("Access_MessengerDefiniceControl_AkceParamOrganizacniStruktura"));
                    popupMenuTags.ItemLinks.Add(CreateTagBarButtonItem("Access_MessengerDefiniceControl_AkceParamZonaVstup"));
                    popupMenuTags.ItemLinks.Add(CreateTagBarButtonItem("Access_MessengerDefiniceControl_AkceParamZonaVystup"));
                    popupMenuTags.ItemLinks.Add(CreateTagBarButtonItem("Access_MessengerDefiniceControl_AkceParamMessenger"));
                    popupMenuTags.ItemLinks.Add(CreateTagBarButtonItem("Access_MessengerDefiniceControl_AkceParamNahraneIdentifikatory"));
                    popupMenuTags.ItemLinks.Add(CreateTagBarButtonItem("Access_MessengerDefiniceControl_AkceParamPocetUdalosti"));
                    popupMenuTags.ItemLinks.Add(CreateTagBarButtonItem("Access_MessengerDefiniceControl_AkceParamCasKontrolyDat"));
                    popupMenuTags.ItemLinks.Add(CreateTagBarButtonItem("Access_MessengerDefiniceControl_AkceParamCasKontrolyKomunikace"));
                    popupMenuTags.ItemLinks.Add(CreateTagBarButtonItem("Access_MessengerDefiniceControl_AkceParamVerzeFW"));
                    popupMenuTags.ItemLinks.Add(CreateTagBarButtonItem("Access_MessengerDefiniceControl_AkceParamTypAdresovehoBodu"));
                    popupMenuTags.ItemLinks.Add(CreateTagBarButtonItem("Access_MessengerDefiniceControl_AkceParamNahravaneIdentifikatory"));
                    popupMenuTags.ItemLinks.Add(CreateTagBarButtonItem("Access_MessengerDefiniceControl_AkceParamStavKomunikace"));
                    popupMenuTags.ItemLinks.Add(CreateTagBarButtonItem("Access_MessengerDefiniceControl_AkceParamStavAktualizace"));
                    popupMenuTags.ItemLinks.Add(CreateTagBarButtonItem("Access_MessengerDefiniceControl_AkceParamCasAktualizace"));
                    popupMenuTags.ItemLinks.Add(CreateTagBarButtonItem("Access_MessengerDefiniceControl_AkceParamLicence"));
                }
                return popupMenuTags;
            }
        }

        public frmDialogMessengerDefinice(Messenger messenger, MessengerDefinice dataSource)
        {
            // This must run first, because the following lines use designer-created members such
            // as tbcDefinice, and the title suffix is appended to whatever title it sets.
            InitializeComponent();
            FormClosing += new FormClosingEventHandler(frmDialogMessengerDefinice_FormClosing);
            // For example, if GetDescription returns X, the title becomes the existing title
            // followed directly by [X], with no space between them.
            Text+=string.Format("[{0}]",messenger.GetDescription());
            // The data source is assigned before InitPage runs, so the first page is prepared
            // after the definition is in place.
            DataSource = dataSource;
            // the page shown first is built here (later pages when they are shown)
            InitPage(tbcDefinice.SelectedTabPageIndex);
        }        
    }
}
