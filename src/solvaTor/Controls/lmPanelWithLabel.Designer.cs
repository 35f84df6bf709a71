namespace renbeRen.solvaTor.Controls
{
    partial class lmPanelWithLabel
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // lmPanelWithLabel
            // 
            this.Name = "lmPanelWithLabel";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
