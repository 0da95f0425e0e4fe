/*
 * CAN_FD.c - stand-in for the module's driver DLL (CAN_FD.dll) and for the
 * two-port USB CAN FD module itself. There is no real hardware: everything
 * happens in memory inside this library.
 *
 * Build: gcc -shared -fPIC -O2 -o libCAN_FD.so CAN_FD.c -lpthread
 * (Mono loads libCAN_FD.so for [DllImport("CAN_FD.dll")] beside the .exe.)
 *
 * How it behaves:
 * - CANFD_STUB_DEVICES (read on every CANFD_ScanDevice) says how many modules
 *   are present (default 1, at most MAX_MODULES). All have product id
 *   STUB_PID; module i has serial number i+1 until CANFD_SetSN changes it.
 *   A handle is the module index + 1. Settings live in the module and are
 *   kept across close/open; opening restarts the clock and empties queues.
 * - The two ports of a module share one bus: a frame sent from one port goes
 *   into the receive queue of the other port if that port is enabled and its
 *   filters accept it. Modules are separate buses.
 * - Timestamps are module time (CLOCK_MONOTONIC since the open).
 * - A hardware repeat runs without a thread: at the start of every call on an
 *   open module, every copy due by now is delivered, stamped with its due time.
 * - Port status word: bit0 enabled, bit1 FD mode, bit2 non-ISO, bit3 hardware
 *   repeat running. Buffer status: bit0 receive queue not empty, bit1 receive
 *   overflow happened, bit2 transmit pending (repeat running). Error counter:
 *   frames sent from the port while the other port was disabled (nobody took
 *   them), capped at 255; cleared by open, re-initialise and reset. Frames
 *   per second counts frames stored in the receive queue per second of module
 *   time.
 * - One global mutex serialises every exported function.
 */
#define _POSIX_C_SOURCE 200809L

#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

/* Return codes */
#define NO_ERROR        0
#define ERR_PID         1   /* unknown product id */
#define ERR_BID         2   /* unknown serial (board) id */
#define ERR_OPENED      3   /* module already open */
#define ERR_NOT_OPENED  4   /* handle not open */
#define ERR_PORT        5   /* port other than 1 or 2 */
#define ERR_PARM        6   /* bad value */
#define ERR_ACCESS      7   /* not possible in the current state */

#define STUB_PID          0x7565
#define STUB_DLL_VERSION  100       /* v1.00 */
#define STUB_FW_VERSION   102       /* v1.02 */
#define MAX_MODULES       8
#define RX_QUEUE_LEN      8192      /* frames per port */
#define STD_LIST_MAX      128
#define EXT_LIST_MAX      64
#define STD_ID_MAX        0x7FFu
#define EXT_ID_MAX        0x1FFFFFFFu
#define SAMPLE_POINT_MAX  10000     /* 100.00 % */
#define ERR_CNT_MAX       255
#define RX_TYPE_RECEIVED  2

/* What became of a frame put on the bus */
enum { TX_QUEUED, TX_FILTERED, TX_OVERFLOW, TX_NO_RECEIVER };

typedef struct {
    uint8_t  mode;                  /* 0 = 11-bit id, nonzero = 29-bit id */
    uint32_t id;
    uint8_t  rtr, fdf, dlc;         /* dlc is the DLC code 0..15 */
    uint8_t  data[64];
    uint64_t t_us;                  /* module time of reception */
} frame_t;

typedef struct module module_t;

