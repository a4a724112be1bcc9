/*
 * Declares the card library's native entry points, its success and error codes, and the
 * acquisition settings and one-block buffer as static fields shared by the whole program; the
 * settings reach the library only as arguments, as in DllStartIntr.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace WelvoLin {
    //采集卡驱动库的声明
    public static class ADCard {
        private const string DllName = "ADCard.dll";

        //返回值
        public const int ADCard_Sucess = 1;
        public const int ADCard_Error = 0;

        //采集参数
        public static int NumSamp;      //每个数据块的采样点数
        public static int FrqSamp;      //采样频率
        public static int NumChn;       //采样通道数
        public static int NumBuf;       //驱动缓冲区数据块数
        public static int begchn;       //起始通道
        public static int FrqFilter;
        public static int AmpGain;
        public static ushort[] ADBuf;   //一个数据块

        /// <summary>
        /// The library writes the device name into the StringBuilder, so it needs its capacity set
        /// before the call.
        /// </summary>
        [DllImport(DllName)]
        public static extern int DllConfigInfo(StringBuilder DeviceName, out int MaxChn, out int LowFreq,
            out int HighFreq, out int MinSampNum, out float VZero, out float VMax, out int MaxBinChn);

        [DllImport(DllName)]
        public static extern int DllInitial(int a, int b, int c, int d);

        [DllImport(DllName)]
        public static extern int DllStartIntr(int NumBuf, int NumSamp, int begchn, int NumChn,
            int FrqSamp, int FrqFilter, int AmpGain);

        [DllImport(DllName)]
        public static extern int DllStopIntr();

        [DllImport(DllName)]
        public static extern int DllQueryBuf();

        /// <summary>
        /// A ushort array is blittable, so it is pinned and the library can write samples straight
        /// into it.
        /// </summary>
        [DllImport(DllName)]
        public static extern int DllADResult(ushort[] ADBuf);

        [DllImport(DllName)]
        public static extern int DllGetLastADError();
    }
}
