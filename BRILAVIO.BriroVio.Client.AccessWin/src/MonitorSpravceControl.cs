using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using BRILAVIO.BriroVio.Client.GlobalWin;
using DevExpress.XtraEditors;
using BRILAVIO.BriroVio.Client.GlobalWin.Events;
using System.Threading;
using BRILAVIO.BriroVio.Server.CommServer.Api;
using Net = System.Net;
using System.Runtime.Remoting;
using BRILAVIO.BriroVio.Server.CommServer.Api.Ovladani;
using System.Configuration;
using BRILAVIO.BriroVio.Client.Access;
using BRILAVIO.BriroVio.Client.BaseObjects;

namespace BRILAVIO.BriroVio.Client.AccessWin
{
  /// <summary>
  /// Třída zobrazující monitor správce zařízení.
  /// </summary>
  public partial class MonitorSpravceControl : EmbeddedControl
  {
    /// <summary>
    /// Uzel správce.
    /// </summary>
    private DevExpress.XtraTreeList.Nodes.TreeListNode nodeSpravce;

    /// <summary>
    /// Vlákno obsluhující aktualizaci dat.
    /// </summary>
    private Thread threadAktualizace;

    /// <summary>
    ///  Příznak prvního zobrazení monitoru.
    /// </summary>
    private bool firstShow;

    /// <summary>
    /// Id zobrazovaného správce.
    /// </summary>
    private Guid spravceZarizeniId;

    /// <summary>
    /// Serverový konektor pro komunikaci.
    /// </summary>
    private IDataProSpravce serverConnector;

    /// <summary>
    /// Spojení s ovládáním správce zařízení.
    /// </summary>
    private IOvladaniSpravce ovladaniSpravce;

    #region Události

    /// <summary>
    /// Událost vyhazovaná po výběru ovládaného správce.
    /// </summary>
    public event SelectedMonitorSpravceZarizeniEventHandler SelectedSpravceChanged;

    #endregion

    /// <summary>
    /// Id vybraného správce zařízení.
    /// </summary>
    public string SelectedSpravce
    {
      get
      {
        // Returns an empty string when no manager is selected.
        if (imageComboBoxEdit1.SelectedItem != null)
          return imageComboBoxEdit1.SelectedItem.ToString();
        else
          return String.Empty;
      }
    }

    /// <summary>
    /// Konstruktor.
    /// </summary>
    public MonitorSpravceControl()
    {
      InitializeComponent();

      firstShow = true;
      Disposed += new EventHandler(SpravceZarizeniControl_Disposed);
      OnShow += new EventHandler(MonitorSpravceControl_OnShow);
      treeList1.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(treeList1_FocusedNodeChanged);
    }

    /// <summary>
    /// Ošetření události FocusedNodeChanged.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void treeList1_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
    {
      // Assumes the control is hosted in a frmEditMonitor form.
      frmEditMonitor monitor = (frmEditMonitor)this.FindForm();
 
      if (treeList1.FocusedNode != null)
      {
        AdresovyBodInfo infoAdresovehoBodu = treeList1.FocusedNode.Tag as AdresovyBodInfo;
        // Manager and line nodes have no AdresovyBodInfo tag, so the menu receives null for them,
        // just as when no node is focused.
        monitor.MonitorMenuEnable(infoAdresovehoBodu);
      }
      else
      {
        monitor.MonitorMenuEnable(null);
      }
    }

    /// <summary>
    /// Ošetření události OnShow, po zobrazení monitoru správce.
    /// Nastartuje aktualizační vlákno, aktualizující data.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    void MonitorSpravceControl_OnShow(object sender, EventArgs e)
    {
      // A new refresh thread is started on every OnShow event.
      threadAktualizace = new Thread(new ParameterizedThreadStart(aktualizaceDatThread));
      threadAktualizace.Start();

      if (SelectedSpravceChanged != null && imageComboBoxEdit1.SelectedItem != null)
        SelectedSpravceChanged(this, new SpravceZarizeniMonitorEventArgs(imageComboBoxEdit1.SelectedItem.ToString()));
    }

    /// <summary>
    /// Naplnění seznamu správců.
    /// </summary>
    private void FillSpravce()
    {
      List<SpravceZarizeni> spravce = new SpravceZarizeniClient().GetAllSpravce();
      this.Data = spravce;

      foreach (var item in spravce)
      {
        imageComboBoxEdit1.Properties.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem(item.Nazev, item.IdRecord));
      }
      // Selecting the first manager raises SelectedValueChanged, which loads its tree. An empty
      // list leaves the tree empty.
      if (spravce.Count > 0)
        imageComboBoxEdit1.SelectedIndex = 0;
    }