typedef struct {
    module_t *mod;
    /* settings */
    uint16_t enable, bus_mode, iso_mode;
    uint32_t arb_br, data_br;
    uint16_t arb_sp, data_sp;
    uint8_t  reject_rfs, reject_rfe;
    uint16_t std_size, ext_size;
    uint16_t std_start[STD_LIST_MAX], std_end[STD_LIST_MAX];
    uint32_t ext_start[EXT_LIST_MAX], ext_end[EXT_LIST_MAX];
    /* receive queue (ring) and counters */
    frame_t  rx[RX_QUEUE_LEN];
    uint32_t rx_head, rx_count;
    int      rx_overflow;
    uint64_t fps_sec;               /* second counted in fps_cur */
    uint32_t fps_cur, fps_prev;     /* frames in that second / the one before */
    uint32_t err_cnt;
    /* hardware repeat */
    frame_t  hw_frame;
    int      hw_stored, hw_running;
    uint32_t hw_period;             /* units of 0.1 ms */
    uint32_t hw_count, hw_sent;
    uint64_t hw_start;              /* module time of the first copy */
} port_t;

struct module {
    int      open;
    uint32_t sn;
    uint64_t t0;                    /* CLOCK_MONOTONIC at open, microseconds */
    uint8_t  led_mode, led_state;
    port_t   port[2];
};

static const uint8_t dlc_bytes[16] = { 0, 1, 2, 3, 4, 5, 6, 7, 8, 12, 16, 20, 24, 32, 48, 64 };

static pthread_mutex_t g_lock = PTHREAD_MUTEX_INITIALIZER;
static module_t g_mod[MAX_MODULES];
static int g_present = -1;          /* modules found by the last scan; -1: not set up yet */

/* ---- helpers, all called with g_lock held ---- */

static uint64_t mono_us(void)
{
    struct timespec ts;

    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (uint64_t)ts.tv_sec * 1000000u + (uint64_t)ts.tv_nsec / 1000u;
}

static uint64_t mod_now(const module_t *m)
{
    return mono_us() - m->t0;
}

/* Empty the queues, stop the repeat, clear the counters; settings stay. */
static void port_flush(port_t *p)
{
    p->rx_head = p->rx_count = 0;
    p->rx_overflow = 0;
    p->fps_sec = 0;
    p->fps_cur = p->fps_prev = 0;
    p->err_cnt = 0;
    p->hw_running = 0;
}

static void module_defaults(module_t *m)
{
    int i;

    for (i = 0; i < 2; i++) {
        port_t *p = &m->port[i];

        memset(p, 0, sizeof(*p));
        p->mod = m;
        p->enable = 1;
        p->bus_mode = 1;
        p->iso_mode = 0;
        p->arb_br = 500000;
        p->data_br = 2000000;
        p->arb_sp = p->data_sp = 7500;
    }
    m->led_mode = m->led_state = 0;
}

static void setup(void)
{
    int i;

    for (i = 0; i < MAX_MODULES; i++) {
        g_mod[i].sn = (uint32_t)i + 1;
        module_defaults(&g_mod[i]);
    }
}

static int scan(void)
{
    const char *s = getenv("CANFD_STUB_DEVICES");
    char *end;
    long n = 1;

    if (s != NULL) {
        n = strtol(s, &end, 10);
        if (end == s || *end != '\0')
            n = 1;
    }
    g_present = n < 0 ? 0 : n > MAX_MODULES ? MAX_MODULES : (int)n;
    return g_present;
}

static int accepts(const port_t *r, const frame_t *f)
{
    int i;

    if (f->mode == 0) {
        if (f->rtr && r->reject_rfs)
            return 0;
        for (i = 0; i < r->std_size; i++)
            if (r->std_start[i] <= f->id && f->id <= r->std_end[i])
                return 1;
        return r->std_size == 0;
    }
    if (f->rtr && r->reject_rfe)
        return 0;
    for (i = 0; i < r->ext_size; i++)
        if (r->ext_start[i] <= f->id && f->id <= r->ext_end[i])
            return 1;
    return r->ext_size == 0;
}

