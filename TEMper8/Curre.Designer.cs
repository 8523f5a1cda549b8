namespace TEMper8
{
    partial class Curre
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
            this.axchart = new AxTeeChart.AxTChart();
            this.SuspendLayout();
            // 
            // axchart
            // 
            this.axchart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axchart.Name = "axchart";
            // 
            // Curre
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 285);
            this.Controls.Add(this.axchart);
            this.Location = new System.Drawing.Point(390, 185);
            this.Name = "Curre";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "实时曲线";
            this.ResumeLayout(false);

        }

        private AxTeeChart.AxTChart axchart;
    }
}
