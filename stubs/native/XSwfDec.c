/* Stand-in for the product's SWF decoder and encoder XSwfDec.dll (built as libXSwfDec.so), a
 * renderer that is not rebuilt here. It reads the real SWF header (FWS, or CWS through zlib), runs
 * a player whose frame advances at the movie's frame rate, gives frames filled with the movie's
 * background colour, and "converts" by timing the movie and writing a plain text record of what it
 * was asked to the output file. No video is drawn or encoded. */
#include <X11/Xlib.h>
#include <pthread.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>
#include <zlib.h>

typedef struct
{
    uint32_t Version, FileLength, FrameXmin, FrameXmax, FrameYmin, FrameYmax;
    uint32_t FrameRate, FrameRateRemainder, FrameCount, BkColor, Encrypted;
} swfinfo;

typedef struct
{
    uint32_t cbSize;
    uint16_t file[260];
    swfinfo objInfo;
    int32_t flash_bk_color, crop_x, crop_y, crop_width, crop_height;
    void *hwndParent;
    int32_t is_unregistered, logo_deal;
    uint16_t logo_file[260];
    int32_t logo_x, logo_y, logo_width, logo_height;
    uint32_t logo_transparency_color;
    int32_t logo_alpha;
} FLASHPLAYERPARAMS;

typedef struct
{
    int32_t lReadyState, lFrameNum, lTotalFrames, bPlaying;
} FlashStatus;

/* Laid out as daltavik.Utility.XSwfConvert.SwfConvertOpts. */
typedef struct
{
    int32_t cbSize, device;
    uint16_t format[32];
    uint16_t outfile[260];
    int32_t video_disable;
    uint16_t vcodec[32];
    int32_t width, height, aspect_width, aspect_height, frame_den, frame_num, video_bitrate;
    int32_t audio_disable;
    uint16_t acodec[32];
    int32_t audio_bitrate, audio_channels, audio_sample_rate, audio_sample_bits;
} SwfConvertOpts;

#define WM_PLAY_FINISHED 0x0401

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int hasPlayer, playing, converting, fullView;
static FLASHPLAYERPARAMS params;
static SwfConvertOpts opts;
static void *convertHwnd;
static double startFrame, startTime, convertedTime, convertStart;
static uint32_t *bitmap;
static size_t bitmapSize;
static FILE *logFile;

static double now(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec + ts.tv_nsec / 1e9;
}

/* UTF-16 (as the managed side marshals ByValTStr and wide strings) to UTF-8, with Windows path
 * separators made '/' when path is set. */