/* Put frame f from port `from` on the bus at module time t_us. */
static int transmit(port_t *from, const frame_t *f, uint64_t t_us)
{
    port_t *r = from == &from->mod->port[0] ? &from->mod->port[1] : &from->mod->port[0];
    uint64_t sec = t_us / 1000000u;
    frame_t *slot;

    if (!r->enable) {
        if (from->err_cnt < ERR_CNT_MAX)
            from->err_cnt++;
        return TX_NO_RECEIVER;
    }
    if (!accepts(r, f))
        return TX_FILTERED;
    if (r->rx_count == RX_QUEUE_LEN) {
        r->rx_overflow = 1;
        return TX_OVERFLOW;
    }
    slot = &r->rx[(r->rx_head + r->rx_count) % RX_QUEUE_LEN];
    *slot = *f;
    slot->t_us = t_us;
    r->rx_count++;
    if (sec > r->fps_sec) {         /* a new second: keep the last whole one */
        r->fps_prev = sec == r->fps_sec + 1 ? r->fps_cur : 0;
        r->fps_cur = 0;
        r->fps_sec = sec;
    }
    r->fps_cur++;
    return TX_QUEUED;
}

/* Deliver every hardware-repeat copy that is due by now. */
static void advance(module_t *m)
{
    uint64_t now = mod_now(m);
    int i;

    for (i = 0; i < 2; i++) {
        port_t *p = &m->port[i];
        uint64_t period_us = (uint64_t)p->hw_period * 100u;
        uint64_t due_n;

        if (!p->hw_running)
            continue;
        due_n = period_us == 0 ? p->hw_count : (now - p->hw_start) / period_us + 1;
        if (due_n > p->hw_count)
            due_n = p->hw_count;
        while (p->hw_sent < due_n) {
            int r = transmit(p, &p->hw_frame, p->hw_start + p->hw_sent * period_us);

            p->hw_sent++;
            if (r != TX_QUEUED) {
                /* Nothing changes before the next call, so the other copies
                 * due now share this one's fate: settle them at once. */
                uint64_t n = p->err_cnt + (due_n - p->hw_sent);

                if (r == TX_NO_RECEIVER)
                    p->err_cnt = n > ERR_CNT_MAX ? ERR_CNT_MAX : (uint32_t)n;
                p->hw_sent = (uint32_t)due_n;
            }
        }
        if (p->hw_sent >= p->hw_count)
            p->hw_running = 0;
    }
}

/* Take the lock; first time in, set the modules up. Pair with leave(). */
static void lock(void)
{
    pthread_mutex_lock(&g_lock);
    if (g_present < 0) {
        setup();
        scan();
    }
}

/* Lock, check the handle, bring the module up to date. Pair with leave(). */
static int32_t enter(uint16_t dev, module_t **mp)
{
    lock();
    if (dev < 1 || dev > MAX_MODULES || !g_mod[dev - 1].open)
        return ERR_NOT_OPENED;
    *mp = &g_mod[dev - 1];
    advance(*mp);
    return NO_ERROR;
}

static int32_t enter_port(uint16_t dev, uint8_t port, port_t **pp)
{
    module_t *m;
    int32_t rc = enter(dev, &m);

    if (rc == NO_ERROR && port != 1 && port != 2)
        rc = ERR_PORT;
    if (rc == NO_ERROR)
        *pp = &m->port[port - 1];
    return rc;
}

static int32_t leave(int32_t rc)
{
    pthread_mutex_unlock(&g_lock);
    return rc;
}

/* Can port p send a frame of this format now? */
static int32_t check_sender(const port_t *p, uint8_t fdf)
{
    if (fdf && p->bus_mode == 0)
        return ERR_PARM;
    return p->enable ? NO_ERROR : ERR_ACCESS;
}

/* Check a frame port p is asked to send and build it in *f. */
static int32_t make_frame(const port_t *p, frame_t *f, uint8_t mode, uint32_t id, uint8_t rtr,
                          uint8_t fdf, uint8_t dlc, const uint8_t *data)
{
    int32_t rc = check_sender(p, fdf);

    if (id > (mode == 0 ? STD_ID_MAX : EXT_ID_MAX) || rtr > 1 || fdf > 1 || dlc > 15 ||
        (fdf == 0 && dlc > 8))
        return ERR_PARM;
    if (rc != NO_ERROR)
        return rc;
    memset(f, 0, sizeof(*f));
    f->mode = mode;
    f->id = id;
    f->rtr = rtr;
    f->fdf = fdf;
    f->dlc = dlc;
    if (data != NULL)
        memcpy(f->data, data, dlc_bytes[dlc]);
    return NO_ERROR;
}

