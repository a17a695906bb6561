/*
 * Abstract base for user controls embedded in a layout item, holding an arbitrary Data object.
 * While ShowPanelControlEcho is true and Data is null, a docked panel painting a red "No data !"
 * covers the control. SetEchoPanel adds or removes that panel, and it runs on Load and on each
 * change of Data, just before the OnDataChange hook. The Shown event of the assigned LayoutItem is
 * passed on as OnShow. Localize applies resources for Type to the control and, recursively, to all
 * child controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using BRILAVIO.BriroVio.Client.BaseObjects;
using BRILAVIO.BriroVio.Client.Global;
using BRILAVIO.BriroVio.Client.GlobalWin.Controls;
using BRILAVIO.Controls.DevExpr.Interface;
using DevExpress.XtraLayout;


namespace BRILAVIO.BriroVio.Client.GlobalWin
{
   public abstract class EmbeddedControl : XtraUserControl, IEditAble, IEmbeddedControl
   {
      #region Members

      /// <summary>
      /// The text painted in the middle of the echo panel.
      /// </summary>
      private const string NoDataEcho = "No data !";

      protected object data;
      private LayoutControlItem layoutItem;

      #region Events

      public event EventHandler DataChange;

      #endregion      

      private PanelControl panelControlEcho;
      /// <summary>
      /// Optional and set by subclasses; when it is null, Localize skips it.
      /// </summary>
      protected BarManagerEnable barManagerToLocalize;
      private bool showPanelControlEcho = true;

      #endregion

      #region Abstract
      protected abstract string GetPrvekAlias();
      protected abstract string GetCaption();

      public abstract FormLayoutDefinition GetLayout();
      public abstract void SetLayout( FormLayoutDefinition layoutDefinition );

      public abstract bool EditAble { get; set; }
      #endregion

      #region Properties
      /// <summary>
      /// Localize loads resources for this type, so a subclass overrides it to return its own type.
      /// Without the override, resources are looked up for EmbeddedControl.
      /// </summary>
      protected virtual Type Type { get { return typeof(EmbeddedControl); } }

      /// <summary>
      /// The setter does not call SetEchoPanel, so a change takes effect at the next Load or Data
      /// change.
      /// </summary>
      protected virtual bool ShowPanelControlEcho
      {
         get
         {
            return showPanelControlEcho;
         }
         set
         {
            showPanelControlEcho = value;
         }
      }

      #region PanelEcho

      /// <summary>
      /// Created on first use and reused afterwards, so Controls.Contains and Controls.Remove
      /// always see the same instance.
      /// </summary>
      private PanelControl PanelControlEcho
      {
         get
         {
            if (panelControlEcho == null)
            {
               panelControlEcho = new PanelControl();
               panelControlEcho.BorderStyle = BorderStyles.NoBorder;
               panelControlEcho.BackColor = System.Drawing.Color.Black;
               panelControlEcho.Dock = DockStyle.Fill;
               panelControlEcho.Text = NoDataEcho;
               panelControlEcho.Paint += new PaintEventHandler(panelControlEcho_Paint);
            }
            return panelControlEcho;
         }
      }
      #endregion
      
      public LayoutControlItem LayoutItem
      {
         get { return layoutItem; }
         // Assigning the item that is already set returns early, so Shown is not subscribed twice.
         set
         {
            if (layoutItem == value) return;
            layoutItem = value;
            layoutItem.Shown += layoutItem_Shown;
         }
      }

      
      public string PrvekAlias
      {
         get { return GetPrvekAlias(); }
      }

      public string Caption
      {
         get { return GetCaption(); }
      }

      public virtual object Data
      {
         get { return data; }
         set
         {
            // This is a reference comparison. Two separately boxed values of 5 count as different,
            // so assigning one after the other still runs the change steps.
            if (data == value) return;
            data = value;
            // The echo panel is updated before OnDataChange, so overrides see the final panel
            // state. The DataChange event is not raised here; subclasses raise it with
            // ThrowDataChangeEvent.
            SetEchoPanel();
            OnDataChange();
         }
      }

      public virtual KodAgenda Agenda { get; set; }

      public virtual EditRecord ParentRecord { get; set; }

      #endregion

      #region Constructors

      public EmbeddedControl()
      {
         // Running SetEchoPanel on Load covers Data that was set, or left null, before the control
         // loaded.
         Load += EmbeddedControl_Load;
      }
      #endregion

      #region Methods

      

      #region EventHandlers
      private void EmbeddedControl_Load(object sender, EventArgs e)
      {
         SetEchoPanel();
      }

      private void layoutItem_Shown(object sender, EventArgs e)
      {
         // OnShow is raised only when something is subscribed.
         if (OnShow != null)
         {
            OnShow.Invoke(this, new EventArgs());
         }
      }

      private void panelControlEcho_Paint(object sender, PaintEventArgs e)
      {
         string text = NoDataEcho;
         if (text == null)  // pokud je text null, tak mohou nastat problemy
            text = string.Empty;

         Graphics gr = e.Graphics;
         // The text is centred in the panel. For example, a panel of 200 by 100 with text 60 wide
         // and a font height of 13 gives x = 70 and y = 43.
         int strLength = (int)Math.Round(gr.MeasureString(text, this.Font).Width);
         int strHeight = this.Font.Height;
         int x = (PanelControlEcho.Width - strLength) / 2;
         int y = (PanelControlEcho.Height - strHeight) / 2;
         // The whole panel is filled with the system control colour before the text is drawn, so
         // the panel's black BackColor does not show.
         gr.FillRectangle(
         new SolidBrush(System.Drawing.SystemColors.Control),
         new System.Drawing.Rectangle(0, 0,
         PanelControlEcho.Width, PanelControlEcho.Height));
         gr.DrawString(text, this.Font, new System.Drawing.SolidBrush(
         System.Drawing.Color.Red), new System.Drawing.PointF(x, y));
      }
      #endregion

      protected void SetEchoPanel()
      {
         // When the echo panel is turned off, it is removed whatever Data holds.
         if (!ShowPanelControlEcho)
         {
            if (Controls.Contains(PanelControlEcho))
            {
               Controls.Remove(PanelControlEcho);
            }
            return;
         }
         if (Data == null)
         { 
            if (!Controls.Contains(PanelControlEcho))
            {
               Controls.Add(PanelControlEcho);
               // BringToFront puts the fill-docked panel on top of the sibling controls, so it
               // covers them.
               PanelControlEcho.BringToFront();
            }
         }
         else
         {
            if (Controls.Contains(PanelControlEcho))
            {
               Controls.Remove(PanelControlEcho);
            }
         }
      }

      /// <summary>
      /// Empty hook that is called after each change of Data.
      /// </summary>
      protected virtual void OnDataChange()
      {
      }

      /// <summary>
      /// The base class never calls this; subclasses decide when DataChange is raised.
      /// </summary>
      protected void ThrowDataChangeEvent()
      {
         if (DataChange != null)
            DataChange(this, new EventArgs());
      }

      /// <summary>
      /// Lokalizuje xtra formular
      /// </summary>
      public virtual void Localize()
      {
         // The size is saved and restored so that applying resources to "$this" does not change
         // the control's current size.
         System.Drawing.Size sz = Size;
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(Type);
         resources.ApplyResources(this, "$this");
         if (barManagerToLocalize != null)
            barManagerToLocalize.Localize(resources);

         LocalizeControls(resources, Controls);

         Size = sz;
      }

      /// <summary>
      /// Recurzivni metoda na lokalizaci controlu s rozhranim <see cref="ILocalize">ILocalize</see>
      /// </summary>
      /// <param name="resources"></param>
      /// <param name="controls"></param>
      private void LocalizeControls(System.ComponentModel.ComponentResourceManager resources, Control.ControlCollection controls)
      {
         foreach (Control c in controls)
         {
            try
            {
               // Exceptions from ApplyResources are swallowed, so one failing control does not
               // stop the rest from being localised.
               resources.ApplyResources(c, c.Name);
            }
            catch (Exception ex)
            {
            }
            // A control implementing ILocalize gets the same resources after its own resources are
            // applied, then the walk goes depth-first into its children.
            if (c is ILocalize) ((ILocalize)c).Localize(resources);
            LocalizeControls(resources, c.Controls);
         }
      }

      #region IEmbeddedControl interface
      /// <summary>
      /// Vrací control ze kterého je zděděn
      /// </summary>
      public System.Windows.Forms.Control UserControl
      {
         get { return this; }
      }

      public event EventHandler OnShow;

      public bool Shown
      {
         // Requires LayoutItem to be set before this is read.
         get { return LayoutItem.Visible; }
      }
      #endregion

      #endregion
   }
}
