namespace BRILAVIO.BriroVio.Client.AccessWin
{
    partial class PristupPravoSkupinaSnimacuControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PristupPravoSkupinaSnimacuControl));
            this.pristupPravoControl = new PristupPravoControl();
            this.SuspendLayout();
            // 
            // pristupPravoControl
            // 
            this.pristupPravoControl.DataSource = null;
            resources.ApplyResources(this.pristupPravoControl, "pristupPravoControl");
            this.pristupPravoControl.EditAble = true;
            this.pristupPravoControl.EditAllColumns = false;
            this.pristupPravoControl.EditAttendance = true;
            this.pristupPravoControl.EditProduction = true;
            this.pristupPravoControl.Name = "pristupPravoControl";
            this.pristupPravoControl.DataChanged += new System.EventHandler(this.PristupPravoControl_DataChanged);
            // 
            // PristupPravoSkupinaSnimacuControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pristupPravoControl);
            this.Name = "PristupPravoSkupinaSnimacuControl";
            this.ResumeLayout(false);

        }

        #endregion

        private PristupPravoControl pristupPravoControl;
    }
}
