/*
 * Drives a multi-channel A/D card from a Windows form. Start configures the card through ADCard
 * and starts interrupt acquisition. A 50 ms timer then moves finished blocks into a per-channel
 * ring buffer and redraws the selected channel's waveform and the text readout. Record_Chn and its
 * write index Record_Ptr are the shared state: plotting, readouts and saving all read backwards
 * from Record_Ptr and wrap at RecordMax. Load must run first, since it reads the card's value
 * range and builds the bitmap and scale that plotting uses.
 */
using System;
using System.Text;
using System.Windows.Forms;

//以下引用为程序需要（BEGIN）
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
//以下引用为程序需要（END）

namespace WelvoLin {
    public partial class mainForm : Form {
        //全部通道的AD值数据
        private const int ChnMax = 17;
        /// <summary>
        /// Length of each channel's ring buffer; the plot width, the mean window and the save count
        /// all step back from Record_Ptr modulo this size.
        /// </summary>
        private const int RecordMax = 32000;

        private int[] ad_chn = new int[65];
        private float[] v_chn = new float[65];

        /// <summary>
        /// Blocks received since load; Start does not reset it.
        /// </summary>
        private int TotalBuf;

        /// <summary>
        /// Card range read by getCardInfo: AD_Min reads as 0 V in the readouts and AD_Max sets the
        /// plot's vertical span and the voltage scale.
        /// </summary>
        private uint AD_Min;
        private uint AD_Max;

        private int SpainV;
        private int CurChn;

        private int ReSampNum;      //低速采集时的重采样倍数
        private int ReSampIndex;    //低速采集时的重采样计数器

        private float[,] AD_Arr = new float[65, RecordMax];
        private float[,] V_Arr = new float[65, RecordMax];
        /// <summary>
        /// Raw samples, one row per acquired channel and RecordMax columns used as a ring;
        /// allocated in Load.
        /// </summary>
        private ushort[,] Record_Chn;

        /// <summary>
        /// Next column to write; the newest sample is at Record_Ptr - 1, which wraps to RecordMax -
        /// 1.
        /// </summary>
        private int Record_Ptr;
        /// <summary>
        /// Set once writing has wrapped, so that every column holds acquired data and none holds
        /// the AD_Min fill from Start.
        /// </summary>
        private bool Record_Full_Flag;

        //波形相关变量
        private int PicWidth;           //显示波形点数
        private Bitmap paintImage;      //用于画图的位图
        private Graphics paintDevice;   //绘图设备

        private ushort[] DoData = new ushort[8];

        public mainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the horizontal scale for the new width and redraws, then picks a step size by
        /// tier: a value of 1500 gives a step of 200, and 150 gives 10.
        /// </summary>
        private void xNum_ValueChanged(object sender, EventArgs e) {
            PicWidth = Convert.ToInt32(xNum.Value);
            lblXnum.Text = PicWidth.ToString();

            calScale();
            drawPic(CurChn);

            if (xNum.Value > 2000) xNum.Increment = 500;
            else if (xNum.Value > 1000) xNum.Increment = 200;
            else if (xNum.Value > 500) xNum.Increment = 50;
            else if (xNum.Value > 200) xNum.Increment = 20;
            else xNum.Increment = 10;
        }

        /// <summary>
        /// Order matters: getCardInfo sets AD_Max before calScale uses it, and the bitmap and its
        /// Graphics must exist before anything is drawn.
        /// </summary>
        private void mainForm_Load(object sender, EventArgs e) {
            getCardInfo();

            Record_Chn = new ushort[ChnMax, RecordMax];

            TotalBuf = 0;
            CurChn = 1;
            PicWidth = Convert.ToInt32(xNum.Value);
            xNum.Maximum = RecordMax;

            paintImage = new Bitmap(PicDraw.Width, PicDraw.Height);
            paintDevice = Graphics.FromImage(paintImage);
            calScale();
        }