/* ---- module functions ---- */

uint32_t CANFD_GetDllVersion(void)
{
    pthread_mutex_lock(&g_lock);
    pthread_mutex_unlock(&g_lock);
    return STUB_DLL_VERSION;
}

int32_t CANFD_ScanDevice(void)
{
    lock();
    return leave(scan());
}

uint8_t CANFD_ListDevice(uint16_t *pid, uint32_t *bid)
{
    int i;

    lock();
    for (i = 0; i < g_present; i++) {
        pid[i] = STUB_PID;
        bid[i] = g_mod[i].sn;
    }
    return (uint8_t)leave(g_present);
}

int32_t CANFD_OpenDevice(uint16_t *dev, uint16_t pid, uint32_t bid)
{
    int32_t rc = ERR_BID;
    int i;

    lock();
    if (pid != STUB_PID)
        return leave(ERR_PID);
    for (i = 0; i < g_present; i++) {
        module_t *m = &g_mod[i];

        if (m->sn != bid)
            continue;
        if (m->open) {
            rc = ERR_OPENED;
            continue;
        }
        m->open = 1;
        m->t0 = mono_us();
        port_flush(&m->port[0]);
        port_flush(&m->port[1]);
        *dev = (uint16_t)(i + 1);
        return leave(NO_ERROR);
    }
    return leave(rc);
}

int32_t CANFD_CloseDevice(uint16_t dev)
{
    module_t *m;
    int32_t rc = enter(dev, &m);

    if (rc == NO_ERROR)
        m->open = 0;
    return leave(rc);
}

int32_t CANFD_GetFwVer(uint16_t dev, uint16_t *ver)
{
    module_t *m;
    int32_t rc = enter(dev, &m);

    if (rc == NO_ERROR)
        *ver = STUB_FW_VERSION;
    return leave(rc);
}

int32_t CANFD_GetINITPinStatus(uint16_t dev, uint8_t *status)
{
    module_t *m;
    int32_t rc = enter(dev, &m);

    if (rc == NO_ERROR)
        *status = 0;                /* no INIT switch: always low */
    return leave(rc);
}

int32_t CANFD_SetSN(uint16_t dev, uint32_t sn)
{
    module_t *m;
    int32_t rc = enter(dev, &m);

    if (rc == NO_ERROR)
        m->sn = sn;
    return leave(rc);
}

/* Store a 0/1 LED setting: which = 0 for the mode, 1 for the state. */
static int32_t set_led(uint16_t dev, int which, uint8_t value)
{
    module_t *m;
    int32_t rc = enter(dev, &m);

    if (rc == NO_ERROR && value > 1)
        rc = ERR_PARM;
    if (rc == NO_ERROR)
        *(which ? &m->led_state : &m->led_mode) = value;
    return leave(rc);
}

int32_t CANFD_SetLEDMode(uint16_t dev, uint8_t mode)
{
    return set_led(dev, 0, mode);
}

int32_t CANFD_SetLEDState(uint16_t dev, uint8_t state)
{
    return set_led(dev, 1, state);
}

int32_t CANFD_ResetModule(uint16_t dev)
{
    module_t *m;
    int32_t rc = enter(dev, &m);

    if (rc == NO_ERROR)
        module_defaults(m);         /* stays open; the clock runs on */
    return leave(rc);
}

int32_t CANFD_ResetModuleWDT(uint16_t dev)
{
    return CANFD_ResetModule(dev);
}

/* ---- port settings ---- */

