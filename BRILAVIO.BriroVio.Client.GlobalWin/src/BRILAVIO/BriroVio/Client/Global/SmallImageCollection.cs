/*
 * Holds the application's small icons, loaded from an embedded resource stream when the collection
 * is built. Each constructor records how many images that stream supplied. AddOverlayImages then
 * appends, for each of those base images, a copy with the image at index 107 drawn over it. The
 * overlay of base image i therefore sits at index BaseImagesCount + i.
 */
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using System.Drawing;
using System.Drawing.Text;
using BRILAVIO.BriroVio.Client.Global;

namespace BRILAVIO.BriroVio.Client.Global
{
    public class SmallImageCollection : DevExpress.Utils.ImageCollection
    {
        private const int _ExportLargeImageIndexOfset = -127;
        private const int _ExportEmailLargeImageIndexOfset = -144;

        private int _BaseImagesCount;
        private System.ComponentModel.IContainer components;

        public int BaseImagesCount { get { return _BaseImagesCount; } }
        public int ExportLargeImageIndexOfset { get { return _ExportLargeImageIndexOfset; } }
        public int ExportEmailLargeImageIndexOfset { get { return _ExportEmailLargeImageIndexOfset; } }

        public SmallImageCollection()
            : base()
        {
            InitializeComponent();
            // Read after InitializeComponent so the count covers only the images loaded from the
            // resource stream, before any overlays are appended.
            _BaseImagesCount = this.Images.Count;
        }

        public SmallImageCollection(System.ComponentModel.IContainer components)
            : base(components)
        {
            InitializeComponent();
            _BaseImagesCount = this.Images.Count;
        }
        
        public void AddOverlayImages()
        {
            int i = 0;
            // The loop bound is the fixed base count, not the live Images.Count, so the images
            // appended here are not processed again. A second call appends another full set.
            while (i < BaseImagesCount)
            {
                // With 300 base images, the overlay of image 5 goes to index 305. Index 107 is
                // always one of the base images.
                this.Images.Add(GetOvelayImage(this.Images[i++], this.Images[107]));
            }
        }

        /// <summary>
        /// Only the top-left 16×16 pixels are processed, so both images must be at least that size
        /// or GetPixel throws. Opaque cyan (A255 R0 G255 B255) in the second argument punches a
        /// fully transparent hole in the result. Fully transparent black leaves the first image's
        /// pixel as it is. Any other pixel is copied over it.
        /// </summary>
        private Image GetOvelayImage(Image BaseImage, Image OverlayImage)
        {
            Bitmap OverlayBitmap = new Bitmap((Bitmap)BaseImage.Clone());
            Bitmap BaseBitmap = new Bitmap((Bitmap)OverlayImage);
            for (int x = 0; x < 16; x++)
            {
                for (int y = 0; y < 16; y++)
                {
                    Color pixel = BaseBitmap.GetPixel(x, y);
                    if (pixel == Color.FromArgb(255, 0, 255, 255))
                    {
                        OverlayBitmap.SetPixel(x, y, Color.FromArgb(0, 0, 0, 0));
                    }
                    else if (pixel != Color.FromArgb(0, 0, 0, 0))
                    {
                        OverlayBitmap.SetPixel(x, y, pixel);
                    }
                }
            }
            return OverlayBitmap;
        }

        #region Designer Code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Loads the image stream and names keys 255 to 260 between BeginInit and EndInit, with
        /// magenta treated as transparent.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmallImageCollection));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("$this.ImageStream"));
            this.TransparentColor = System.Drawing.Color.Magenta;
            this.Images.SetKeyName(255, "255-Nakladovy okruh.png");
            this.Images.SetKeyName(256, "256-Pracovni jednotka.png");
            this.Images.SetKeyName(257, "257-Obdobi mesic.png");
            this.Images.SetKeyName(258, "258-Obdobi tyden.png");
            this.Images.SetKeyName(259, "259-Obdobi vlastni.png");
            this.Images.SetKeyName(260, "260-GlobalniHlaseni.png");
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