    /// <summary>
    /// Thread obsluhující aktualizaci dat.
    /// </summary>
    /// <param name="x"></param>
    private void aktualizaceDatThread(object x)
    {
      try
      {
        // The loop has no exit condition. It ends only when the Disposed handler aborts the
        // thread, and that ThreadAbortException is swallowed below.
        while (true)
        {
          aktualizujUdaje(treeList1.Nodes);
          // Sets the refresh period to 0.8 s. Each pass makes one remote call per access point.
          Thread.Sleep(800);
        }
      }
      catch (ThreadAbortException) { }
    }

    /// <summary>
    /// Vrací kolekci vybraných (jako vícenásobný výběr) uzlů.
    /// </summary>
    public DevExpress.XtraTreeList.TreeListMultiSelection Selection
    {
      get { return treeList1.Selection; }
    }

    /// <summary>
    /// Delegát pro zobrazení stavu správce.
    /// </summary>
    /// <param name="stav"></param>
    delegate void zobrazStavSpravceDelegate(string stav);

    /// <summary>
    /// Metoda zobrazující stav správce.
    /// </summary>
    /// <param name="stav"></param>
    private void zobrazStavSpravce(string stav)
    {
      nodeSpravce.SetValue(columnStavPosledniKomunikace, stav);
    }

