/*
 * Borderless progress-bar window with no maximize or minimize box; StartPosition is Manual, so it
 * appears wherever its caller places it.
 */
namespace TORVELIX
{
    public class DataSend : System.Windows.Forms.Form
    {
        public System.Windows.Forms.ProgressBar progressBar1;
        public int Data_Count = 0;
        public int form_x = 0;
        public int form_y = 0;
        private System.ComponentModel.IContainer components = null;
        #region ウインドウの初期化

        public DataSend()
        {
            InitializeComponent();
        }
        #endregion       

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataSend));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(0, 0);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(303, 35);
            this.progressBar1.Step = 1;
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 22;
            // 
            // DataSend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(303, 34);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataSend";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DataSend";
            this.ResumeLayout(false);
        }
    }
}
