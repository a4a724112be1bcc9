/* Stand-in for the AD card's driver library (ADCard.dll), built as libADCard.so for Mono.
 * There is no card here: this simulates one on a clock. Each sample is a sine around VZero
 * whose frequency grows with the channel, computed from the sample's time. */
#include <math.h>
#include <string.h>
#include <time.h>

#define SUCESS 1
#define ERROR 0

#define MAX_CHN 17
#define LOW_FREQ 10000
#define HIGH_FREQ 100000
#define MIN_SAMP 100
#define V_ZERO 32768.0f
#define V_MAX 65535.0f

/* error codes kept for DllGetLastADError */
#define ERR_NOT_INITIAL 1
#define ERR_CHANNEL 2
#define ERR_FREQ 3
#define ERR_SAMP_NUM 4
#define ERR_BUF_NUM 5

static int initialized, running, last_error;
static int num_buf, num_samp, beg_chn, num_chn, frq_samp;
static double start_time;
static long blocks_read;

static double now(void) {
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec + ts.tv_nsec / 1e9;
}

/* blocks finished and not yet read; past num_buf the oldest are dropped */
static long unread_blocks(void) {
    long finished;

    if (!running) return 0;
    finished = (long)((now() - start_time) * frq_samp / num_samp);
    if (finished - blocks_read > num_buf) blocks_read = finished - num_buf;
    return finished - blocks_read;
}

int DllConfigInfo(char *DeviceName, int *MaxChn, int *LowFreq, int *HighFreq, int *MinSampNum,
                  float *VZero, float *VMax, int *MaxBinChn) {
    strcpy(DeviceName, "ADCard Stand-in");
    *MaxChn = MAX_CHN;
    *LowFreq = LOW_FREQ;
    *HighFreq = HIGH_FREQ;
    *MinSampNum = MIN_SAMP;
    *VZero = V_ZERO;
    *VMax = V_MAX;
    *MaxBinChn = 16;
    return SUCESS;
}

int DllInitial(int a, int b, int c, int d) {
    initialized = 1;
    return SUCESS;
}

int DllStartIntr(int NumBuf, int NumSamp, int begchn, int NumChn, int FrqSamp, int FrqFilter,
                 int AmpGain) {
    if (!initialized) last_error = ERR_NOT_INITIAL;
    else if (begchn < 0 || NumChn < 1 || begchn + NumChn > MAX_CHN) last_error = ERR_CHANNEL;
    else if (FrqSamp < LOW_FREQ || FrqSamp > HIGH_FREQ) last_error = ERR_FREQ;
    else if (NumSamp < MIN_SAMP) last_error = ERR_SAMP_NUM;
    else if (NumBuf < 1) last_error = ERR_BUF_NUM;
    else {
        num_buf = NumBuf;
        num_samp = NumSamp;
        beg_chn = begchn;
        num_chn = NumChn;
        frq_samp = FrqSamp;
        blocks_read = 0;
        start_time = now();
        running = 1;
        return SUCESS;
    }
    return ERROR;
}

int DllStopIntr(void) {
    running = 0;
    return SUCESS;
}

int DllQueryBuf(void) {
    return (int)unread_blocks();
}

/* one leading element (the block's number), then channel m of sample k at 1 + k * NumChn + m */
int DllADResult(unsigned short *ADBuf) {
    int k, m, chn;
    double t;

    if (unread_blocks() == 0) return ERROR;
    ADBuf[0] = (unsigned short)blocks_read;
    for (k = 0; k < num_samp; k++) {
        t = (double)(blocks_read * num_samp + k) / frq_samp;
        for (m = 0; m < num_chn; m++) {
            chn = beg_chn + m;
            ADBuf[1 + k * num_chn + m] = (unsigned short)lround(
                V_ZERO + 16000.0 * sin(2 * M_PI * 100.0 * (chn + 1) * t + chn + 1));
        }
    }
    blocks_read++;
    return SUCESS;
}

int DllGetLastADError(void) {
    return last_error;
}