int32_t CANFD_GetCANOPMode(uint16_t dev, uint8_t port, uint16_t *enable, uint16_t *bus_mode,
                           uint16_t *iso_mode)
{
    port_t *p;
    int32_t rc = enter_port(dev, port, &p);

    if (rc == NO_ERROR) {
        *enable = p->enable;
        *bus_mode = p->bus_mode;
        *iso_mode = p->iso_mode;
    }
    return leave(rc);
}

int32_t CANFD_SetCANOPMode(uint16_t dev, uint8_t port, uint16_t enable, uint16_t bus_mode,
                           uint16_t iso_mode)
{
    port_t *p;
    int32_t rc = enter_port(dev, port, &p);

    if (rc == NO_ERROR && (enable > 1 || bus_mode > 1 || iso_mode > 1))
        rc = ERR_PARM;
    if (rc == NO_ERROR) {
        p->enable = enable;
        p->bus_mode = bus_mode;
        p->iso_mode = iso_mode;
        if (p->hw_running && check_sender(p, p->hw_frame.fdf) != NO_ERROR)
            p->hw_running = 0;      /* the port can no longer send it */
    }
    return leave(rc);
}

int32_t CANFD_GetCANADBaudRate(uint16_t dev, uint8_t port, uint32_t *arb_br, uint32_t *data_br,
                               uint16_t *arb_sp, uint16_t *data_sp)
{
    port_t *p;
    int32_t rc = enter_port(dev, port, &p);

    if (rc == NO_ERROR) {
        *arb_br = p->arb_br;
        *data_br = p->data_br;
        *arb_sp = p->arb_sp;
        *data_sp = p->data_sp;
    }
    return leave(rc);
}

int32_t CANFD_SetCANADBaudRate(uint16_t dev, uint8_t port, uint32_t arb_br, uint32_t data_br,
                               uint16_t arb_sp, uint16_t data_sp)
{
    port_t *p;
    int32_t rc = enter_port(dev, port, &p);

    if (rc == NO_ERROR && (arb_br == 0 || data_br == 0 ||
                           arb_sp > SAMPLE_POINT_MAX || data_sp > SAMPLE_POINT_MAX))
        rc = ERR_PARM;
    if (rc == NO_ERROR) {
        p->arb_br = arb_br;
        p->data_br = data_br;
        p->arb_sp = arb_sp;
        p->data_sp = data_sp;
    }
    return leave(rc);
}

int32_t CANFD_GetCANGlobalFilter(uint16_t dev, uint8_t port, uint8_t *reject_rfs,
                                 uint8_t *reject_rfe, uint16_t *std_size, uint16_t *ext_size)
{
    port_t *p;
    int32_t rc = enter_port(dev, port, &p);

    if (rc == NO_ERROR) {
        *reject_rfs = p->reject_rfs;
        *reject_rfe = p->reject_rfe;
        *std_size = p->std_size;
        *ext_size = p->ext_size;
    }
    return leave(rc);
}

int32_t CANFD_SetCANGlobalFilter(uint16_t dev, uint8_t port, uint8_t reject_rfs, uint8_t reject_rfe)
{
    port_t *p;
    int32_t rc = enter_port(dev, port, &p);

    if (rc == NO_ERROR && (reject_rfs > 1 || reject_rfe > 1))
        rc = ERR_PARM;
    if (rc == NO_ERROR) {
        p->reject_rfs = reject_rfs;
        p->reject_rfe = reject_rfe;
    }
    return leave(rc);
}

int32_t CANFD_GetCANSTDIDFilter(uint16_t dev, uint8_t port, uint16_t *start, uint16_t *end)
{
    port_t *p;
    int32_t rc = enter_port(dev, port, &p);
    int i;

    for (i = 0; rc == NO_ERROR && i < p->std_size; i++) {
        start[i] = p->std_start[i];
        end[i] = p->std_end[i];
    }
    return leave(rc);
}