    /// <summary>
    /// Rekurzivní metoda zobrazující stav adresových bodů.
    /// </summary>
    /// <param name="nodes">Uzlly TreeListu</param>
    private void aktualizujUdaje(DevExpress.XtraTreeList.Nodes.TreeListNodes nodes)
    {
      // Does nothing until NactiData has built the manager node and opened the control connection,
      // so the refresh thread may start before any manager is loaded.
      if (nodeSpravce != null && ovladaniSpravce != null)
      {
        try
        {
          // The loop holds the collection's SyncRoot while walking it, so any code that rebuilds
          // the tree under the same lock cannot change the collection mid-walk.
          lock (nodes.SyncRoot)
          {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in nodes)
            {
              AdresovyBodInfo infoAdresovehoBodu = node.Tag as AdresovyBodInfo;

              if (infoAdresovehoBodu != null)
              {
                // Získá se stav z ovládání správce
                StavAdresovehoBodu stavAdresovehoBodu = ovladaniSpravce.DejStavAdresovehoBodu(infoAdresovehoBodu.Id);
                if (stavAdresovehoBodu != null)
                {
                  // Marshals the update onto the UI thread, because this method runs on the
                  // background refresh thread and tree nodes may only be changed from the UI
                  // thread.
                  this.Invoke(new zobrazUdajeDelegate(zobrazUdaje), new object[] { node, stavAdresovehoBodu });
                }

                // Pokud nedojde k vyhození výjimky, došlo ke zdařilému spojení. Informuje se o tom uživatel.
                // To je důležité pro případ, kdy došlo k výpadku spojení a byl zobrazen error, ale o chvíli
                // později se spojení samo obnovilo.
                this.Invoke(new zobrazStavSpravceDelegate(zobrazStavSpravce), new object[] { "OK" });
              }
              // The recursion walks the manager node, its line nodes and their point nodes. Only
              // point nodes carry an AdresovyBodInfo tag, so the manager and line levels are
              // skipped but their children are still visited.
              aktualizujUdaje(node.Nodes);
            }
          }
        }
        catch (InvalidOperationException) 
        {
          //Nastává návratu z Invoke, pokud dojde k zavření formu.
          //Po rychlém volání metod invoke vlákna nestačí volat metodu invoke z GUI
        }
        catch (Exception ex) when (ex is Net.Sockets.SocketException || ex is RemotingException)
        {
          //Nastává, pokud je správce zařízení nedosažitelný
          try
          {
            this.Invoke(new zobrazStavSpravceDelegate(zobrazStavSpravce), new object[] { ex.Message });
          }
          catch (InvalidOperationException)
          {
            //Nastává návratu z Invoke, pokud dojde k zavření formu.
          }
        }
      }
    }

    /// <summary>
    /// Delegát pro zobrazení ůdajů v monitoru.
    /// </summary>
    /// <param name="node"></param>
    /// <param name="stav"></param>
    delegate void zobrazUdajeDelegate(DevExpress.XtraTreeList.Nodes.TreeListNode node, StavAdresovehoBodu stav);

    /// <summary>
    /// Zobrazí stav adresového bodu v uzlu TreeListu.
    /// </summary>
    /// <param name="node"></param>
    /// <param name="stav"></param>
    private void zobrazUdaje(DevExpress.XtraTreeList.Nodes.TreeListNode node, StavAdresovehoBodu stav)
    {
      // The manager row shows when the monitor last received any point state, not a time reported
      // by the device.
      nodeSpravce.SetValue(columnCasPosledniKomunikace, DateTime.Now);

      node.SetValue(columnCasPosledniKomunikace, stav.CasPosledniKomunikace);

      // A null StavPosledniKomunikace means the last communication carried no error, so "OK" is
      // shown instead of an exception message.
      node.SetValue(columnStavPosledniKomunikace, (stav.StavPosledniKomunikace != null ? stav.StavPosledniKomunikace.Message : "OK"));

      node.SetValue(columnCasPosledniAktualizace, stav.CasPosledniAktualizace);

      // States not listed here leave the previous text in the column unchanged.
      switch (stav.AktualniStav) 
      {
        case StavAktualizace.OK:
          node.SetValue(columnStavPosledniAktualizace, ResourceManager.ObjectRM.GetString("Access_MonitorControl_StavAktOK"));
          break;
        case StavAktualizace.Chyba_AdresovehoBodu:
          node.SetValue(columnStavPosledniAktualizace, ResourceManager.ObjectRM.GetString("Access_MonitorControl_StavAktChybaZ"));
          break;
        case StavAktualizace.Chyba_SiteAdresovyBodSpravce:
          node.SetValue(columnStavPosledniAktualizace, ResourceManager.ObjectRM.GetString("Access_MonitorControl_StavAktChybaSitAdrBod"));
          break;
        case StavAktualizace.Chyba_SiteSpravceServer:
          node.SetValue(columnStavPosledniAktualizace, ResourceManager.ObjectRM.GetString("Access_MonitorControl_StavAktChybaSitServer"));
          break;
        case StavAktualizace.Probiha_CastecnaAktualizace:
          node.SetValue(columnStavPosledniAktualizace, ResourceManager.ObjectRM.GetString("Access_MonitorControl_StavAktProbihaCastAkt"));
          break;
        case StavAktualizace.Probiha_PlnaAktualizace:
          node.SetValue(columnStavPosledniAktualizace, ResourceManager.ObjectRM.GetString("Access_MonitorControl_StavAktProbihaPlnaAkt"));
          break;
        case StavAktualizace.Probiha_AktualizaceFirmware:
          node.SetValue(columnStavPosledniAktualizace, ResourceManager.ObjectRM.GetString("Access_MonitorControl_StavAktFW"));
          break;
        case StavAktualizace.Probiha_NacitaniRAM:
          node.SetValue(columnStavPosledniAktualizace, ResourceManager.ObjectRM.GetString("Access_MonitorControl_NacitaniRAM"));
          break;
      }

      // Pocet > 0 guards against division by zero. Multiplying before dividing keeps integer
      // precision: position 30 of 120 gives 30*100/120 = 25, shown as "25%". The remainder is
      // truncated. The column is cleared once the state is Ok.
      if (stav.Prubeh_Pocet > 0 && stav.AktualniStav != StavAktualizace.OK)
        node.SetValue(columnPrubeh, String.Format("{0}%",stav.Prubeh_AktualniPozice * 100 / stav.Prubeh_Pocet));
      else
        node.SetValue(columnPrubeh, "");
    }

    /// <summary>
    /// Ukončí aktualizační vlákno.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void SpravceZarizeniControl_Disposed(object sender, EventArgs e)
    {
      // The thread is null when the control was disposed without ever being shown.
      if (threadAktualizace != null)
        threadAktualizace.Abort();
    }

    /// <summary>
    /// Id zobrazovaného správce.
    /// </summary>
    public Guid SpravceZarizeniId
    {
      get 
      {
        return spravceZarizeniId;
      }
      set 
      {
        spravceZarizeniId = value;
      }
    }

    /// <summary>
    /// Serverový konektor pro komunikaci.
    /// </summary>
    public IDataProSpravce ServerConnector
    {
      get { return serverConnector; }
      set { serverConnector = value; }
    }

    /// <summary>
    /// Spojení s ovládáním správce zařízení.
    /// </summary>
    public IOvladaniSpravce OvladaniSpravce
    {
      get { return ovladaniSpravce; }
      set { ovladaniSpravce = value; }
    }

    /// <summary>
    /// Vygeneruje TreeNode strukturu uzlů správce zařízení.
    /// </summary>
    public void NactiData()
    {
      // Batches all node changes so that the tree repaints once, at EndUnboundLoad.
      this.treeList1.BeginUnboundLoad();
      treeList1.Nodes.Clear();
      if (serverConnector != null && spravceZarizeniId != Guid.Empty)
      {
        SpravceZarizeniInfo infoSpravceZarizeni = serverConnector.DejSpravceZarizeni(spravceZarizeniId);
        // An id that the server does not know stops the load with an exception. The tree has
        // already been cleared by then.
        if(infoSpravceZarizeni == null)
          throw new Exception(ResourceManager.ObjectRM.GetString("Access_MonitorControl_ExMessIdSpravce"));

        // zprovozni spojeni 
        ovladaniSpravce = otevriSpojeni(infoSpravceZarizeni);

        // A parent of -1 makes the manager node a root node.
        nodeSpravce = treeList1.AppendNode(new object[] { infoSpravceZarizeni.Nazev }, -1);

        foreach (KomunikacniLinkaInfo infoKomLinky in infoSpravceZarizeni.KomunikacniLinky)
        {
          DevExpress.XtraTreeList.Nodes.TreeListNode nodeKomLinka = treeList1.AppendNode(new object[] { ResourceManager.ObjectRM.GetString(infoKomLinky.NazevTypu) }, nodeSpravce);


          foreach (AdresovyBodInfo infoAdrBody in infoKomLinky.AdresoveBody)
          {
            DevExpress.XtraTreeList.Nodes.TreeListNode nodeAdrBod = treeList1.AppendNode(new object[] { infoAdrBody.Nazev }, nodeKomLinka);
            // Only point nodes get a Tag. The refresh loop and the menu enabling both rely on
            // this.
            nodeAdrBod.Tag = infoAdrBody;
          }
        }
      }
      treeList1.ExpandAll();
      this.treeList1.EndUnboundLoad();
    }

    /// <summary>
    /// Otevře spojení pro ovládání správce zařízení.
    /// </summary>
    /// <param name="spravceZarizeni"></param>
    /// <returns></returns>
    private IOvladaniSpravce otevriSpojeni(SpravceZarizeniInfo spravceZarizeni)
    {
      // Activator.GetObject only builds a remoting proxy. An unreachable manager shows up on the
      // first call as a SocketException or RemotingException, which aktualizujUdaje catches and displays.
      return (IOvladaniSpravce)Activator.GetObject(typeof(IOvladaniSpravce),
        "tcp://" + spravceZarizeni.IPadresa + ":" + spravceZarizeni.RemoteAdminPort + "/OvladaniSpravce.rem");
    }

    private void imageComboBoxEdit1_Properties_SelectedValueChanged(object sender, EventArgs e)
    {
      // Value holds the IdRecord Guid that FillSpravce stored with each item.
      Guid Id = (Guid)((DevExpress.XtraEditors.Controls.ImageComboBoxItem)imageComboBoxEdit1.SelectedItem).Value;
      // Reselecting the manager already shown does not rebuild the tree or reopen the connection.
      if (Id != SpravceZarizeniId)
      {
        SpravceZarizeniId = Id;
        NactiData();

        if (SelectedSpravceChanged != null)
          SelectedSpravceChanged(this, new SpravceZarizeniMonitorEventArgs(imageComboBoxEdit1.SelectedItem.ToString()));
      }
    }

    protected override string GetPrvekAlias()
    {
      return "dpMonitor";
    }
    protected override string GetCaption()
    {
      return ResourceManager.ObjectRM.GetString("AgendaItemPrvek_Monitor_Control");
    }

    public override FormLayoutDefinition GetLayout()
    {
      return null;
    }

    public override void SetLayout(FormLayoutDefinition layoutDefinition)
    {
    }

    public override bool EditAble { get; set; }

    private void MonitorSpravceControl_Load(object sender, EventArgs e)
    {
      // The RemoteMask setting is a format string whose {0} is replaced by the remote service
      // name.
      string remoteMask = string.Format(ConfigurationManager.AppSettings["RemoteMask"], "DataProSpravce");
      serverConnector = serverConnector = (IDataProSpravce)Activator.GetObject(typeof(IDataProSpravce), remoteMask);
      FillSpravce();
    }
  }
}
