namespace TEMper8
{
    partial class LogMesg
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
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.tantouName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tantouTem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tantouHum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tantouTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.tantouName,
            this.tantouTem,
            this.tantouHum,
            this.tantouTime});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            // 
            // tantouName
            // 
            this.tantouName.HeaderText = "探头名称";
            this.tantouName.Name = "tantouName";
            this.tantouName.ReadOnly = true;
            // 
            // tantouTem
            // 
            this.tantouTem.HeaderText = "温度";
            this.tantouTem.Name = "tantouTem";
            this.tantouTem.ReadOnly = true;
            // 
            // tantouHum
            // 
            this.tantouHum.HeaderText = "湿度";
            this.tantouHum.Name = "tantouHum";
            this.tantouHum.ReadOnly = true;
            // 
            // tantouTime
            // 
            this.tantouTime.HeaderText = "时间";
            this.tantouTime.Name = "tantouTime";
            this.tantouTime.ReadOnly = true;
            // 
            // LogMesg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(390, 285);
            this.Controls.Add(this.dataGridView1);
            this.Location = new System.Drawing.Point(0, 185);
            this.Name = "LogMesg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "数据记录";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn tantouName;
        private System.Windows.Forms.DataGridViewTextBoxColumn tantouTem;
        private System.Windows.Forms.DataGridViewTextBoxColumn tantouHum;
        private System.Windows.Forms.DataGridViewTextBoxColumn tantouTime;
    }
}