        /// <summary>
        /// Only the name and the zero and full-scale values are kept. Convert.ToUInt16 rounds the
        /// float and throws OverflowException outside 0 to 65535.
        /// </summary>
        private void getCardInfo() {
            System.Text.StringBuilder DeviceName = new StringBuilder(20);
            int MaxChn, LowFreq, HighFreq, MinSampNum;
            float VZero, VMax;
            int MaxBinChn;

            ADCard.DllConfigInfo(DeviceName, out MaxChn, out LowFreq, out HighFreq,
            out MinSampNum, out VZero, out VMax, out MaxBinChn);

            lblHardInfo.Text = "硬件名称:" + DeviceName.ToString();

            AD_Min = Convert.ToUInt16(VZero);
            AD_Max = Convert.ToUInt16(VMax);
        }

        /// <summary>
        /// Halting the card and the timer freezes the ring buffer, so saving is enabled only from
        /// here on.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e) {
            ADCard.DllStopIntr();

            btnStart.Enabled = true;
            btnStop.Enabled = false;
            btnSave.Enabled = true;
            timerAD.Enabled = false;
        }

        private void btnExit_Click(object sender, EventArgs e) {
            ADCard.DllStopIntr();
            paintDevice.Dispose();
            Application.Exit();
        }

        /// <summary>
        /// Programs ADCard, then initializes and starts interrupt acquisition. If either call
        /// fails, only the driver's error code is shown; on success the buffer is reset and the
        /// timer started.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e) {
            int temp;
            int retVal;
            
            temp = Convert.ToInt32(txtSampFreq.Text);
            // A rate of 0 or below gives no step for ReSampNum (10000 / rate), so nothing starts.
            if (temp < 1) return;
            // Below 10000 the card still samples at 10000 in blocks of 100, and the timer keeps
            // one sample in every ReSampNum. For example, 2000 gives 5, while 3000 gives 3 by
            // integer division, which keeps about 3333 samples per second.
            if (temp < 10000) {
                ADCard.NumSamp = 100;
                ADCard.FrqSamp = 10000;

                ReSampNum = ADCard.FrqSamp / temp;
            } else {
                ReSampNum = 1;

                ADCard.FrqSamp = temp;
                ADCard.NumSamp = 500;
            }
            ReSampIndex = 0;

            // The timer, plotting and readouts all use NumChn as the count of valid rows in
            // Record_Chn.
            ADCard.NumChn = Convert.ToInt32(acqChnNum.Value);
            ADCard.NumBuf = 50;
            ADCard.begchn = 0;
            ADCard.FrqFilter = 0;
            ADCard.AmpGain = 1;

            ADCard.DllStopIntr();
            retVal = ADCard.DllInitial(0, 0, 0, 0);

