using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
   /// <summary>
   /// Tide FRM MDI, pro ukladani layoutu u okna MDI
   /// </summary>
   [Serializable]
   public class MainFormLayout
   {
      #region Members

      /// <summary>
      /// Priznak zobrazeni Navigatoru
      /// </summary>
      private bool navigatorVisible;

      /// <summary>
      /// Priznak pouziti taksovacich zalozek
      /// </summary>
      private bool tabMDI;


      /// <summary>
      /// Nastaveni rozlozeni oken
      /// </summary>
      private MdiLayout mdiLayout;

      /// <summary>
      /// Pozice pruhu nastroju Rychly pristup
      /// </summary>
      private RibbonQuickAccessToolbarLocation ribbonQuickAccessToolbarLocation;

      /// <summary>
      /// Priznak miniyalizace Ribbonu
      /// </summary>
      private bool ribbonMinimized;


      #endregion

      #region Properties

      /// <summary>
      /// Priznak zobrazeni Navigatoru
      /// </summary>
      public bool NavigatorVisible
      {
         // Because the class is Serializable, binary serialization stores these private fields
         // rather than the properties, so renaming a field affects how saved layouts are read.
         get { return navigatorVisible; }
         set { navigatorVisible = value; }
      }


      /// <summary>
      /// Priznak pouziti taksovacich zalozek
      /// </summary>
      public bool TabMDI
      {
         get { return tabMDI; }
         set { tabMDI = value; }
      }


      /// <summary>
      /// Nastaveni rozlozeni oken
      /// </summary>
      public MdiLayout MdiLayout
      {
         get { return mdiLayout; }
         set { mdiLayout = value; }
      }

      /// <summary>
      /// Pozice pruhu nastroju Rychly pristup
      /// </summary>
      public RibbonQuickAccessToolbarLocation RibbonQuickAccessToolbarLocation
      {
         get { return ribbonQuickAccessToolbarLocation; }
         set { ribbonQuickAccessToolbarLocation = value; }
      }

      /// <summary>
      /// Priznak minimalizace Ribbonu
      /// </summary>
      public bool RibbonMinimized
      {
         get { return ribbonMinimized; }
         set { ribbonMinimized = value; }
      }

      #endregion

      #region Constructors

      /// <summary>
      /// A public parameterless constructor lets a serializer create the object and fill it
      /// afterwards. All settings then hold their type's default value.
      /// </summary>
      public MainFormLayout()
      {
      }

      /// <summary>
      /// Stores the window state in one call. Values are taken as given, without checks.
      /// </summary>
      public MainFormLayout(bool navigatorVisible, bool tabMDI, MdiLayout mdiLayout, RibbonQuickAccessToolbarLocation ribbonQuickAccessToolbarLocation, bool ribbonMinimized)
      {
         this.navigatorVisible = navigatorVisible;
         this.tabMDI = tabMDI;
         this.mdiLayout = mdiLayout;
         this.ribbonQuickAccessToolbarLocation = ribbonQuickAccessToolbarLocation;
         this.ribbonMinimized = ribbonMinimized;
      }


      #endregion
   }
}
