namespace BRILAVIO.BriroVio.Client.Global
{
    partial class LargeImageCollection
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LargeImageCollection));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // LargeImageCollection
            // 
            this.ImageSize = new System.Drawing.Size(32, 32);
            this.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("$this.ImageStream")));
            this.TransparentColor = System.Drawing.Color.Magenta;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
