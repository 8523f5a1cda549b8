namespace TEMper8
{
    partial class SystemOptions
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
            this.colTanTouId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAlias = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMaxTem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMinTem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMaxHum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMinHum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTemValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHumValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkEnglish = new System.Windows.Forms.CheckBox();
            this.lblRealTimess = new System.Windows.Forms.Label();
            this.numRealTimess = new System.Windows.Forms.NumericUpDown();
            this.cboRealTimessNumber = new System.Windows.Forms.ComboBox();
            this.lblRecordNumber = new System.Windows.Forms.Label();
            this.numRecordNumber = new System.Windows.Forms.NumericUpDown();
            this.lblSaveFile = new System.Windows.Forms.Label();
            this.cboSaveFile = new System.Windows.Forms.ComboBox();
            this.lblFilesPath = new System.Windows.Forms.Label();
            this.txtFilesPath = new System.Windows.Forms.TextBox();
            this.lblTemperature = new System.Windows.Forms.Label();
            this.cboTemperature = new System.Windows.Forms.ComboBox();
            this.chkChangeColor = new System.Windows.Forms.CheckBox();
            this.chkVoiceAlarm = new System.Windows.Forms.CheckBox();
            this.lblVoiceAlarmPath = new System.Windows.Forms.Label();
            this.txtVoiceAlarmPath = new System.Windows.Forms.TextBox();
            this.chkEmailAlarm = new System.Windows.Forms.CheckBox();
            this.lblFromEmail = new System.Windows.Forms.Label();
            this.txtFromEmail = new System.Windows.Forms.TextBox();
            this.lblFromEmailP = new System.Windows.Forms.Label();
            this.txtFromEmailP = new System.Windows.Forms.TextBox();
            this.lblPopSmtp = new System.Windows.Forms.Label();
            this.txtPopSmtp = new System.Windows.Forms.TextBox();
            this.lblSmtpPort = new System.Windows.Forms.Label();
            this.numSmtpPort = new System.Windows.Forms.NumericUpDown();
            this.lblToEmail1 = new System.Windows.Forms.Label();
            this.txtToEmail1 = new System.Windows.Forms.TextBox();
            this.lblToEmail2 = new System.Windows.Forms.Label();
            this.txtToEmail2 = new System.Windows.Forms.TextBox();
            this.lblEmailSendTime = new System.Windows.Forms.Label();
            this.numEmailSendTime = new System.Windows.Forms.NumericUpDown();
            this.cboEmailS = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRealTimess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRecordNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSmtpPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEmailSendTime)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTanTouId,
            this.colAlias,
            this.colMaxTem,
            this.colMinTem,
            this.colMaxHum,
            this.colMinHum,
            this.colTemValue,
            this.colHumValue});
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(12, 12);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(736, 170);
            this.dataGridView1.TabIndex = 0;
            // 
            // colTanTouId
            // 
            this.colTanTouId.DataPropertyName = "TanTouId";
            this.colTanTouId.HeaderText = "探头";
            this.colTanTouId.Name = "colTanTouId";
            this.colTanTouId.ReadOnly = true;
            // 
            // colAlias
            // 
            this.colAlias.DataPropertyName = "Alias";
            this.colAlias.HeaderText = "别名";
            this.colAlias.Name = "colAlias";
            this.colAlias.ReadOnly = true;
            // 
            // colMaxTem
            // 
            this.colMaxTem.DataPropertyName = "MaxTem";
            this.colMaxTem.HeaderText = "最高温度";
            this.colMaxTem.Name = "colMaxTem";
            // 
            // colMinTem
            // 
            this.colMinTem.DataPropertyName = "MinTem";
            this.colMinTem.HeaderText = "最低温度";
            this.colMinTem.Name = "colMinTem";
            // 
            // colMaxHum
            // 
            this.colMaxHum.DataPropertyName = "MaxHum";
            this.colMaxHum.HeaderText = "最高湿度";
            this.colMaxHum.Name = "colMaxHum";
            // 
            // colMinHum
            // 
            this.colMinHum.DataPropertyName = "MinHum";
            this.colMinHum.HeaderText = "最低湿度";
            this.colMinHum.Name = "colMinHum";
            // 
            // colTemValue
            // 
            this.colTemValue.DataPropertyName = "TemValue";
            this.colTemValue.HeaderText = "温度校准";
            this.colTemValue.Name = "colTemValue";
            // 
            // colHumValue
            // 
            this.colHumValue.DataPropertyName = "HumValue";
            this.colHumValue.HeaderText = "湿度校准";
            this.colHumValue.Name = "colHumValue";
            // 
            // chkEnglish
            // 
            this.chkEnglish.AutoSize = true;
            this.chkEnglish.Location = new System.Drawing.Point(12, 200);
            this.chkEnglish.Name = "chkEnglish";
            this.chkEnglish.Size = new System.Drawing.Size(90, 16);
            this.chkEnglish.TabIndex = 1;
            this.chkEnglish.Text = "English";
            this.chkEnglish.UseVisualStyleBackColor = true;
            // 
            // lblRealTimess
            // 
            this.lblRealTimess.AutoSize = true;
            this.lblRealTimess.Location = new System.Drawing.Point(12, 236);
            this.lblRealTimess.Name = "lblRealTimess";
            this.lblRealTimess.Size = new System.Drawing.Size(80, 12);
            this.lblRealTimess.TabIndex = 2;
            this.lblRealTimess.Text = "读取间隔";
            // 
            // numRealTimess
            // 
            this.numRealTimess.Location = new System.Drawing.Point(100, 232);
            this.numRealTimess.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.numRealTimess.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRealTimess.Name = "numRealTimess";
            this.numRealTimess.Size = new System.Drawing.Size(80, 21);
            this.numRealTimess.TabIndex = 3;
            // 
            // cboRealTimessNumber
            // 
            this.cboRealTimessNumber.Items.AddRange(new object[] {
            "秒",
            "分钟"});
            this.cboRealTimessNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRealTimessNumber.FormattingEnabled = true;
            this.cboRealTimessNumber.Location = new System.Drawing.Point(190, 232);
            this.cboRealTimessNumber.Name = "cboRealTimessNumber";
            this.cboRealTimessNumber.Size = new System.Drawing.Size(70, 20);
            this.cboRealTimessNumber.TabIndex = 4;
            // 
            // lblRecordNumber
            // 
            this.lblRecordNumber.AutoSize = true;
            this.lblRecordNumber.Location = new System.Drawing.Point(12, 268);
            this.lblRecordNumber.Name = "lblRecordNumber";
            this.lblRecordNumber.Size = new System.Drawing.Size(80, 12);
            this.lblRecordNumber.TabIndex = 5;
            this.lblRecordNumber.Text = "记录条数";
            // 
            // numRecordNumber
            // 
            this.numRecordNumber.Location = new System.Drawing.Point(100, 264);
            this.numRecordNumber.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numRecordNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRecordNumber.Name = "numRecordNumber";
            this.numRecordNumber.Size = new System.Drawing.Size(80, 21);
            this.numRecordNumber.TabIndex = 6;
            // 
            // lblSaveFile
            // 
            this.lblSaveFile.AutoSize = true;
            this.lblSaveFile.Location = new System.Drawing.Point(12, 300);
            this.lblSaveFile.Name = "lblSaveFile";
            this.lblSaveFile.Size = new System.Drawing.Size(80, 12);
            this.lblSaveFile.TabIndex = 7;
            this.lblSaveFile.Text = "文件格式";
            // 
            // cboSaveFile
            // 
            this.cboSaveFile.Items.AddRange(new object[] {
            ".txt",
            ".csv"});
            this.cboSaveFile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSaveFile.FormattingEnabled = true;
            this.cboSaveFile.Location = new System.Drawing.Point(100, 296);
            this.cboSaveFile.Name = "cboSaveFile";
            this.cboSaveFile.Size = new System.Drawing.Size(70, 20);
            this.cboSaveFile.TabIndex = 8;
            // 
            // lblFilesPath
            // 
            this.lblFilesPath.AutoSize = true;
            this.lblFilesPath.Location = new System.Drawing.Point(12, 332);
            this.lblFilesPath.Name = "lblFilesPath";
            this.lblFilesPath.Size = new System.Drawing.Size(80, 12);
            this.lblFilesPath.TabIndex = 9;
            this.lblFilesPath.Text = "保存路径";
            // 
            // txtFilesPath
            // 
            this.txtFilesPath.Location = new System.Drawing.Point(100, 328);
            this.txtFilesPath.Name = "txtFilesPath";
            this.txtFilesPath.Size = new System.Drawing.Size(260, 21);
            this.txtFilesPath.TabIndex = 10;
            // 
            // lblTemperature
            // 
            this.lblTemperature.AutoSize = true;
            this.lblTemperature.Location = new System.Drawing.Point(12, 364);
            this.lblTemperature.Name = "lblTemperature";
            this.lblTemperature.Size = new System.Drawing.Size(80, 12);
            this.lblTemperature.TabIndex = 11;
            this.lblTemperature.Text = "温度单位";
            // 
            // cboTemperature
            // 
            this.cboTemperature.Items.AddRange(new object[] {
            "°C",
            "°F"});
            this.cboTemperature.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTemperature.FormattingEnabled = true;
            this.cboTemperature.Location = new System.Drawing.Point(100, 360);
            this.cboTemperature.Name = "cboTemperature";
            this.cboTemperature.Size = new System.Drawing.Size(70, 20);
            this.cboTemperature.TabIndex = 12;
            // 
            // chkChangeColor
            // 
            this.chkChangeColor.AutoSize = true;
            this.chkChangeColor.Location = new System.Drawing.Point(12, 392);
            this.chkChangeColor.Name = "chkChangeColor";
            this.chkChangeColor.Size = new System.Drawing.Size(90, 16);
            this.chkChangeColor.TabIndex = 13;
            this.chkChangeColor.Text = "数据刷新变色";
            this.chkChangeColor.UseVisualStyleBackColor = true;
            // 
            // chkVoiceAlarm
            // 
            this.chkVoiceAlarm.AutoSize = true;
            this.chkVoiceAlarm.Location = new System.Drawing.Point(12, 424);
            this.chkVoiceAlarm.Name = "chkVoiceAlarm";
            this.chkVoiceAlarm.Size = new System.Drawing.Size(90, 16);
            this.chkVoiceAlarm.TabIndex = 14;
            this.chkVoiceAlarm.Text = "声音报警";
            this.chkVoiceAlarm.UseVisualStyleBackColor = true;
            // 
            // lblVoiceAlarmPath
            // 
            this.lblVoiceAlarmPath.AutoSize = true;
            this.lblVoiceAlarmPath.Location = new System.Drawing.Point(12, 460);
            this.lblVoiceAlarmPath.Name = "lblVoiceAlarmPath";
            this.lblVoiceAlarmPath.Size = new System.Drawing.Size(80, 12);
            this.lblVoiceAlarmPath.TabIndex = 15;
            this.lblVoiceAlarmPath.Text = "声音文件";
            // 
            // txtVoiceAlarmPath
            // 
            this.txtVoiceAlarmPath.Location = new System.Drawing.Point(100, 456);
            this.txtVoiceAlarmPath.Name = "txtVoiceAlarmPath";
            this.txtVoiceAlarmPath.Size = new System.Drawing.Size(260, 21);
            this.txtVoiceAlarmPath.TabIndex = 16;
            // 
            // chkEmailAlarm
            // 
            this.chkEmailAlarm.AutoSize = true;
            this.chkEmailAlarm.Location = new System.Drawing.Point(390, 200);
            this.chkEmailAlarm.Name = "chkEmailAlarm";
            this.chkEmailAlarm.Size = new System.Drawing.Size(90, 16);
            this.chkEmailAlarm.TabIndex = 17;
            this.chkEmailAlarm.Text = "邮件报警";
            this.chkEmailAlarm.UseVisualStyleBackColor = true;
            // 
            // lblFromEmail
            // 
            this.lblFromEmail.AutoSize = true;
            this.lblFromEmail.Location = new System.Drawing.Point(390, 236);
            this.lblFromEmail.Name = "lblFromEmail";
            this.lblFromEmail.Size = new System.Drawing.Size(80, 12);
            this.lblFromEmail.TabIndex = 18;
            this.lblFromEmail.Text = "发件邮箱";
            // 
            // txtFromEmail
            // 
            this.txtFromEmail.Location = new System.Drawing.Point(480, 232);
            this.txtFromEmail.Name = "txtFromEmail";
            this.txtFromEmail.Size = new System.Drawing.Size(260, 21);
            this.txtFromEmail.TabIndex = 19;
            // 
            // lblFromEmailP
            // 
            this.lblFromEmailP.AutoSize = true;
            this.lblFromEmailP.Location = new System.Drawing.Point(390, 268);
            this.lblFromEmailP.Name = "lblFromEmailP";
            this.lblFromEmailP.Size = new System.Drawing.Size(80, 12);
            this.lblFromEmailP.TabIndex = 20;
            this.lblFromEmailP.Text = "邮箱密码";
            // 
            // txtFromEmailP
            // 
            this.txtFromEmailP.Location = new System.Drawing.Point(480, 264);
            this.txtFromEmailP.Name = "txtFromEmailP";
            this.txtFromEmailP.PasswordChar = '*';
            this.txtFromEmailP.Size = new System.Drawing.Size(260, 21);
            this.txtFromEmailP.TabIndex = 21;
            // 
            // lblPopSmtp
            // 
            this.lblPopSmtp.AutoSize = true;
            this.lblPopSmtp.Location = new System.Drawing.Point(390, 300);
            this.lblPopSmtp.Name = "lblPopSmtp";
            this.lblPopSmtp.Size = new System.Drawing.Size(80, 12);
            this.lblPopSmtp.TabIndex = 22;
            this.lblPopSmtp.Text = "SMTP服务器";
            // 
            // txtPopSmtp
            // 
            this.txtPopSmtp.Location = new System.Drawing.Point(480, 296);
            this.txtPopSmtp.Name = "txtPopSmtp";
            this.txtPopSmtp.Size = new System.Drawing.Size(260, 21);
            this.txtPopSmtp.TabIndex = 23;
            // 
            // lblSmtpPort
            // 
            this.lblSmtpPort.AutoSize = true;
            this.lblSmtpPort.Location = new System.Drawing.Point(390, 332);
            this.lblSmtpPort.Name = "lblSmtpPort";
            this.lblSmtpPort.Size = new System.Drawing.Size(80, 12);
            this.lblSmtpPort.TabIndex = 24;
            this.lblSmtpPort.Text = "SMTP端口";
            // 
            // numSmtpPort
            // 
            this.numSmtpPort.Location = new System.Drawing.Point(480, 328);
            this.numSmtpPort.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.numSmtpPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSmtpPort.Name = "numSmtpPort";
            this.numSmtpPort.Size = new System.Drawing.Size(80, 21);
            this.numSmtpPort.TabIndex = 25;
            // 
            // lblToEmail1
            // 
            this.lblToEmail1.AutoSize = true;
            this.lblToEmail1.Location = new System.Drawing.Point(390, 364);
            this.lblToEmail1.Name = "lblToEmail1";
            this.lblToEmail1.Size = new System.Drawing.Size(80, 12);
            this.lblToEmail1.TabIndex = 26;
            this.lblToEmail1.Text = "收件邮箱1";
            // 
            // txtToEmail1
            // 
            this.txtToEmail1.Location = new System.Drawing.Point(480, 360);
            this.txtToEmail1.Name = "txtToEmail1";
            this.txtToEmail1.Size = new System.Drawing.Size(260, 21);
            this.txtToEmail1.TabIndex = 27;
            // 
            // lblToEmail2
            // 
            this.lblToEmail2.AutoSize = true;
            this.lblToEmail2.Location = new System.Drawing.Point(390, 396);
            this.lblToEmail2.Name = "lblToEmail2";
            this.lblToEmail2.Size = new System.Drawing.Size(80, 12);
            this.lblToEmail2.TabIndex = 28;
            this.lblToEmail2.Text = "收件邮箱2";
            // 
            // txtToEmail2
            // 
            this.txtToEmail2.Location = new System.Drawing.Point(480, 392);
            this.txtToEmail2.Name = "txtToEmail2";
            this.txtToEmail2.Size = new System.Drawing.Size(260, 21);
            this.txtToEmail2.TabIndex = 29;
            // 
            // lblEmailSendTime
            // 
            this.lblEmailSendTime.AutoSize = true;
            this.lblEmailSendTime.Location = new System.Drawing.Point(390, 428);
            this.lblEmailSendTime.Name = "lblEmailSendTime";
            this.lblEmailSendTime.Size = new System.Drawing.Size(80, 12);
            this.lblEmailSendTime.TabIndex = 30;
            this.lblEmailSendTime.Text = "发送间隔";
            // 
            // numEmailSendTime
            // 
            this.numEmailSendTime.Location = new System.Drawing.Point(480, 424);
            this.numEmailSendTime.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.numEmailSendTime.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.numEmailSendTime.Name = "numEmailSendTime";
            this.numEmailSendTime.Size = new System.Drawing.Size(80, 21);
            this.numEmailSendTime.TabIndex = 31;
            // 
            // cboEmailS
            // 
            this.cboEmailS.Items.AddRange(new object[] {
            "秒",
            "分钟"});
            this.cboEmailS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboEmailS.FormattingEnabled = true;
            this.cboEmailS.Location = new System.Drawing.Point(570, 424);
            this.cboEmailS.Name = "cboEmailS";
            this.cboEmailS.Size = new System.Drawing.Size(70, 20);
            this.cboEmailS.TabIndex = 32;
            // 
            // btnOK
            // 
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.Location = new System.Drawing.Point(558, 500);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 28);
            this.btnOK.TabIndex = 33;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(658, 500);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.TabIndex = 34;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // SystemOptions
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(760, 540);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cboEmailS);
            this.Controls.Add(this.numEmailSendTime);
            this.Controls.Add(this.lblEmailSendTime);
            this.Controls.Add(this.txtToEmail2);
            this.Controls.Add(this.lblToEmail2);
            this.Controls.Add(this.txtToEmail1);
            this.Controls.Add(this.lblToEmail1);
            this.Controls.Add(this.numSmtpPort);
            this.Controls.Add(this.lblSmtpPort);
            this.Controls.Add(this.txtPopSmtp);
            this.Controls.Add(this.lblPopSmtp);
            this.Controls.Add(this.txtFromEmailP);
            this.Controls.Add(this.lblFromEmailP);
            this.Controls.Add(this.txtFromEmail);
            this.Controls.Add(this.lblFromEmail);
            this.Controls.Add(this.chkEmailAlarm);
            this.Controls.Add(this.txtVoiceAlarmPath);
            this.Controls.Add(this.lblVoiceAlarmPath);
            this.Controls.Add(this.chkVoiceAlarm);
            this.Controls.Add(this.chkChangeColor);
            this.Controls.Add(this.cboTemperature);
            this.Controls.Add(this.lblTemperature);
            this.Controls.Add(this.txtFilesPath);
            this.Controls.Add(this.lblFilesPath);
            this.Controls.Add(this.cboSaveFile);
            this.Controls.Add(this.lblSaveFile);
            this.Controls.Add(this.numRecordNumber);
            this.Controls.Add(this.lblRecordNumber);
            this.Controls.Add(this.cboRealTimessNumber);
            this.Controls.Add(this.numRealTimess);
            this.Controls.Add(this.lblRealTimess);
            this.Controls.Add(this.chkEnglish);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SystemOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "功能设置";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRealTimess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRecordNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSmtpPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numEmailSendTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTanTouId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAlias;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMaxTem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMinTem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMaxHum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMinHum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTemValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHumValue;
        private System.Windows.Forms.CheckBox chkEnglish;
        private System.Windows.Forms.Label lblRealTimess;
        private System.Windows.Forms.NumericUpDown numRealTimess;
        private System.Windows.Forms.ComboBox cboRealTimessNumber;
        private System.Windows.Forms.Label lblRecordNumber;
        private System.Windows.Forms.NumericUpDown numRecordNumber;
        private System.Windows.Forms.Label lblSaveFile;
        private System.Windows.Forms.ComboBox cboSaveFile;
        private System.Windows.Forms.Label lblFilesPath;
        private System.Windows.Forms.TextBox txtFilesPath;
        private System.Windows.Forms.Label lblTemperature;
        private System.Windows.Forms.ComboBox cboTemperature;
        private System.Windows.Forms.CheckBox chkChangeColor;
        private System.Windows.Forms.CheckBox chkVoiceAlarm;
        private System.Windows.Forms.Label lblVoiceAlarmPath;
        private System.Windows.Forms.TextBox txtVoiceAlarmPath;
        private System.Windows.Forms.CheckBox chkEmailAlarm;
        private System.Windows.Forms.Label lblFromEmail;
        private System.Windows.Forms.TextBox txtFromEmail;
        private System.Windows.Forms.Label lblFromEmailP;
        private System.Windows.Forms.TextBox txtFromEmailP;
        private System.Windows.Forms.Label lblPopSmtp;
        private System.Windows.Forms.TextBox txtPopSmtp;
        private System.Windows.Forms.Label lblSmtpPort;
        private System.Windows.Forms.NumericUpDown numSmtpPort;
        private System.Windows.Forms.Label lblToEmail1;
        private System.Windows.Forms.TextBox txtToEmail1;
        private System.Windows.Forms.Label lblToEmail2;
        private System.Windows.Forms.TextBox txtToEmail2;
        private System.Windows.Forms.Label lblEmailSendTime;
        private System.Windows.Forms.NumericUpDown numEmailSendTime;
        private System.Windows.Forms.ComboBox cboEmailS;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
