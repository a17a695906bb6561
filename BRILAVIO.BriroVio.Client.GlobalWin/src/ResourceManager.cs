/*
 * Gives the client one shared entry point for embedded assets and localized text. A lazily created
 * instance hands out image collections, drag-and-drop cursors and raw manifest resource streams,
 * and looks up strings through the resource class under GlobalWin. Each image collection and
 * cursor is built on its first read, then cached in an instance field, so later reads return the
 * same object. The Localize overloads build keys of the form "FormMenuItem_" plus a control's
 * Name, with "_Description" appended for descriptions, and pass them to GetString to fill
 * captions, hints and descriptions.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.GlobalWin
{
	/// <summary>
	/// Central class for project global resources like Images, StringTables (International Language),
	/// etc.
	/// </summary>
	/// <remarks>
	/// *** ObjectRM=ObjectResourceManager ***
	/// </remarks>
	public class ResourceManager
	{
		/// <summary>
		/// The constructor is public, so code can also create separate instances beside ObjectRM,
		/// and each instance keeps its own caches.
		/// </summary>
		public ResourceManager() {}

		/// <summary>
		/// Holds the shared instance, which is created on the first read of ObjectRM and kept for
		/// the rest of the process.
		/// </summary>
		private static ResourceManager _ObjectRM;
		private LargeImageCollection _LargeImages;
		private SmallImageCollection _SmallImages;
		private RightImageCollection _RightImages;

		/// <summary>
		/// Singleton instance of ResourceManager.
		/// </summary>
		public static ResourceManager ObjectRM
		{
			get
			{
				if (_ObjectRM == null)
				{
					_ObjectRM = new ResourceManager();
				}
				return _ObjectRM;
			}
		}

		/// <summary>
		/// ImageCollection that contains the large images for the standard views.
		/// </summary>
		public LargeImageCollection LargeImages
		{
			get
			{
				if (_LargeImages == null)
				{
					_LargeImages = new LargeImageCollection();
				}
				return _LargeImages;
			}
		}

		/// <summary>
		/// ImageCollection that contains the small images for the standard views.
		/// </summary>
		public SmallImageCollection SmallImages
		{
			get
			{
				if (_SmallImages == null)
				{
					_SmallImages = new SmallImageCollection();
					// The field is assigned before this call, and the next read finds it non-null,
					// so overlay images are added only on the first access.
					_SmallImages.AddOverlayImages();
				}
				return _SmallImages;
			}
		}

		/// <summary>
		/// ImageCollection that contains the right images.
		/// </summary>
		public RightImageCollection RightImages
		{
			get
			{
				if (_RightImages == null)
				{
					_RightImages = new RightImageCollection();
				}
				return _RightImages;
			}
		}

		/// <summary>
		/// Cached drag cursors, each loaded from its embedded file on first read and reused
		/// afterwards by this instance.
		/// </summary>
		private Cursor cursorDragAndDropMove;

		/// <summary>
		/// Dragcursor (DragAndDrop) for move objects.
		/// </summary>
		public Cursor CursorDragAndDropMove
		{
			get
			{
				if (cursorDragAndDropMove == null)
				{
					cursorDragAndDropMove = this.GetCursor("Cursor-Move.cur");
				}
				return cursorDragAndDropMove;				
			}
		}

		private Cursor cursorDragAndDropCopy;

		/// <summary>
		/// Dragcursor (DragAndDrop) for copy objects.
		/// </summary>
		public Cursor CursorDragAndDropCopy
		{
			get
			{
				if (cursorDragAndDropCopy == null)
				{
					cursorDragAndDropCopy = this.GetCursor("Cursor-Copy.cur");
				}
				return cursorDragAndDropCopy;
			}
		}

		Cursor cursorDragAndDropNo;

		/// <summary>
		/// Dragcursor (DragAndDrop) for not allowed object movements.
		/// </summary>
		public Cursor CursorDragAndDropNo
		{
			get
			{
				if (cursorDragAndDropNo == null)
				{
					cursorDragAndDropNo = this.GetCursor("Cursor-No.cur");
				}
				return cursorDragAndDropNo;
			}
		}

		/// <summary>
		/// Builds the manifest name by putting the Icons namespace path in front of the file name,
		/// so "Cursor-Move.cur" becomes
		/// "BRILAVIO.BriroVio.Client.GlobalWin.Images.Icons.Cursor-Move.cur", and builds the cursor
		/// from that stream.
		/// </summary>
		private System.Windows.Forms.Cursor GetCursor(string fileName)
			{
			string strResourceName = string.Format("{0}{1}", 
				"BRILAVIO.BriroVio.Client.GlobalWin.Images.Icons.", fileName);

			System.Windows.Forms.Cursor cursor = new System.Windows.Forms.Cursor(
				Assembly.GetExecutingAssembly().GetManifestResourceStream(strResourceName));

			return cursor;
		}

		/// <summary>
		/// Makes a resource stream of the requested type.
		/// </summary>
		/// <remarks>
		/// Don't forget to dispose the stream after using!
		/// </remarks>
		/// <param name="Type">Stream type.</param>
		/// <returns>Resource stream.</returns>
		public Stream GetResourceStream(ResourceStreamType Type)
		{
			// Stays null for any enum value that has no case below, so callers must check for
			// null.
			Stream myStream=null;
			// Each case maps one enum value to a fixed file in the same Icons folder. Unlike the
			// cursor properties, nothing is cached here: every call opens a new stream, which the
			// caller then owns.
			switch (Type)
			{
				case ResourceStreamType.Ribbon:
					myStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("BRILAVIO.BriroVio.Client.GlobalWin.Images.Icons.BravavelNEXT-ribbon.png");
					break;
				case ResourceStreamType.CursorCopy:
					myStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("BRILAVIO.BriroVio.Client.GlobalWin.Images.Icons.Cursor-Copy.cur");
					break;
				case ResourceStreamType.CursorMove:
					myStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("BRILAVIO.BriroVio.Client.GlobalWin.Images.Icons.Cursor-Move.cur");
					break;
				case ResourceStreamType.CursorNo:
					myStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("BRILAVIO.BriroVio.Client.GlobalWin.Images.Icons.Cursor-No.cur");
					break;
				case ResourceStreamType.Icon:
					myStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("BRILAVIO.BriroVio.Client.GlobalWin.Images.Icons.BravavelNEXT-icon.ico");
					break;
				case ResourceStreamType.Splash:
					myStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("BRILAVIO.BriroVio.Client.GlobalWin.Images.Icons.BravavelNEXT-splash.png");
					break;
        case ResourceStreamType.Betaversion:
          myStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("BRILAVIO.BriroVio.Client.GlobalWin.Images.Icons.beta.png");
          break;
				case ResourceStreamType.FormMainBackground:
					myStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("BRILAVIO.BriroVio.Client.GlobalWin.Images.Icons.FormMainBackground.png");
					break;
				case ResourceStreamType.NkodIcon:
					myStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("BRILAVIO.BriroVio.Client.GlobalWin.Images.Icons.NkodIcon.ico");
					break;
				case ResourceStreamType.LogInMyAccess:
					myStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("BRILAVIO.BriroVio.Client.GlobalWin.Images.Icons.LogInMyAccess.png");
					break;
			}
			return myStream;
		}

		/// <summary>
		/// Retrieves a resource object.
		/// </summary>
		/// <param name="resourcename">Name of the resource.</param>
		/// <returns>Resource object</returns>
		public object GetObject(string resourcename)
		{
      return GlobalWin.Resource.ResourceManager.GetObject(resourcename);
		}
		/// <summary>
		/// Retrieves a string resource.
		/// </summary>
		/// <param name="name">Name of the resource.</param>
		/// <returns>String resource</returns>
		public string GetString(string name)
		{
			string retValue = null;
      // The result is null when no entry exists for the name, and callers use that to tell a
      // missing key apart from a found one.
      retValue = GlobalWin.Resource.ResourceManager.GetString(name);
      if (retValue != null)
      {
        // Stored texts hold the two characters backslash and n, and these are turned into a real
        // line break, so a stored "Save\nall" comes back as two lines.
        retValue = retValue.Replace("\\n", "\n");
      }
			return retValue;
		}

    /// <summary>
    /// Localizes the pages, groups and items of the ribbon.
    /// </summary>
    /// <param name="ribbonControl">Ribboncontrol to localize.</param>
    public void Localize(DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl)
    {
      string caption = null;
      string description = null;

      // A page or group gets new text only when its key exists; otherwise its existing text stays.
      // For example, a page named "PageFile" is looked up under "FormMenuItem_PageFile".
      foreach (DevExpress.XtraBars.Ribbon.RibbonPage page in ribbonControl.Pages)
      {
        caption = this.GetString(string.Format("FormMenuItem_{0}", page.Name));
        if (caption != null)
        {
          page.Text = caption;
        }
        foreach (DevExpress.XtraBars.Ribbon.RibbonPageGroup group in page.Groups)
        {
          caption = this.GetString(string.Format("FormMenuItem_{0}", group.Name));
          if (caption != null)
          {
            group.Text = caption;
          }          
        }
      }
      // Items come from the control's flat Items collection rather than from the groups. A found
      // caption is also used as the hint, and the description comes from a second key with the
      // "_Description" suffix.
      foreach (DevExpress.XtraBars.BarItem item in ribbonControl.Items)
      {
        caption = this.GetString(string.Format("FormMenuItem_{0}", item.Name));
        if (caption != null)
        {
          item.Caption = caption;
          item.Hint = caption;
        }
        description = this.GetString(string.Format("FormMenuItem_{0}_Description", item.Name));
        if (description != null)
        {
          item.Description = description;
        }
      }
    }

    /// <summary>
    /// Unlike the ribbon overload, this one overwrites even when a key is missing: the caption
    /// falls back to the item's Name, and Hint and Description are set to null. A null item is
    /// ignored.
    /// </summary>
    public void Localize(DevExpress.XtraBars.BarItem item)
    {
      if (item == null)
      {
        return;
      }

      string sCaption = this.GetString(string.Format("FormMenuItem_{0}", item.Name));
      item.Caption = sCaption == null ? item.Name : sCaption;
      item.Hint = sCaption;

      string sDescription = this.GetString(string.Format("FormMenuItem_{0}_Description", item.Name));
      item.Description = sDescription;

    }
	}
}