            if (retVal == ADCard.ADCard_Error) {
                retVal = ADCard.DllGetLastADError();
                lblBlock.Text = "初始化错误,Error = " + Convert.ToString(retVal);
            } else {
                // One slot per sample per channel plus one more; the timer reads sample k of
                // channel m at 1 + k * NumChn + m, so slot 0 is never copied.
                ADCard.ADBuf = new ushort[ADCard.NumSamp * ADCard.NumChn + 1];

                retVal = ADCard.DllStartIntr(ADCard.NumBuf, ADCard.NumSamp, ADCard.begchn,
                         ADCard.NumChn, ADCard.FrqSamp, ADCard.FrqFilter, ADCard.AmpGain);

                if (retVal == ADCard.ADCard_Error)//采集失败则打印错误信息
                {
                    retVal = ADCard.DllGetLastADError();
                    lblBlock.Text = "启动采集错误,Error = " + Convert.ToString(retVal);
                } else {
                    //对记录数组进行初始化
                    for (int i = 0; i < ADCard.NumChn; i++) {
                        // Each acquired row starts at AD_Min, which reads as 0.000 V, so the plot
                        // and the means stay flat until real data arrives.
                        for (int j = 0; j < RecordMax; j++) {
                            Record_Chn[i, j] = (ushort)AD_Min;
                        }
                    }

                    timerAD.Enabled = true;
                    btnStart.Enabled = false;
                    btnStop.Enabled = true;

                    btnSave.Enabled = false;

                    Record_Ptr = 0;
                    Record_Full_Flag = false;
                }
            }
        }
        
        /// <summary>
        /// Each finished driver block is copied into the ring, keeping only every ReSampNum-th
        /// sample, before the plot, readout and counter are refreshed. A block whose read fails is
        /// skipped but still added to TotalBuf.
        /// </summary>
        private void timerAD_Tick(object sender, EventArgs e) {
            int j, k, m;
            int BlockRead;

            //数据采集

            BlockRead = ADCard.DllQueryBuf();
            if (BlockRead == 0) return;

            for (j = 0; j < BlockRead; j++) { //数据块（一片数据）

                //从驱动缓冲区读AD数据，写入记录数组中
                if ((ADCard.DllADResult(ADCard.ADBuf)) == ADCard.ADCard_Sucess) {
                    for (k = 0; k < ADCard.NumSamp; k++) {
                        ReSampIndex++;

                        if (ReSampIndex == ReSampNum) {
                            ReSampIndex = 0;

                            for (m = 0; m < ADCard.NumChn; m++) {
                                Record_Chn[m, Record_Ptr] = ADCard.ADBuf[1 + k * ADCard.NumChn + m];
                            }

                            Record_Ptr++;
                            // After the wrap, the oldest columns are overwritten.
                            if (Record_Ptr == RecordMax) {
                                Record_Ptr = 0;
                                Record_Full_Flag = true;
                            }
                        }
                    }
                }
            }

            drawPic(CurChn);

            if (OptADValue.Checked == true)
                drawTxt_New();
            else
                drawTxt_Mean();

            TotalBuf += BlockRead;
            lblBlock.Text = "接收数据块数:" + TotalBuf.ToString();
        }

        /// <summary>
        /// Maps raw values onto the bitmap. X is scaled by bitmap width / PicWidth, and the
        /// translate is prepended, so a value y lands at height * (AD_Max - y) / AD_Max: AD_Max
        /// plots at the top, 0 at the bottom and AD_Max / 2 in the middle. Must run again whenever
        /// PicWidth changes.
        /// </summary>
        private void calScale() {
            Matrix translateMatrix = new Matrix();
            translateMatrix.Scale(((float)paintImage.Width / PicWidth),
                -((float)paintImage.Height / AD_Max));

            paintDevice.Transform = translateMatrix;
            paintDevice.TranslateTransform(0, -AD_Max);
        }

        /// <summary>
        /// Plots the latest PicWidth samples, oldest first. With Record_Ptr 50 and PicWidth 200,
        /// reading starts at column 31850, runs to 31999, then wraps to 0 through 49.
        /// </summary>
        private void drawPic(int chn) {
            int start;
            int i;
            
            Point[] pts;    //用于绘制波形的数组

            // Only channels 0 to NumChn - 1 are acquired; a channel beyond them keeps the last plot.
            if (chn >= ADCard.NumChn) return;
            start = (Record_Ptr - PicWidth);
            if (start < 0) start += RecordMax;

            pts = new Point[PicWidth];

            for (i = 0; i < PicWidth; i++) {
                pts[i] = new Point(i, Record_Chn[chn, start]);

                start++;
                if (start == RecordMax) start = 0;
            }

            paintDevice.Clear(Color.Black);
            // A smooth spline through the points, drawn in the coordinates set by calScale.
            paintDevice.DrawCurve(System.Drawing.Pens.Yellow, pts);
            // Repainting the form runs OnPaint, which copies the bitmap onto the picture box.
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e) {
            // Draws onto the picture box window through its handle, at its top-left corner.
            Graphics g = System.Drawing.Graphics.FromHwnd(PicDraw.Handle);
            if (paintImage != null) g.DrawImage(paintImage, new Point(0, 0));
            g.Dispose();
        }

        /// <summary>
        /// Shows the newest sample of each channel in hex, with voltage (ad - AD_Min) / AD_Max *
        /// 10; AD_Min reads 0.000 and AD_Min + AD_Max / 2 reads 5.000.
        /// </summary>
        private void drawTxt_New() {
            int i,LastPtr;
            ushort[] ad = new ushort[32];
            float[] vol = new float[32];
            string txt;

            LastPtr = Record_Ptr - 1;
            if (LastPtr < 0) LastPtr += RecordMax;

            for (i = 0; i < ADCard.NumChn; i++) {
                ad[i] = Record_Chn[i,LastPtr];
                vol[i] = (ad[i] - (float)AD_Min) / AD_Max * 10.0f;
            }

            txt = "最新采集瞬时值:" + Environment.NewLine;
            for (i = 0; i < ADCard.NumChn; i++) {
                txt += "Ch" + i.ToString().PadLeft(2) + " = " + Convert.ToString(ad[i], 16).PadLeft(4, '0')
                    + "  V:" + vol[i].ToString("0.000") + Environment.NewLine;
            }

            txtADResult.Text = txt;
            // The label changes only when the selected channel is among those acquired.
            if (CurChn < ADCard.NumChn) lblCurChnADVal.Text = "Chn" + CurChn.ToString() +
                "最新瞬时值 = " + vol[CurChn].ToString("0.000") + "V";
        }

        /// <summary>
        /// Averages the last CalNum samples of each channel using integer division, so a total of
        /// 12345 gives 123. The results are then formatted like the instantaneous readout.
        /// </summary>
        private void drawTxt_Mean() {
            int i, j, k;
            int CalNum = 100;
            int total;
            int[] ad = new int[32];
            string txt;

            int pStart;
            // The window wraps like the plot: Record_Ptr 30 starts the window at 31930.
            pStart = Record_Ptr - CalNum;
            if (pStart < 0) pStart += RecordMax;

            for (k = 0; k < ADCard.NumChn; k++) {
                total = 0;
                j = pStart;

                for (i = 0; i < CalNum; i++) {
                    total += Record_Chn[k, j];
                    j++;
                    if (j == RecordMax) j = 0;
                }

                ad[k] = total / CalNum;
            }

            txt = "最新采集平均值:" + Environment.NewLine;
            for (i = 0; i < ADCard.NumChn; i++) {
                txt += "Ch" + i.ToString().PadLeft(2) + " = " + Convert.ToString(ad[i], 16).PadLeft(4, '0')
                    + "  V:" + ((float)(ad[i] - AD_Min) / AD_Max * 10.0f).ToString("0.000") + Environment.NewLine;
            }

            txtADResult.Text = txt;
            if (CurChn < ADCard.NumChn) lblCurChnADVal.Text = "Chn" + CurChn.ToString() +
                "最新平均值 = " + ((float)(ad[CurChn] - AD_Min) / AD_Max * 10.0f).ToString("0.000") + "V";
        }

        /// <summary>
        /// Only stores the choice; the next timer tick plots and labels this channel.
        /// </summary>
        private void chnNum_ValueChanged(object sender, EventArgs e) {
            CurChn = Convert.ToInt32(chnNum.Value);
        }

        /// <summary>
        /// Writes the last SaveNum samples of the first four channels, oldest first, to Data.csv in
        /// the working directory, replacing any existing file. Each value is written as a raw
        /// decimal reading, space-padded to 7 characters.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e) {
            int pStart;
            int i, j;
            int SaveNum;
            FileStream outFStream = null;
            StreamWriter outFile = null;
            string txt;

            SaveNum = Convert.ToInt32(txtSaveNum.Text);
            // A count above RecordMax is cut to the buffer size, and the box shows the clamped
            // value.
            if (SaveNum > RecordMax) {
                SaveNum = RecordMax;
                txtSaveNum.Text = RecordMax.ToString();
            }

            pStart = Record_Ptr - SaveNum;
            if (pStart < 0) pStart += RecordMax;

            btnSave.Enabled = false;

            try {
                outFStream = new FileStream("Data.csv", FileMode.Create);
                outFile = new StreamWriter(outFStream);

                txt = "Time Saved : " + DateTime.Now.ToString() + Environment.NewLine +
                    "CH1".PadRight(7) + "CH2".PadRight(7) + "CH3".PadRight(7) + "CH4".PadRight(7);
                outFile.WriteLine(txt);

                for (i = 0; i < SaveNum; i++) {
                    for (j = 0; j < 4; j++) {
                        outFile.Write((Record_Chn[j, pStart]).ToString().PadRight(7));
                    }
                    outFile.Write(Environment.NewLine);

                    pStart++;
                    if (pStart == RecordMax) pStart = 0;
                }
            } finally {
                // Save is enabled again and the file closed even when a write fails.
                btnSave.Enabled = true;
                if (outFile != null) outFile.Close();
                if (outFStream != null) outFStream.Close();
            }

            lblBlock.Text = "保存完毕！文件名Data.csv";
        }
    }
}
