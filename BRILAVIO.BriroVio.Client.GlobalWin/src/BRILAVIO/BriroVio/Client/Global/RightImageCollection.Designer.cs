namespace BRILAVIO.BriroVio.Client.Global
{
    partial class RightImageCollection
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RightImageCollection));
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // RightImageCollection
            // 
            this.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("$this.ImageStream")));
            this.TransparentColor = System.Drawing.Color.Magenta;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
