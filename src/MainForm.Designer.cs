namespace RemoteDesktopAgent
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.btnStartStop = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tbStationID = new System.Windows.Forms.TextBox();
            this.btnExit = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ckLogReceivedCmds = new System.Windows.Forms.CheckBox();
            this.rtbReceivedCmds = new System.Windows.Forms.RichTextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ckLogSentFrames = new System.Windows.Forms.CheckBox();
            this.rtbSentFrames = new System.Windows.Forms.RichTextBox();
            this.btnSQLConnectionsSetup = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rtbConnectionHistory = new System.Windows.Forms.RichTextBox();
            this.lbActiveConnectionFlag = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbConnectedCallCenterAgents = new System.Windows.Forms.TextBox();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.ckTcpDirectConnection = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.radioBtnDebug = new System.Windows.Forms.RadioButton();
            this.radioBtnConnexionOutside = new System.Windows.Forms.RadioButton();
            this.radioBtnConnexionElmeria = new System.Windows.Forms.RadioButton();
            this.btnExpandCollapsed = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStartStop
            // 
            this.btnStartStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStartStop.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStartStop.Location = new System.Drawing.Point(4, 280);
            this.btnStartStop.Name = "btnStartStop";
            this.btnStartStop.Size = new System.Drawing.Size(81, 23);
            this.btnStartStop.TabIndex = 0;
            this.btnStartStop.Text = "Start agent";
            this.btnStartStop.UseVisualStyleBackColor = true;
            this.btnStartStop.Click += new System.EventHandler(this.btnStartStop_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "ID-ul statiei:";
            // 
            // tbStationID
            // 
            this.tbStationID.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbStationID.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tbStationID.Location = new System.Drawing.Point(88, 9);
            this.tbStationID.Name = "tbStationID";
            this.tbStationID.ReadOnly = true;
            this.tbStationID.Size = new System.Drawing.Size(125, 21);
            this.tbStationID.TabIndex = 2;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Location = new System.Drawing.Point(420, 280);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(81, 23);
            this.btnExit.TabIndex = 0;
            this.btnExit.Text = "Inchide";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ckLogReceivedCmds);
            this.groupBox1.Controls.Add(this.rtbReceivedCmds);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(31, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(225, 190);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Comenzi receptionate";
            // 
            // ckLogReceivedCmds
            // 
            this.ckLogReceivedCmds.AutoSize = true;
            this.ckLogReceivedCmds.Location = new System.Drawing.Point(7, 20);
            this.ckLogReceivedCmds.Name = "ckLogReceivedCmds";
            this.ckLogReceivedCmds.Size = new System.Drawing.Size(210, 19);
            this.ckLogReceivedCmds.TabIndex = 1;
            this.ckLogReceivedCmds.Text = "Logheaza comenzile receptionate";
            this.ckLogReceivedCmds.UseVisualStyleBackColor = true;
            this.ckLogReceivedCmds.CheckedChanged += new System.EventHandler(this.ckLogReceivedCmds_CheckedChanged);
            // 
            // rtbReceivedCmds
            // 
            this.rtbReceivedCmds.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbReceivedCmds.Location = new System.Drawing.Point(3, 45);
            this.rtbReceivedCmds.Name = "rtbReceivedCmds";
            this.rtbReceivedCmds.Size = new System.Drawing.Size(214, 137);
            this.rtbReceivedCmds.TabIndex = 0;
            this.rtbReceivedCmds.Text = "";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ckLogSentFrames);
            this.groupBox2.Controls.Add(this.rtbSentFrames);
            this.groupBox2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(262, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(213, 190);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Frame-uri transmise";
            // 
            // ckLogSentFrames
            // 
            this.ckLogSentFrames.AutoSize = true;
            this.ckLogSentFrames.Location = new System.Drawing.Point(6, 20);
            this.ckLogSentFrames.Name = "ckLogSentFrames";
            this.ckLogSentFrames.Size = new System.Drawing.Size(202, 19);
            this.ckLogSentFrames.TabIndex = 1;
            this.ckLogSentFrames.Text = "Logheaza frame-urile transmise";
            this.ckLogSentFrames.UseVisualStyleBackColor = true;
            this.ckLogSentFrames.CheckedChanged += new System.EventHandler(this.ckLogSentFrames_CheckedChanged);
            // 
            // rtbSentFrames
            // 
            this.rtbSentFrames.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtbSentFrames.Location = new System.Drawing.Point(6, 43);
            this.rtbSentFrames.Name = "rtbSentFrames";
            this.rtbSentFrames.Size = new System.Drawing.Size(197, 139);
            this.rtbSentFrames.TabIndex = 0;
            this.rtbSentFrames.Text = "";
            // 
            // btnSQLConnectionsSetup
            // 
            this.btnSQLConnectionsSetup.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSQLConnectionsSetup.Location = new System.Drawing.Point(234, 8);
            this.btnSQLConnectionsSetup.Name = "btnSQLConnectionsSetup";
            this.btnSQLConnectionsSetup.Size = new System.Drawing.Size(180, 23);
            this.btnSQLConnectionsSetup.TabIndex = 7;
            this.btnSQLConnectionsSetup.Text = "Configurare conexiuni SQL";
            this.btnSQLConnectionsSetup.UseVisualStyleBackColor = true;
            this.btnSQLConnectionsSetup.Click += new System.EventHandler(this.btnSQLConnectionsSetup_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rtbConnectionHistory);
            this.groupBox3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox3.Location = new System.Drawing.Point(16, 95);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(328, 100);
            this.groupBox3.TabIndex = 8;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Istoric conectare";
            // 
            // rtbConnectionHistory
            // 
            this.rtbConnectionHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbConnectionHistory.Location = new System.Drawing.Point(3, 17);
            this.rtbConnectionHistory.Name = "rtbConnectionHistory";
            this.rtbConnectionHistory.Size = new System.Drawing.Size(322, 80);
            this.rtbConnectionHistory.TabIndex = 0;
            this.rtbConnectionHistory.Text = "";
            // 
            // lbActiveConnectionFlag
            // 
            this.lbActiveConnectionFlag.AutoSize = true;
            this.lbActiveConnectionFlag.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbActiveConnectionFlag.ForeColor = System.Drawing.Color.Red;
            this.lbActiveConnectionFlag.Location = new System.Drawing.Point(12, 53);
            this.lbActiveConnectionFlag.Name = "lbActiveConnectionFlag";
            this.lbActiveConnectionFlag.Size = new System.Drawing.Size(11, 15);
            this.lbActiveConnectionFlag.TabIndex = 1;
            this.lbActiveConnectionFlag.Text = "-";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(9, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(155, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "Agenti call center conectati:";
            // 
            // tbConnectedCallCenterAgents
            // 
            this.tbConnectedCallCenterAgents.Location = new System.Drawing.Point(170, 72);
            this.tbConnectedCallCenterAgents.Name = "tbConnectedCallCenterAgents";
            this.tbConnectedCallCenterAgents.ReadOnly = true;
            this.tbConnectedCallCenterAgents.Size = new System.Drawing.Size(295, 20);
            this.tbConnectedCallCenterAgents.TabIndex = 9;
            // 
            // splitContainer
            // 
            this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer.Location = new System.Drawing.Point(4, 12);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.ckTcpDirectConnection);
            this.splitContainer.Panel1.Controls.Add(this.groupBox4);
            this.splitContainer.Panel1.Controls.Add(this.btnExpandCollapsed);
            this.splitContainer.Panel1.Controls.Add(this.label1);
            this.splitContainer.Panel1.Controls.Add(this.tbConnectedCallCenterAgents);
            this.splitContainer.Panel1.Controls.Add(this.label2);
            this.splitContainer.Panel1.Controls.Add(this.groupBox3);
            this.splitContainer.Panel1.Controls.Add(this.lbActiveConnectionFlag);
            this.splitContainer.Panel1.Controls.Add(this.btnSQLConnectionsSetup);
            this.splitContainer.Panel1.Controls.Add(this.tbStationID);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer.Panel2Collapsed = true;
            this.splitContainer.Size = new System.Drawing.Size(497, 262);
            this.splitContainer.SplitterDistance = 233;
            this.splitContainer.TabIndex = 10;
            // 
            // ckTcpDirectConnection
            // 
            this.ckTcpDirectConnection.AutoSize = true;
            this.ckTcpDirectConnection.Checked = true;
            this.ckTcpDirectConnection.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckTcpDirectConnection.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckTcpDirectConnection.Location = new System.Drawing.Point(12, 35);
            this.ckTcpDirectConnection.Name = "ckTcpDirectConnection";
            this.ckTcpDirectConnection.Size = new System.Drawing.Size(236, 19);
            this.ckTcpDirectConnection.TabIndex = 14;
            this.ckTcpDirectConnection.Text = "Foloseste conexiune TCP cu serverul";
            this.ckTcpDirectConnection.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.radioBtnDebug);
            this.groupBox4.Controls.Add(this.radioBtnConnexionOutside);
            this.groupBox4.Controls.Add(this.radioBtnConnexionElmeria);
            this.groupBox4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(353, 95);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(139, 100);
            this.groupBox4.TabIndex = 13;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Conexiune internet";
            // 
            // radioBtnDebug
            // 
            this.radioBtnDebug.AutoSize = true;
            this.radioBtnDebug.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioBtnDebug.Location = new System.Drawing.Point(6, 61);
            this.radioBtnDebug.Name = "radioBtnDebug";
            this.radioBtnDebug.Size = new System.Drawing.Size(62, 19);
            this.radioBtnDebug.TabIndex = 11;
            this.radioBtnDebug.Text = "Debug";
            this.radioBtnDebug.UseVisualStyleBackColor = true;
            // 
            // radioBtnConnexionOutside
            // 
            this.radioBtnConnexionOutside.AutoSize = true;
            this.radioBtnConnexionOutside.Checked = true;
            this.radioBtnConnexionOutside.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioBtnConnexionOutside.Location = new System.Drawing.Point(6, 17);
            this.radioBtnConnexionOutside.Name = "radioBtnConnexionOutside";
            this.radioBtnConnexionOutside.Size = new System.Drawing.Size(66, 19);
            this.radioBtnConnexionOutside.TabIndex = 11;
            this.radioBtnConnexionOutside.TabStop = true;
            this.radioBtnConnexionOutside.Text = "Exterior";
            this.radioBtnConnexionOutside.UseVisualStyleBackColor = true;
            // 
            // radioBtnConnexionElmeria
            // 
            this.radioBtnConnexionElmeria.AutoSize = true;
            this.radioBtnConnexionElmeria.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioBtnConnexionElmeria.Location = new System.Drawing.Point(6, 39);
            this.radioBtnConnexionElmeria.Name = "radioBtnConnexionElmeria";
            this.radioBtnConnexionElmeria.Size = new System.Drawing.Size(112, 19);
            this.radioBtnConnexionElmeria.TabIndex = 11;
            this.radioBtnConnexionElmeria.Text = "Elmeria Bucuresti";
            this.radioBtnConnexionElmeria.UseVisualStyleBackColor = true;
            // 
            // btnExpandCollapsed
            // 
            this.btnExpandCollapsed.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExpandCollapsed.Location = new System.Drawing.Point(19, 199);
            this.btnExpandCollapsed.Name = "btnExpandCollapsed";
            this.btnExpandCollapsed.Size = new System.Drawing.Size(41, 22);
            this.btnExpandCollapsed.TabIndex = 10;
            this.btnExpandCollapsed.Text = ">>";
            this.btnExpandCollapsed.UseVisualStyleBackColor = true;
            this.btnExpandCollapsed.Click += new System.EventHandler(this.btnExpandCollapsed_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(510, 309);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnStartStop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Remote Desktop Agent";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnStartStop;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbStationID;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RichTextBox rtbReceivedCmds;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RichTextBox rtbSentFrames;
        private System.Windows.Forms.CheckBox ckLogReceivedCmds;
        private System.Windows.Forms.CheckBox ckLogSentFrames;
        private System.Windows.Forms.Button btnSQLConnectionsSetup;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RichTextBox rtbConnectionHistory;
        private System.Windows.Forms.Label lbActiveConnectionFlag;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbConnectedCallCenterAgents;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.Button btnExpandCollapsed;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton radioBtnDebug;
        private System.Windows.Forms.RadioButton radioBtnConnexionOutside;
        private System.Windows.Forms.RadioButton radioBtnConnexionElmeria;
        private System.Windows.Forms.CheckBox ckTcpDirectConnection;
    }
}
