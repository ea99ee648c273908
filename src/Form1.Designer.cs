namespace VetGuard_GUI
{
    partial class Form1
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmbPort = new System.Windows.Forms.ComboBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.lblEcg = new System.Windows.Forms.Label();
            this.lblNipb = new System.Windows.Forms.Label();
            this.lblSpo2 = new System.Windows.Forms.Label();
            this.lblTemp = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.picEcg = new System.Windows.Forms.PictureBox();
            this.picSpo2 = new System.Windows.Forms.PictureBox();
            this.picResp = new System.Windows.Forms.PictureBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tmrRead = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picEcg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSpo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picResp)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbPort
            // 
            this.cmbPort.FormattingEnabled = true;
            this.cmbPort.Location = new System.Drawing.Point(12, 12);
            this.cmbPort.Name = "cmbPort";
            this.cmbPort.Size = new System.Drawing.Size(200, 21);
            this.cmbPort.TabIndex = 0;
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(218, 11);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(75, 23);
            this.btnConnect.TabIndex = 1;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // lblEcg
            // 
            this.lblEcg.AutoSize = true;
            this.lblEcg.Location = new System.Drawing.Point(12, 45);
            this.lblEcg.Name = "lblEcg";
            this.lblEcg.Size = new System.Drawing.Size(29, 13);
            this.lblEcg.TabIndex = 2;
            this.lblEcg.Text = "ECG";
            // 
            // lblNipb
            // 
            this.lblNipb.AutoSize = true;
            this.lblNipb.Location = new System.Drawing.Point(12, 65);
            this.lblNipb.Name = "lblNipb";
            this.lblNipb.Size = new System.Drawing.Size(32, 13);
            this.lblNipb.TabIndex = 3;
            this.lblNipb.Text = "NIPB";
            // 
            // lblSpo2
            // 
            this.lblSpo2.AutoSize = true;
            this.lblSpo2.Location = new System.Drawing.Point(12, 85);
            this.lblSpo2.Name = "lblSpo2";
            this.lblSpo2.Size = new System.Drawing.Size(34, 13);
            this.lblSpo2.TabIndex = 4;
            this.lblSpo2.Text = "SPO2";
            // 
            // lblTemp
            // 
            this.lblTemp.AutoSize = true;
            this.lblTemp.Location = new System.Drawing.Point(12, 105);
            this.lblTemp.Name = "lblTemp";
            this.lblTemp.Size = new System.Drawing.Size(35, 13);
            this.lblTemp.TabIndex = 5;
            this.lblTemp.Text = "TEMP";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(12, 125);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(42, 13);
            this.lblVersion.TabIndex = 6;
            this.lblVersion.Text = "Version";
            // 
            // picEcg
            // 
            this.picEcg.BackColor = System.Drawing.Color.Black;
            this.picEcg.Location = new System.Drawing.Point(12, 150);
            this.picEcg.Name = "picEcg";
            this.picEcg.Size = new System.Drawing.Size(600, 80);
            this.picEcg.TabIndex = 7;
            this.picEcg.TabStop = false;
            this.picEcg.Paint += new System.Windows.Forms.PaintEventHandler(this.picWave_Paint);
            // 
            // picSpo2
            // 
            this.picSpo2.BackColor = System.Drawing.Color.Black;
            this.picSpo2.Location = new System.Drawing.Point(12, 240);
            this.picSpo2.Name = "picSpo2";
            this.picSpo2.Size = new System.Drawing.Size(600, 80);
            this.picSpo2.TabIndex = 8;
            this.picSpo2.TabStop = false;
            this.picSpo2.Paint += new System.Windows.Forms.PaintEventHandler(this.picWave_Paint);
            // 
            // picResp
            // 
            this.picResp.BackColor = System.Drawing.Color.Black;
            this.picResp.Location = new System.Drawing.Point(12, 330);
            this.picResp.Name = "picResp";
            this.picResp.Size = new System.Drawing.Size(600, 80);
            this.picResp.TabIndex = 9;
            this.picResp.TabStop = false;
            this.picResp.Paint += new System.Windows.Forms.PaintEventHandler(this.picWave_Paint);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 419);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(624, 22);
            this.statusStrip1.TabIndex = 10;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(79, 17);
            this.lblStatus.Text = "Not connected";
            // 
            // tmrRead
            // 
            this.tmrRead.Enabled = true;
            this.tmrRead.Tick += new System.EventHandler(this.tmrRead_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 441);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.picResp);
            this.Controls.Add(this.picSpo2);
            this.Controls.Add(this.picEcg);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblTemp);
            this.Controls.Add(this.lblSpo2);
            this.Controls.Add(this.lblNipb);
            this.Controls.Add(this.lblEcg);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.cmbPort);
            this.Name = "Form1";
            this.Text = "VetGuard";
            ((System.ComponentModel.ISupportInitialize)(this.picEcg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSpo2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picResp)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cmbPort;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Label lblEcg;
        private System.Windows.Forms.Label lblNipb;
        private System.Windows.Forms.Label lblSpo2;
        private System.Windows.Forms.Label lblTemp;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.PictureBox picEcg;
        private System.Windows.Forms.PictureBox picSpo2;
        private System.Windows.Forms.PictureBox picResp;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        private System.Windows.Forms.Timer tmrRead;
    }
}