int32_t CANFD_SetCANSTDIDFilter(uint16_t dev, uint8_t port, uint16_t size,
                                const uint16_t *start, const uint16_t *end)
{
    port_t *p;
    int32_t rc = enter_port(dev, port, &p);
    int i;

    if (rc == NO_ERROR && size > STD_LIST_MAX)
        rc = ERR_PARM;
    for (i = 0; rc == NO_ERROR && i < size; i++)
        if (start[i] > STD_ID_MAX || end[i] > STD_ID_MAX)
            rc = ERR_PARM;
    for (i = 0; rc == NO_ERROR && i < size; i++) {
        p->std_start[i] = start[i];
        p->std_end[i] = end[i];
    }
    if (rc == NO_ERROR)
        p->std_size = size;
    return leave(rc);
}

int32_t CANFD_GetCANEXTIDFilter(uint16_t dev, uint8_t port, uint32_t *start, uint32_t *end)
{
    port_t *p;
    int32_t rc = enter_port(dev, port, &p);
    int i;

    for (i = 0; rc == NO_ERROR && i < p->ext_size; i++) {
        start[i] = p->ext_start[i];
        end[i] = p->ext_end[i];
    }
    return leave(rc);
}

int32_t CANFD_SetCANEXTIDFilter(uint16_t dev, uint8_t port, uint16_t size,
                                const uint32_t *start, const uint32_t *end)
{
    port_t *p;
    int32_t rc = enter_port(dev, port, &p);
    int i;

    if (rc == NO_ERROR && size > EXT_LIST_MAX)
        rc = ERR_PARM;
    for (i = 0; rc == NO_ERROR && i < size; i++)
        if (start[i] > EXT_ID_MAX || end[i] > EXT_ID_MAX)
            rc = ERR_PARM;
    for (i = 0; rc == NO_ERROR && i < size; i++) {
        p->ext_start[i] = start[i];
        p->ext_end[i] = end[i];
    }
    if (rc == NO_ERROR)
        p->ext_size = size;
    return leave(rc);
}

/* ---- port status and buffers ---- */

int32_t CANFD_GetCANStatus(uint16_t dev, uint8_t port, uint32_t *status, uint32_t *err_cnt,
                           uint32_t *buf_status)
{
    port_t *p;
    int32_t rc = enter_port(dev, port, &p);

    if (rc == NO_ERROR) {
        *status = (p->enable ? 0x1u : 0) | (p->bus_mode ? 0x2u : 0) |
                  (p->iso_mode ? 0x4u : 0) | (p->hw_running ? 0x8u : 0);
        *err_cnt = p->err_cnt;
        *buf_status = (p->rx_count ? 0x1u : 0) | (p->rx_overflow ? 0x2u : 0) |
                      (p->hw_running ? 0x4u : 0);
    }
    return leave(rc);
}

int32_t CANFD_GetCANRxFramePerSec(uint16_t dev, uint8_t port, uint16_t *fps)
{
    port_t *p;
    int32_t rc = enter_port(dev, port, &p);

    if (rc == NO_ERROR) {
        uint64_t sec = mod_now(p->mod) / 1000000u;
        uint32_t n = sec == p->fps_sec ? p->fps_prev : sec == p->fps_sec + 1 ? p->fps_cur : 0;

        *fps = (uint16_t)(n > 0xFFFF ? 0xFFFF : n);
    }
    return leave(rc);
}

int32_t CANFD_GetCANRxMsgCount(uint16_t dev, uint8_t port, uint32_t *count)
{
    port_t *p;
    int32_t rc = enter_port(dev, port, &p);

    if (rc == NO_ERROR)
        *count = p->rx_count;
    return leave(rc);
}

