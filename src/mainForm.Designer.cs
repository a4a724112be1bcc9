namespace WelvoLin {
    partial class mainForm {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.gbAllChn = new System.Windows.Forms.GroupBox();
            this.OptADValue2 = new System.Windows.Forms.RadioButton();
            this.OptADValue = new System.Windows.Forms.RadioButton();
            this.txtADResult = new System.Windows.Forms.TextBox();
            this.lblHardInfo = new System.Windows.Forms.Label();
            this.gbAcqSetup = new System.Windows.Forms.GroupBox();
            this.txtSampFreq = new System.Windows.Forms.TextBox();
            this.acqChnNum = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.xNum = new System.Windows.Forms.NumericUpDown();
            this.chnNum = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtSaveNum = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblXnum = new System.Windows.Forms.Label();
            this.lblCurChnADVal = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblBlock = new System.Windows.Forms.Label();
            this.PicDraw = new System.Windows.Forms.PictureBox();
            this.timerAD = new System.Windows.Forms.Timer(this.components);
            this.gbAllChn.SuspendLayout();
            this.gbAcqSetup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.acqChnNum)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chnNum)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicDraw)).BeginInit();
            this.SuspendLayout();
            // 
            // gbAllChn
            // 
            this.gbAllChn.Controls.Add(this.OptADValue2);
            this.gbAllChn.Controls.Add(this.OptADValue);
            this.gbAllChn.Controls.Add(this.txtADResult);
            this.gbAllChn.Location = new System.Drawing.Point(14, 36);
            this.gbAllChn.Name = "gbAllChn";
            this.gbAllChn.Size = new System.Drawing.Size(205, 424);
            this.gbAllChn.TabIndex = 0;
            this.gbAllChn.TabStop = false;
            this.gbAllChn.Text = "全部通道采集数据";
            // 
            // OptADValue2
            // 
            this.OptADValue2.AutoSize = true;
            this.OptADValue2.Checked = true;
            this.OptADValue2.Location = new System.Drawing.Point(28, 391);
            this.OptADValue2.Name = "OptADValue2";
            this.OptADValue2.Size = new System.Drawing.Size(83, 16);
            this.OptADValue2.TabIndex = 2;
            this.OptADValue2.TabStop = true;
            this.OptADValue2.Text = "最新平均值";
            this.OptADValue2.UseVisualStyleBackColor = true;
            // 
            // OptADValue
            // 
            this.OptADValue.AutoSize = true;
            this.OptADValue.Location = new System.Drawing.Point(28, 369);
            this.OptADValue.Name = "OptADValue";
            this.OptADValue.Size = new System.Drawing.Size(83, 16);
            this.OptADValue.TabIndex = 1;
            this.OptADValue.Text = "最新瞬时值";
            this.OptADValue.UseVisualStyleBackColor = true;
            // 
            // txtADResult
            // 
            this.txtADResult.Location = new System.Drawing.Point(11, 19);
            this.txtADResult.Multiline = true;
            this.txtADResult.Name = "txtADResult";
            this.txtADResult.Size = new System.Drawing.Size(180, 341);
            this.txtADResult.TabIndex = 0;
            // 
            // lblHardInfo
            // 
            this.lblHardInfo.AutoSize = true;
            this.lblHardInfo.Location = new System.Drawing.Point(21, 13);
            this.lblHardInfo.Name = "lblHardInfo";
            this.lblHardInfo.Size = new System.Drawing.Size(59, 12);
            this.lblHardInfo.TabIndex = 1;
            this.lblHardInfo.Text = "硬件名称:";
            // 
            // gbAcqSetup
            // 
            this.gbAcqSetup.Controls.Add(this.txtSampFreq);
            this.gbAcqSetup.Controls.Add(this.acqChnNum);
            this.gbAcqSetup.Controls.Add(this.label3);
            this.gbAcqSetup.Controls.Add(this.label4);
            this.gbAcqSetup.Location = new System.Drawing.Point(250, 43);
            this.gbAcqSetup.Name = "gbAcqSetup";
            this.gbAcqSetup.Size = new System.Drawing.Size(139, 67);
            this.gbAcqSetup.TabIndex = 2;
            this.gbAcqSetup.TabStop = false;
            this.gbAcqSetup.Text = "采样参数";
            // 
            // txtSampFreq
            // 
            this.txtSampFreq.Location = new System.Drawing.Point(70, 13);
            this.txtSampFreq.Name = "txtSampFreq";
            this.txtSampFreq.Size = new System.Drawing.Size(63, 21);
            this.txtSampFreq.TabIndex = 8;
            this.txtSampFreq.Text = "20000";
            // 
            // acqChnNum
            // 
            this.acqChnNum.Location = new System.Drawing.Point(70, 39);
            this.acqChnNum.Maximum = new decimal(new int[] {
            ChnMax,
            0,
            0,
            0});
            this.acqChnNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.acqChnNum.Name = "acqChnNum";
            this.acqChnNum.Size = new System.Drawing.Size(63, 21);
            this.acqChnNum.TabIndex = 7;
            this.acqChnNum.Value = new decimal(new int[] {
            ChnMax,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "采样通道";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 19);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "采样频率";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.xNum);
            this.groupBox2.Controls.Add(this.chnNum);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(411, 43);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(144, 67);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "画图参数";
            // 
            // xNum
            // 
            this.xNum.Increment = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.xNum.Location = new System.Drawing.Point(71, 39);
            this.xNum.Maximum = new decimal(new int[] {
            20000,
            0,
            0,
            0});
            this.xNum.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.xNum.Name = "xNum";
            this.xNum.Size = new System.Drawing.Size(67, 21);
            this.xNum.TabIndex = 3;
            this.xNum.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.xNum.ValueChanged += new System.EventHandler(this.xNum_ValueChanged);
            // 
            // chnNum
            // 
            this.chnNum.Location = new System.Drawing.Point(71, 13);
            this.chnNum.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.chnNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.chnNum.Name = "chnNum";
            this.chnNum.Size = new System.Drawing.Size(67, 21);
            this.chnNum.TabIndex = 2;
            this.chnNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.chnNum.ValueChanged += new System.EventHandler(this.chnNum_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "画图点数";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "显示通道";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnSave);
            this.groupBox3.Controls.Add(this.txtSaveNum);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Location = new System.Drawing.Point(584, 43);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(135, 66);
            this.groupBox3.TabIndex = 4;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "文件保存";
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(36, 37);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(65, 25);
            this.btnSave.TabIndex = 11;
            this.btnSave.Text = "保存数据";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtSaveNum
            // 
            this.txtSaveNum.Location = new System.Drawing.Point(68, 13);
            this.txtSaveNum.Name = "txtSaveNum";
            this.txtSaveNum.Size = new System.Drawing.Size(51, 21);
            this.txtSaveNum.TabIndex = 10;
            this.txtSaveNum.Text = "10000";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "数据点数";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblXnum);
            this.panel1.Controls.Add(this.lblCurChnADVal);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.btnStop);
            this.panel1.Controls.Add(this.btnStart);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.lblBlock);
            this.panel1.Controls.Add(this.PicDraw);
            this.panel1.Location = new System.Drawing.Point(225, 120);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(531, 340);
            this.panel1.TabIndex = 5;
            // 
            // lblXnum
            // 
            this.lblXnum.AutoSize = true;
            this.lblXnum.Location = new System.Drawing.Point(501, 289);
            this.lblXnum.Name = "lblXnum";
            this.lblXnum.Size = new System.Drawing.Size(23, 12);
            this.lblXnum.TabIndex = 8;
            this.lblXnum.Text = "200";
            // 
            // lblCurChnADVal
            // 
            this.lblCurChnADVal.AutoSize = true;
            this.lblCurChnADVal.Location = new System.Drawing.Point(403, 3);
            this.lblCurChnADVal.Name = "lblCurChnADVal";
            this.lblCurChnADVal.Size = new System.Drawing.Size(113, 12);
            this.lblCurChnADVal.TabIndex = 7;
            this.lblCurChnADVal.Text = "当前通道最新AD值:0";
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(240, 298);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(91, 30);
            this.btnExit.TabIndex = 6;
            this.btnExit.Text = "退出";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnStop
            // 
            this.btnStop.Enabled = false;
            this.btnStop.Location = new System.Drawing.Point(138, 298);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(93, 30);
            this.btnStop.TabIndex = 5;
            this.btnStop.Text = "停止采集";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(33, 298);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(91, 30);
            this.btnStart.TabIndex = 4;
            this.btnStart.Text = "开始采集";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 276);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 3;
            this.label7.Text = "-5";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 2;
            this.label6.Text = "+5";
            // 
            // lblBlock
            // 
            this.lblBlock.AutoSize = true;
            this.lblBlock.Location = new System.Drawing.Point(31, 3);
            this.lblBlock.Name = "lblBlock";
            this.lblBlock.Size = new System.Drawing.Size(89, 12);
            this.lblBlock.TabIndex = 1;
            this.lblBlock.Text = "接收数据块数:0";
            // 
            // PicDraw
            // 
            this.PicDraw.BackColor = System.Drawing.Color.Black;
            this.PicDraw.Location = new System.Drawing.Point(33, 24);
            this.PicDraw.Name = "PicDraw";
            this.PicDraw.Size = new System.Drawing.Size(495, 262);
            this.PicDraw.TabIndex = 0;
            this.PicDraw.TabStop = false;
            // 
            // timerAD
            // 
            this.timerAD.Interval = 50;
            this.timerAD.Tick += new System.EventHandler(this.timerAD_Tick);
            // 
            // mainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(766, 469);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.gbAcqSetup);
            this.Controls.Add(this.lblHardInfo);
            this.Controls.Add(this.gbAllChn);
            this.Name = "mainForm";
            this.Text = "样例电子C#编程实例";
            this.Load += new System.EventHandler(this.mainForm_Load);
            this.gbAllChn.ResumeLayout(false);
            this.gbAllChn.PerformLayout();
            this.gbAcqSetup.ResumeLayout(false);
            this.gbAcqSetup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.acqChnNum)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chnNum)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PicDraw)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox gbAllChn;
        private System.Windows.Forms.RadioButton OptADValue;
        private System.Windows.Forms.TextBox txtADResult;
        private System.Windows.Forms.Label lblHardInfo;
        private System.Windows.Forms.RadioButton OptADValue2;
        private System.Windows.Forms.GroupBox gbAcqSetup;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown xNum;
        private System.Windows.Forms.NumericUpDown chnNum;
        private System.Windows.Forms.NumericUpDown acqChnNum;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSampFreq;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtSaveNum;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox PicDraw;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblBlock;
        private System.Windows.Forms.Timer timerAD;
        private System.Windows.Forms.Label lblCurChnADVal;
        private System.Windows.Forms.Label lblXnum;
    }
}
