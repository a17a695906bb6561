/*
 * An ImageCollection loaded from resources that can append one overlaid copy of each image it
 * started with. Each constructor records the starting count. AddOverlayImages loops only up to
 * that count, so the copies it appends are not themselves overlaid.
 */
using System.ComponentModel;
using System.Drawing;
using System.Resources;

using DevExpress.Utils;

namespace BRILAVIO.BriroVio.Client.Global
{
    public partial class RightImageCollection : ImageCollection
    {
        /// <summary>
        /// Image count right after resource loading, set once in each constructor.
        /// </summary>
        private int _BaseImagesCount;

        public int BaseImagesCount
        {
            get { return _BaseImagesCount; }
        }

        public RightImageCollection()
        {
            InitializeComponent();
            _BaseImagesCount = Images.Count;
        }
        public RightImageCollection(IContainer components)
            : base(components)
        {
            InitializeComponent();
            _BaseImagesCount = Images.Count;
        }

        public void AddOverlayImages()
        {
            // The image at index 107 is drawn over every base image. With 120 base images, the
            // copy of image 5 lands at index 125.
            for (int i = 0; i < BaseImagesCount; ) 
                Images.Add(GetOvelayImage(Images[i++], Images[107]));
        }

        /// <summary>
        /// Returns a new bitmap made from a clone of the base image, changing only its top-left
        /// 16x16 pixels. Where the overlay pixel is opaque cyan, the result pixel becomes fully
        /// transparent. Where it is the exact all-zero color, the base pixel is kept. Any other
        /// color replaces the base pixel.
        /// </summary>
        private Image GetOvelayImage(Image BaseImage, Image OverlayImage)
        {
            Bitmap parentBitmap = new Bitmap((Bitmap)BaseImage.Clone());
            Bitmap overlayBitmap = new Bitmap((Bitmap)OverlayImage);

            for (int x = 0; x < 16; x++)
                for (int y = 0; y < 16; y++)
                {
                    Color overlayColor = overlayBitmap.GetPixel(x, y);
                    if (overlayColor == Color.FromArgb(255, 0, 255, 255)) parentBitmap.SetPixel(x, y, Color.FromArgb(0, 0, 0, 0));
                    else
                        if (overlayColor != Color.FromArgb(0, 0, 0, 0))
                            parentBitmap.SetPixel(x, y, overlayColor);
                }
            return parentBitmap;
        }

    }
}