int32_t CANFD_GetCANRxMsg(uint16_t dev, uint8_t port, uint8_t *type, uint8_t *mode, uint32_t *id,
                          uint8_t *rtr, uint8_t *fdf, uint8_t *dlc, uint8_t *data,
                          uint32_t *ts_s, uint32_t *ts_us)
{
    port_t *p;
    int32_t rc = enter_port(dev, port, &p);

    if (rc == NO_ERROR && p->rx_count == 0)
        rc = ERR_ACCESS;
    if (rc == NO_ERROR) {
        const frame_t *f = &p->rx[p->rx_head];

        *type = RX_TYPE_RECEIVED;
        *mode = f->mode;
        *id = f->id;
        *rtr = f->rtr;
        *fdf = f->fdf;
        *dlc = f->dlc;
        memcpy(data, f->data, dlc_bytes[f->dlc]);
        *ts_s = (uint32_t)(f->t_us / 1000000u);
        *ts_us = (uint32_t)(f->t_us % 1000000u);
        p->rx_head = (p->rx_head + 1) % RX_QUEUE_LEN;
        p->rx_count--;
    }
    return leave(rc);
}

int32_t CANFD_ClearCANRxBuf(uint16_t dev, uint8_t port)
{
    port_t *p;
    int32_t rc = enter_port(dev, port, &p);

    if (rc == NO_ERROR) {
        p->rx_head = p->rx_count = 0;
        p->rx_overflow = 0;
    }
    return leave(rc);
}

int32_t CANFD_ClearCANTxBuf(uint16_t dev, uint8_t port)
{
    port_t *p;
    int32_t rc = enter_port(dev, port, &p);

    if (rc == NO_ERROR)
        p->hw_running = 0;          /* the rest of a repeat is all that waits */
    return leave(rc);
}

int32_t CANFD_SetCANReInitialize(uint16_t dev, uint8_t port)
{
    port_t *p;
    int32_t rc = enter_port(dev, port, &p);

    if (rc == NO_ERROR)
        port_flush(p);
    return leave(rc);
}

/* ---- sending ---- */

int32_t CANFD_SetCANTxMsg(uint16_t dev, uint8_t port, uint8_t mode, uint32_t id, uint8_t rtr,
                          uint8_t fdf, uint8_t dlc, const uint8_t *data)
{
    port_t *p;
    frame_t f;
    int32_t rc = enter_port(dev, port, &p);

    if (rc == NO_ERROR)
        rc = make_frame(p, &f, mode, id, rtr, fdf, dlc, data);
    if (rc == NO_ERROR)
        transmit(p, &f, mod_now(p->mod));
    return leave(rc);
}

int32_t CANFD_SetCANHWSendMsg(uint16_t dev, uint8_t port, uint8_t mode, uint32_t id, uint8_t rtr,
                              uint8_t fdf, uint8_t dlc, const uint8_t *data, uint32_t period,
                              uint32_t count)
{
    port_t *p;
    frame_t f;
    int32_t rc = enter_port(dev, port, &p);

    if (rc == NO_ERROR && count == 0)
        rc = ERR_PARM;
    if (rc == NO_ERROR)
        rc = make_frame(p, &f, mode, id, rtr, fdf, dlc, data);
    if (rc == NO_ERROR) {
        p->hw_frame = f;
        p->hw_period = period;
        p->hw_count = count;
        p->hw_stored = 1;
        p->hw_running = 0;          /* a new frame needs a new start */
    }
    return leave(rc);
}

int32_t CANFD_SetCANHWSendMode(uint16_t dev, uint8_t port, uint8_t mode)
{
    port_t *p;
    int32_t rc = enter_port(dev, port, &p);

    if (rc == NO_ERROR && mode > 1)
        rc = ERR_PARM;
    if (rc == NO_ERROR && mode == 1)
        rc = p->hw_stored ? check_sender(p, p->hw_frame.fdf) : ERR_ACCESS;
    if (rc == NO_ERROR) {
        p->hw_running = mode;
        p->hw_sent = 0;
        p->hw_start = mod_now(p->mod);
    }
    return leave(rc);
}

int32_t CANFD_GetCANHWSendMode(uint16_t dev, uint8_t port, uint8_t *mode)
{
    port_t *p;
    int32_t rc = enter_port(dev, port, &p);

    if (rc == NO_ERROR)
        *mode = p->hw_running ? 1 : 0;
    return leave(rc);
}