static void utf8(const uint16_t *in, size_t max, char *out, size_t outSize, int path)
{
    size_t o = 0;
    for (size_t i = 0; i < max && in[i] && o + 4 < outSize; i++)
    {
        uint32_t c = in[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < max && in[i + 1] >= 0xDC00 && in[i + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (in[++i] - 0xDC00);
        if (path && c == '\\')
            c = '/';
        if (c < 0x80)
            out[o++] = (char)c;
        else if (c < 0x800)
            out[o++] = 0xC0 | (c >> 6), out[o++] = 0x80 | (c & 0x3F);
        else if (c < 0x10000)
            out[o++] = 0xE0 | (c >> 12), out[o++] = 0x80 | ((c >> 6) & 0x3F), out[o++] = 0x80 | (c & 0x3F);
        else
            out[o++] = 0xF0 | (c >> 18), out[o++] = 0x80 | ((c >> 12) & 0x3F), out[o++] = 0x80 | ((c >> 6) & 0x3F), out[o++] = 0x80 | (c & 0x3F);
    }
    out[o] = 0;
}

static void logLine(const char *format, ...);

/* Reads the file's header into info: 0 on success, -1 when it cannot be read or is no SWF. */
static int readSwf(const char *path, swfinfo *info)
{
    FILE *f = fopen(path, "rb");
    unsigned char head[8], *data = NULL;
    if (!f)
        return -1;
    if (fread(head, 1, 8, f) != 8 || (head[0] != 'F' && head[0] != 'C') || head[1] != 'W' || head[2] != 'S')
    {
        fclose(f);
        return -1;
    }
    uint32_t length = head[4] | head[5] << 8 | head[6] << 16 | (uint32_t)head[7] << 24;
    if (length < 21 || length > (1u << 30))
    {
        fclose(f);
        return -1;
    }
    uLongf size = length - 8;
    data = calloc(1, size);
    if (head[0] == 'F')
        size = fread(data, 1, size, f);
    else
    {
        fseek(f, 0, SEEK_END);
        long packedSize = ftell(f) - 8;
        unsigned char *packed = malloc(packedSize > 0 ? packedSize : 1);
        fseek(f, 8, SEEK_SET);
        packedSize = (long)fread(packed, 1, packedSize > 0 ? packedSize : 0, f);
        int z = uncompress(data, &size, packed, packedSize);
        free(packed);
        if (z != Z_OK && z != Z_BUF_ERROR)
            size = 0;
    }
    fclose(f);
    /* RECT: 5 bits of field size, then xmin, xmax, ymin, ymax in twips (1/20 pixel). */
    int nbits = size ? data[0] >> 3 : 0;
    size_t rectBytes = (5 + 4 * nbits + 7) / 8;
    if (size < rectBytes + 4)
    {
        free(data);
        return -1;
    }
    int32_t v[4];
    size_t bit = 5;
    for (int k = 0; k < 4; k++)
    {
        int32_t x = 0;
        for (int b = 0; b < nbits; b++, bit++)
            x = (x << 1) | ((data[bit / 8] >> (7 - bit % 8)) & 1);
        if (nbits && (x & (1 << (nbits - 1))))
            x -= 1 << nbits;
        v[k] = x;
    }
    memset(info, 0, sizeof *info);
    info->Version = head[3];
    info->FileLength = length;
    info->FrameXmin = v[0] / 20;
    info->FrameXmax = v[1] / 20;
    info->FrameYmin = v[2] / 20;
    info->FrameYmax = v[3] / 20;
    info->FrameRate = data[rectBytes + 1];
    info->FrameRateRemainder = (data[rectBytes] * 100 + 128) / 256;
    info->FrameCount = data[rectBytes + 2] | data[rectBytes + 3] << 8;
    info->BkColor = 0xFFFFFF;
    /* Tags: the SetBackgroundColor tag (9) gives the background. */
    for (size_t p = rectBytes + 4; p + 2 <= size;)
    {
        uint16_t code = data[p] | data[p + 1] << 8;
        uint32_t tagLength = code & 0x3F;
        p += 2;
        if (tagLength == 0x3F)
        {
            if (p + 4 > size)
                break;
            tagLength = data[p] | data[p + 1] << 8 | data[p + 2] << 16 | (uint32_t)data[p + 3] << 24;
            p += 4;
        }
        if ((code >> 6) == 0 || p + tagLength > size)
            break;
        if ((code >> 6) == 9 && tagLength >= 3)
        {
            info->BkColor = data[p] << 16 | data[p + 1] << 8 | data[p + 2];
            break;
        }
        p += tagLength;
    }
    free(data);
    return 0;
}

static double rate(void)
{
    double r = params.objInfo.FrameRate + params.objInfo.FrameRateRemainder / 100.0;
    return r > 0 ? r : 12;
}

/* The frame the player shows now: it advances at the frame rate while playing and stops on the
 * last frame. */
static int currentFrame(void)
{
    if (!hasPlayer)
        return 0;
    double frame = startFrame + (playing ? (now() - startTime) * rate() : 0);
    double last = params.objInfo.FrameCount ? params.objInfo.FrameCount - 1 : 0;
    return (int)(frame < last ? frame : last);
}

static void setPlaying(int play)
{
    startFrame = currentFrame();
    startTime = now();
    if (converting && playing && !play)
        convertedTime += now() - convertStart;
    if (converting && play && !playing)
        convertStart = now();
    playing = play;
}

static void logLine(const char *format, ...)
{
    if (!logFile)
        return;
    va_list args;
    va_start(args, format);
    vfprintf(logFile, format, args);
    va_end(args);
    fputc('\n', logFile);
    fflush(logFile);
}

void CreateLogFile(void)
{
    if (!logFile)
    {
        const char *path = getenv("SWF_DECODER_LOG");
        logFile = fopen(path ? path : "/tmp/swfconverter-decoder.log", "a");
    }
}

int GetLogFileHandle(void)
{
    return logFile ? fileno(logFile) : 0;
}

void SetLogHandle(int handle)
{
}

int get_swf_info(const uint16_t *file, swfinfo *info)
{
    char path[1100];
    if (!file || !info)
        return -1;
    utf8(file, 260 * 2, path, sizeof path, 1);
    return readSwf(path, info);
}

/* Posts "play finished" to the converting window once the movie has played through. */
static void *watchConversion(void *unused)
{
    for (;;)
    {
        usleep(50000);
        pthread_mutex_lock(&lock);
        int done = converting && hasPlayer && playing && params.objInfo.FrameCount
            && startFrame + (now() - startTime) * rate() >= params.objInfo.FrameCount;
        int stop = !converting || !hasPlayer;
        void *hwnd = convertHwnd;
        pthread_mutex_unlock(&lock);
        if (stop)
            return NULL;
        if (done)
        {
            Display *d = XOpenDisplay(NULL);
            if (d)
            {
                XEvent ev;
                memset(&ev, 0, sizeof ev);
                ev.xclient.type = ClientMessage;
                ev.xclient.window = (Window)(uintptr_t)hwnd;
                ev.xclient.message_type = XInternAtom(d, "_SWF_PostMessageAtom", False);
                ev.xclient.format = 32;
                ev.xclient.data.l[0] = (long)(uintptr_t)hwnd;
                ev.xclient.data.l[1] = WM_PLAY_FINISHED;
                ev.xclient.data.l[3] = 1; /* lParam: tells it from Mono's own 0x0401, WM_MOUSE_ENTER */
                XSendEvent(d, (Window)(uintptr_t)hwnd, False, NoEventMask, &ev);
                XCloseDisplay(d);
            }
            logLine("play finished");
            return NULL;
        }
    }
}

/* Writes opts.outfile: a plain text record of the conversion that was asked for. */
static void writeRecord(void)
{
    char out[1100], file[1100], logo[1100], text[4][70];
    utf8(opts.outfile, 260, out, sizeof out, 1);
    utf8(params.file, 260, file, sizeof file, 1);
    utf8(params.logo_file, 260, logo, sizeof logo, 1);
    utf8(opts.format, 32, text[0], sizeof text[0], 0);
    utf8(opts.vcodec, 32, text[1], sizeof text[1], 0);
    utf8(opts.acodec, 32, text[2], sizeof text[2], 0);
    FILE *f = fopen(out, "w");
    logLine("release: writing %s", out);
    if (!f)
        return;
    fprintf(f, "source=%s\nformat=%s\nsize=%dx%d\naspect=%d:%d\nframerate=%d/%d\n", file, text[0], opts.width,
            opts.height, opts.aspect_width, opts.aspect_height, opts.frame_den, opts.frame_num);
    fprintf(f, "video_disable=%d\nvcodec=%s\nvideo_bitrate=%d\n", opts.video_disable, text[1], opts.video_bitrate);
    fprintf(f, "audio_disable=%d\nacodec=%s\naudio_bitrate=%d\naudio_channels=%d\naudio_sample_rate=%d\naudio_sample_bits=%d\n",
            opts.audio_disable, text[2], opts.audio_bitrate, opts.audio_channels, opts.audio_sample_rate, opts.audio_sample_bits);
    fprintf(f, "frames=%d of %u\nduration_ms=%d\ncrop=%d,%d,%dx%d\nlogo=%d %s at %d,%d,%dx%d alpha %d\nis_unregistered=%d\n",
            currentFrame() + 1, params.objInfo.FrameCount, (int)(convertedTime * 1000), params.crop_x, params.crop_y,
            params.crop_width, params.crop_height, params.logo_deal, logo, params.logo_x, params.logo_y, params.logo_width,
            params.logo_height, params.logo_alpha, params.is_unregistered);
    fclose(f);
}

void flashplayer_release(void)
{
    pthread_mutex_lock(&lock);
    if (hasPlayer && converting)
    {
        setPlaying(0);
        writeRecord();
    }
    hasPlayer = playing = converting = 0;
    pthread_mutex_unlock(&lock);
}

int flashplayer_new(const FLASHPLAYERPARAMS *p)
{
    char path[1100];
    swfinfo info;
    flashplayer_release();
    if (!p)
        return -1;
    utf8(p->file, 260, path, sizeof path, 1);
    if (readSwf(path, &info) != 0)
        return -1;
    pthread_mutex_lock(&lock);
    params = *p;
    params.objInfo = info;
    hasPlayer = 1;
    startFrame = 0;
    startTime = now();
    playing = 1;
    pthread_mutex_unlock(&lock);
    logLine("flashplayer_new %s %ux%u %u frames crop %d,%d,%dx%d logo %d unregistered %d", path, info.FrameXmax,
            info.FrameYmax, info.FrameCount, p->crop_x, p->crop_y, p->crop_width, p->crop_height, p->logo_deal,
            p->is_unregistered);
    return 0;
}

void flashplayer_pause(void)
{
    pthread_mutex_lock(&lock);
    if (hasPlayer)
        setPlaying(0);
    pthread_mutex_unlock(&lock);
}

void flashplayer_resume(void)
{
    pthread_mutex_lock(&lock);
    if (hasPlayer)
        setPlaying(1);
    pthread_mutex_unlock(&lock);
}

void flashplayer_resize(void)
{
}

void flashplayer_set_fullview(int isFull)
{
    fullView = isFull;
}

/* Frames count from 0. */
int flashplayer_goto_frame(int frame)
{
    pthread_mutex_lock(&lock);
    int ok = hasPlayer && frame >= 0 && (uint32_t)frame < params.objInfo.FrameCount;
    if (ok)
    {
        startFrame = frame;
        startTime = now();
    }
    pthread_mutex_unlock(&lock);
    return ok ? 0 : -1;
}

int flashplayer_get_status(FlashStatus **status)
{
    if (!status || !*status)
        return -1;
    pthread_mutex_lock(&lock);
    (*status)->lReadyState = hasPlayer ? 4 : 0;
    (*status)->lFrameNum = currentFrame();
    (*status)->lTotalFrames = hasPlayer ? (int32_t)params.objInfo.FrameCount : 0;
    (*status)->bPlaying = playing;
    pthread_mutex_unlock(&lock);
    return 0;
}

/* The current frame: the movie's full frame in its background colour, 32 bits a pixel. The buffer
 * stays valid until a frame of another size is asked for. */
void flashplayer_get_current_bitmap(void **buffer, int *width, int *height, int *stride, int *format)
{
    pthread_mutex_lock(&lock);
    int w = hasPlayer && params.objInfo.FrameXmax ? (int)params.objInfo.FrameXmax : 1;
    int h = hasPlayer && params.objInfo.FrameYmax ? (int)params.objInfo.FrameYmax : 1;
    if ((size_t)w * h > bitmapSize)
    {
        bitmap = malloc((size_t)w * h * 4); /* an earlier frame may still be shown: not freed */
        bitmapSize = (size_t)w * h;
    }
    for (int i = 0; i < w * h; i++)
        bitmap[i] = 0xFF000000 | (hasPlayer ? params.objInfo.BkColor : 0xFFFFFF);
    *buffer = bitmap;
    *width = w;
    *height = h;
    *stride = w * 4;
    *format = 0x00022009; /* Format32bppRgb */
    pthread_mutex_unlock(&lock);
}

/* Takes the parameters and the options of a conversion of the file; it starts paused, and runs
 * after flashplayer_start_convert while the player plays. */
int SwfConvert(const FLASHPLAYERPARAMS *p, const SwfConvertOpts *o, void *hwnd)
{
    char out[1100];
    if (!p || !o)
        return -1;
    if (flashplayer_new(p) != 0)
        return -1;
    pthread_mutex_lock(&lock);
    opts = *o;
    convertHwnd = hwnd;
    convertedTime = 0;
    setPlaying(0);
    pthread_mutex_unlock(&lock);
    utf8(o->outfile, 260, out, sizeof out, 1);
    logLine("SwfConvert to %s: %dx%d, %d/%d fps, video %d, audio %d", out, o->width, o->height, o->frame_den,
            o->frame_num, !o->video_disable, !o->audio_disable);
    return 0;
}

void flashplayer_start_convert(void)
{
    pthread_t thread;
    pthread_mutex_lock(&lock);
    int start = hasPlayer && !converting;
    if (start)
    {
        converting = 1;
        startFrame = 0;
        startTime = convertStart = now();
    }
    pthread_mutex_unlock(&lock);
    if (start && pthread_create(&thread, NULL, watchConversion, NULL) == 0)
        pthread_detach(thread);
}

/* Milliseconds of the conversion so far. */
int flashplayer_get_convert_time(void)
{
    pthread_mutex_lock(&lock);
    double t = converting ? convertedTime + (playing ? now() - convertStart : 0) : 0;
    pthread_mutex_unlock(&lock);
    return (int)(t * 1000);
}
