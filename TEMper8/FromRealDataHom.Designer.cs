namespace TEMper8
{
    partial class FromRealDataHom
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
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tantouName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maxtem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mintem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.minhum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maxhum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.avgtem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.avghum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.tantouName,
            this.maxtem,
            this.tem,
            this.mintem,
            this.minhum,
            this.hum,
            this.maxhum,
            this.avgtem,
            this.avghum});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            // 
            // ID
            // 
            this.ID.HeaderText = "编号";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            // 
            // tantouName
            // 
            this.tantouName.HeaderText = "探头名称";
            this.tantouName.Name = "tantouName";
            this.tantouName.ReadOnly = true;
            // 
            // maxtem
            // 
            this.maxtem.HeaderText = "最高温度";
            this.maxtem.Name = "maxtem";
            this.maxtem.ReadOnly = true;
            // 
            // tem
            // 
            this.tem.HeaderText = "温度";
            this.tem.Name = "tem";
            this.tem.ReadOnly = true;
            // 
            // mintem
            // 
            this.mintem.HeaderText = "最低温度";
            this.mintem.Name = "mintem";
            this.mintem.ReadOnly = true;
            // 
            // minhum
            // 
            this.minhum.HeaderText = "最低湿度";
            this.minhum.Name = "minhum";
            this.minhum.ReadOnly = true;
            // 
            // hum
            // 
            this.hum.HeaderText = "湿度";
            this.hum.Name = "hum";
            this.hum.ReadOnly = true;
            // 
            // maxhum
            // 
            this.maxhum.HeaderText = "最高湿度";
            this.maxhum.Name = "maxhum";
            this.maxhum.ReadOnly = true;
            // 
            // avgtem
            // 
            this.avgtem.HeaderText = "平均温度";
            this.avgtem.Name = "avgtem";
            this.avgtem.ReadOnly = true;
            // 
            // avghum
            // 
            this.avghum.HeaderText = "平均湿度";
            this.avghum.Name = "avghum";
            this.avghum.ReadOnly = true;
            // 
            // FromRealDataHom
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 150);
            this.Controls.Add(this.dataGridView1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FromRealDataHom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "实时数据";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn tantouName;
        private System.Windows.Forms.DataGridViewTextBoxColumn maxtem;
        private System.Windows.Forms.DataGridViewTextBoxColumn tem;
        private System.Windows.Forms.DataGridViewTextBoxColumn mintem;
        private System.Windows.Forms.DataGridViewTextBoxColumn minhum;
        private System.Windows.Forms.DataGridViewTextBoxColumn hum;
        private System.Windows.Forms.DataGridViewTextBoxColumn maxhum;
        private System.Windows.Forms.DataGridViewTextBoxColumn avgtem;
        private System.Windows.Forms.DataGridViewTextBoxColumn avghum;
    }
}
