/* Stand-in for the native GSM engine that TorvaRix embeds as resource GarnovelDll and binds in
 * GarnovelBase.LoadFun. It is not the maker's engine: it simulates, in memory and for the life of
 * the process, one phone that speaks AT commands on port COM3, with its SMS folders, send queue,
 * calls, USSD and events, so that everything the component and the demo do can run without one.
 * Strings are UTF-16 (the C# LPWStr); a reply is written in place into the buffer the C# side
 * preset, never past its preset length. Every entry point runs behind one mutex, since the
 * component's event timer calls in from another thread. */
#define _GNU_SOURCE
#include <pthread.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <time.h>
#include <uchar.h>

typedef uint16_t wch;

enum {
	ERR_NONE = 0, ERR_UNKNOWN = -1, ERR_OPEN_PORT = -2, ERR_DEV_NOT_RESPOND = -4,
	ERR_DEV_NOT_CONNECTED = -5, ERR_NOT_SUPPORTED = -18, ERR_INVALID_INDEX = -20,
	ERR_INVALID_PARAMETER = -21, ERR_INVALID_DATETIME = -22, ERR_SMS_QUEUE_FULL = -25,
	ERR_SMSC_OR_DEST_NUM = -26, ERR_VCARD_NAME_EMPTY = -27, ERR_VCAL_SUMMARY_EMPTY = -28,
	ERR_NO_CARRIER = -29, ERR_FILE_NOT_EXIST = -35, ERR_FILE_FORMAT = -36,
	ERR_NEED_STD_LICENSE = -37, ERR_DEV_CMS_500 = -500
};
enum { EV_NONE, EV_SMS_RECEIVED, EV_SMS_READ, EV_SMS_SENT, EV_SMS_DELIVERED, EV_INCOMING_CALL };
enum { ST_UNREAD = 1, ST_READ, ST_UNSENT, ST_SENT };
enum { NOT_CONNECTED = 0, READY = 3 };
#define NO_CHANGE 32754
#define QUEUE_SIZE 100
#define MAX_RECIPIENTS 32

static const char *error_text[40] = {
	"No error", "Unknown error", "Unable to open the port", "Device initialization failed",
	"Device does not respond", "Device is not connected", "Device is busy",
	"Busy connecting", "Busy reading messages", "Busy sending messages", "SIM PIN required",
	"SIM card problem", "SIM card not ready", "Network is busy", "Network service error",
	"Network timeout", "Function timeout", "Function is processing", "Not supported",
	"Unknown response from device", "Invalid index", "Invalid parameter",
	"Invalid date or time", "No more data", "Location is empty", "Message queue is full",
	"Invalid SMSC or destination number", "vCard name is empty", "vCalendar summary is empty",
	"No carrier", "Line is busy", "Memory allocation failed", "Unable to create thread",
	"Unable to create file", "Unable to open file", "File does not exist", "Invalid file format",
	"Standard license required", "Professional license required",
	"Supported with AT command protocol only"
};

/* --- the simulated phone --- */
static const char manufacturer[] = "Stand-in Mobile", model[] = "SIM-GSM 100",
	imei[] = "356000000000017", imsi[] = "001010123456789", firmware[] = "1.0-stand-in",
	network[] = "Test Network (001-01), GSM 900", version[] = "GSM engine stand-in 1.0";
static char own_number[64] = "+15550100", smsc_number[64] = "+15550199";
static int status = NOT_CONNECTED, battery = 80, signal_level = 70;
static time_t clock_base = 1262304000, clock_set_at; /* the clock reads 2010-01-01 00:00:00 at load */
static int sms_counter;
static char counter_reset[20];
/* settings */
static int validity = 6, coding = 1, long_sms = 1, flash_sms, delivery_report = 1;
static int send_timeout = 15, send_interval = 1, send_retry, autodel_sms, autodel_report;
static int reject_calls, call_state, ussd_open; /* call_state: 0 none, 1 active, 2 ringing */
static char split_format[64] = "(#1/#2)#TEXT", smsc_for_sending[64];

typedef struct { int used, status, coding, ref; char number[64], time[20], smsc[64], info[32]; char *text; } Msg;
static const char *folder_name[] = { "Inbox", "Sent", "Drafts", "Outbox" };
static const int folder_size[] = { 30, 50, 20, 20 };
static Msg folders[4][50];
static int next_ref = 1;

typedef struct Ev {
	struct Ev *next;
	int type, folder, location, coding, status, ref, read, total, uid, err, rejected;
	char number[128], time[20], smsc[64], info[32];
	char *text;
} Ev;
static Ev *ev_head, *ev_tail, *ev_cur;

typedef struct Q { struct Q *next; int uid, priority; char *recipients, *text; } Q;
static Q *queue;
static int queue_count, next_uid = 1, queue_paused;
static long long last_send_ms = -1000000;

static struct { char *v[40]; int print_format; } card;
enum { C_FIRST, C_LAST, C_NICK, C_EMAIL, C_URL = C_EMAIL + 3, C_COMPANY = C_URL + 3, C_TITLE, C_OCCUPATION,
	C_NOTE, C_EXT, C_PHONE, C_MOBILE = C_PHONE + 3, C_FAX = C_MOBILE + 3, C_ADR = C_FAX + 3 };
static struct { char *summary, *description, *location, *attach, *ext; int type, alarm; char start[16], end[16], alarm_time[16]; } cal;

static pthread_mutex_t mu = PTHREAD_MUTEX_INITIALIZER;
static void unlock_mu(pthread_mutex_t **m) { pthread_mutex_unlock(*m); }
#define LOCKED pthread_mutex_t *lock_ __attribute__((cleanup(unlock_mu))) = (pthread_mutex_lock(&mu), &mu)
#define NEED_PHONE if (status == NOT_CONNECTED) return ERR_DEV_NOT_CONNECTED
#define SET_INT(var, val) if ((val) != NO_CHANGE) var = (val)

/* --- strings: UTF-16 in and out, UTF-8 inside --- */
static char *u8(const wch *s)
{
	size_t n = 0, o = 0;
	while (s && s[n]) n++;
	char *r = malloc(n * 3 + 1);
	for (size_t i = 0; i < n; i++) {
		uint32_t c = s[i];
		if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && s[i + 1] >= 0xDC00 && s[i + 1] < 0xE000)
			c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
		if (c < 0x80) r[o++] = c;
		else if (c < 0x800) { r[o++] = 0xC0 | c >> 6; r[o++] = 0x80 | (c & 63); }
		else if (c < 0x10000) { r[o++] = 0xE0 | c >> 12; r[o++] = 0x80 | (c >> 6 & 63); r[o++] = 0x80 | (c & 63); }
		else { r[o++] = 0xF0 | c >> 18; r[o++] = 0x80 | (c >> 12 & 63); r[o++] = 0x80 | (c >> 6 & 63); r[o++] = 0x80 | (c & 63); }
	}
	r[o] = 0;
	return r;
}

/* Reads one code point and advances p. */
static uint32_t next_cp(const char **p)
{
	const unsigned char *s = (const unsigned char *)*p;
	uint32_t c = *s++;
	int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
	if (more) c &= 0x3F >> more;
	while (more-- && (*s & 0xC0) == 0x80) c = c << 6 | (*s++ & 63);
	*p = (const char *)s;
	return c;
}

/* Writes s into the caller's buffer of cap UTF-16 units, NUL included. */
static void put(wch *dst, int cap, const char *s)
{
	int o = 0;
	if (!dst || cap <= 0) return;
	while (s && *s) {
		uint32_t c = next_cp(&s);
		if (c >= 0x10000) {
			if (o + 2 >= cap) break;
			dst[o++] = 0xD800 + ((c - 0x10000) >> 10);
			dst[o++] = 0xDC00 + ((c - 0x10000) & 0x3FF);
		} else {
			if (o + 1 >= cap) break;
			dst[o++] = c;
		}
	}
	dst[o] = 0;
}

/* Appends printf-style text to a growing heap string. */
static void cat(char **buf, const char *fmt, ...)
{
	va_list ap;
	size_t old = *buf ? strlen(*buf) : 0;
	va_start(ap, fmt);
	int n = vsnprintf(NULL, 0, fmt, ap);
	va_end(ap);
	*buf = realloc(*buf, old + n + 1);
	va_start(ap, fmt);
	vsnprintf(*buf + old, n + 1, fmt, ap);
	va_end(ap);
}

static void keep(char *dst, size_t cap, const wch *src)
{
	char *s = u8(src);
	snprintf(dst, cap, "%s", s);
	free(s);
}

static void keep_heap(char **dst, const wch *src)
{
	free(*dst);
	*dst = u8(src);
}

static int empty(const char *s) { return !s || !*s; }

/* The port name ends at the first space ("COM3 <model>" after a device search). */
static int is_phone_port(const wch *port)
{
	char *p = u8(port);
	p[strcspn(p, " ")] = 0;
	int ok = strcasecmp(p, "COM3") == 0;
	free(p);
	return ok;
}

/* --- the phone's clock, kept as naive seconds --- */
static time_t phone_now(void) { return clock_base + (time(NULL) - clock_set_at); }

static void format_time(char *buf, time_t t)
{
	struct tm tm;
	gmtime_r(&t, &tm);
	strftime(buf, 20, "%Y-%m-%d %H:%M:%S", &tm);
}

static int parse_time(const wch *s, time_t *t)
{
	char *u = u8(s);
	struct tm tm = { 0 };
	int n = sscanf(u, "%d-%d-%d %d:%d:%d", &tm.tm_year, &tm.tm_mon, &tm.tm_mday, &tm.tm_hour, &tm.tm_min, &tm.tm_sec);
	free(u);
	if (n != 6 || tm.tm_mon < 1 || tm.tm_mon > 12 || tm.tm_mday < 1 || tm.tm_mday > 31 || tm.tm_hour > 23 || tm.tm_min > 59 || tm.tm_sec > 59)
		return 0;
	tm.tm_year -= 1900;
	tm.tm_mon -= 1;
	*t = timegm(&tm);
	return 1;
}

static long long now_ms(void)
{
	struct timespec ts;
	clock_gettime(CLOCK_MONOTONIC, &ts);
	return ts.tv_sec * 1000LL + ts.tv_nsec / 1000000;
}

/* --- message text: GSM 7-bit or Unicode, as a phone counts it --- */
static const char16_t gsm_basic[] = u"@£$¥èéùìòÇ\nØø\rÅåΔ_ΦΓΛΩΠΨΣΘΞÆæßÉ !\"#¤%&'()*+,-./0123456789:;<=>?"
	u"¡ABCDEFGHIJKLMNOPQRSTUVWXYZÄÖÑÜ§¿abcdefghijklmnopqrstuvwxyzäöñüà";
static const char16_t gsm_extension[] = u"^{}\\[~]|€\f";

/* Septets a character takes in the GSM alphabet, 0 when it is not in it. */
static int gsm_cost(uint32_t c)
{
	for (const char16_t *p = gsm_basic; *p; p++) if (*p == c) return 1;
	for (const char16_t *p = gsm_extension; *p; p++) if (*p == c) return 2;
	return 0;
}

static int char_cost(uint32_t c, int coding) { return coding == 1 ? gsm_cost(c) : c >= 0x10000 ? 2 : 1; }

/* Returns the coding (1 GSM, 2 Unicode) and the text's length in that coding. */
static int text_coding(const char *text, int *len)
{
	int gsm = 1, septets = 0, units = 0;
	for (const char *p = text; *p;) {
		uint32_t c = next_cp(&p);
		int cost = gsm_cost(c);
		if (!cost) gsm = 0;
		septets += cost;
		units += c >= 0x10000 ? 2 : 1;
	}
	*len = gsm ? septets : units;
	return gsm ? 1 : 2;
}

static int single_size(int code) { return code == 1 ? 160 : 70; }

static int count_parts(const char *text, int *left)
{
	int len, code = text_coding(text, &len), one = single_size(code), part = code == 1 ? 153 : 67;
	int parts = len <= one ? (len > 0) : (len + part - 1) / part;
	*left = len <= one ? one - len : parts * part - len;
	return parts;
}

/* --- folders and events --- */
static Msg new_msg(const char *number, const char *text, int st, int ref, const char *info)
{
	Msg m = { .used = 1, .status = st, .ref = ref };
	int len;
	m.coding = text_coding(text, &len);
	snprintf(m.number, sizeof m.number, "%s", number);
	snprintf(m.smsc, sizeof m.smsc, "%s", empty(smsc_for_sending) ? smsc_number : smsc_for_sending);
	snprintf(m.info, sizeof m.info, "%s", info);
	format_time(m.time, phone_now());
	m.text = (char *)text;
	return m;
}

/* Keeps a copy in the folder's first free location; 0 when the folder is full. */
static int store(int folder, Msg m)
{
	for (int i = 0; i < folder_size[folder - 1]; i++) {
		if (folders[folder - 1][i].used) continue;
		m.text = strdup(m.text);
		folders[folder - 1][i] = m;
		return i + 1;
	}
	return 0;
}

static void free_msg(Msg *m)
{
	free(m->text);
	memset(m, 0, sizeof *m);
}

static Ev *new_event(int type)
{
	Ev *e = calloc(1, sizeof *e);
	e->type = type;
	format_time(e->time, phone_now());
	return e;
}

static void push_event(Ev *e)
{
	if (ev_tail) ev_tail->next = e; else ev_head = e;
	ev_tail = e;
}

static Ev *event_from_msg(int type, int folder, int location, const Msg *m)
{
	Ev *e = new_event(type);
	e->folder = folder;
	e->location = location;
	e->coding = m->coding;
	e->status = m->status;
	e->ref = m->ref;
	snprintf(e->number, sizeof e->number, "%s", m->number);
	snprintf(e->time, sizeof e->time, "%s", m->time);
	snprintf(e->smsc, sizeof e->smsc, "%s", m->smsc);
	snprintf(e->info, sizeof e->info, "%s", m->info);
	e->text = strdup(m->text ? m->text : "");
	return e;
}

static void free_event(Ev *e)
{
	if (!e) return;
	free(e->text);
	free(e);
}

/* --- sending --- */
static int valid_number(const char *s)
{
	if (*s == '+') s++;
	if (!*s) return 0;
	for (; *s; s++) if (*s < '0' || *s > '9') return 0;
	return 1;
}

/* Splits a comma-separated list into trimmed numbers; -1 when one is not a number. */
static int parse_recipients(const char *list, char to[][64])
{
	int n = 0;
	char *copy = strdup(list), *save = NULL;
	for (char *t = strtok_r(copy, ",", &save); t; t = strtok_r(NULL, ",", &save)) {
		while (*t == ' ') t++;
		size_t len = strlen(t);
		while (len && t[len - 1] == ' ') t[--len] = 0;
		if (!valid_number(t) || len >= 64 || n == MAX_RECIPIENTS) { n = -1; break; }
		strcpy(to[n++], t);
	}
	free(copy);
	return n;
}

/* One message to one number: kept in Sent, counted, and reported or received where due. */
static int deliver(const char *to, const char *text, int parts)
{
	char info[32] = "";
	int ref = next_ref;
	next_ref = next_ref % 255 + 1;
	sms_counter += parts;
	if (parts > 1) snprintf(info, sizeof info, "%d parts", parts);
	store(2, new_msg(to, text, ST_SENT, ref, info));
	if (strcmp(to, own_number) == 0) {
		Msg m = new_msg(own_number, text, ST_UNREAD, ref, info);
		push_event(event_from_msg(EV_SMS_RECEIVED, 1, autodel_sms ? 0 : store(1, m), &m));
	}
	if (delivery_report) {
		Ev *e = new_event(EV_SMS_DELIVERED);
		e->status = 1; /* Delivered */
		e->ref = ref;
		snprintf(e->number, sizeof e->number, "%s", to);
		e->text = strdup(text);
		push_event(e);
	}
	return ref;
}

/* SplitFormat for part i of n: #1 the part, #2 the total, #TEXT its text. */
static char *format_part(int i, int n, const char *piece)
{
	char *out = strdup("");
	for (const char *f = split_format; *f;) {
		if (strncmp(f, "#TEXT", 5) == 0) { cat(&out, "%s", piece); f += 5; }
		else if (strncmp(f, "#1", 2) == 0) { cat(&out, "%d", i); f += 2; }
		else if (strncmp(f, "#2", 2) == 0) { cat(&out, "%d", n); f += 2; }
		else cat(&out, "%c", *f++);
	}
	return out;
}

static int send_text(const char *recipients, const char *text, int *ref)
{
	char to[MAX_RECIPIENTS][64];
	int n = parse_recipients(recipients, to), len, code = text_coding(text, &len), left;
	if (n <= 0) return ERR_SMSC_OR_DEST_NUM;
	for (int r = 0; r < n; r++) {
		if (long_sms || len <= single_size(code)) {
			*ref = deliver(to[r], text, count_parts(text, &left));
			continue;
		}
		/* Without concatenation each part goes as a message of its own, room left for the format. */
		int total = 1, chunk = 1;
		for (int k = 0; k < 4; k++) {
			char *probe = format_part(total, total, "");
			int overhead;
			text_coding(probe, &overhead);
			free(probe);
			chunk = single_size(code) - overhead;
			if (chunk < 1) chunk = 1;
			int need = (len + chunk - 1) / chunk;
			if (need <= total) break;
			total = need;
		}
		const char *p = text;
		for (int part = 1; *p; part++) {
			const char *start = p, *end = p;
			for (int used = 0; *end;) {
				const char *q = end;
				int cost = char_cost(next_cp(&q), code);
				if (used + cost > chunk) break;
				used += cost;
				end = q;
			}
			if (end == start) next_cp(&end); /* a part holds at least one character */
			char *piece = strndup(start, end - start), *msg = format_part(part, total, piece);
			*ref = deliver(to[r], msg, 1);
			free(piece);
			free(msg);
			p = end;
		}
	}
	return ERR_NONE;
}

static int enqueue(const char *recipients, const char *text, int priority, int *uid)
{
	char to[MAX_RECIPIENTS][64];
	if (parse_recipients(recipients, to) <= 0) return ERR_SMSC_OR_DEST_NUM;
	if (queue_count >= QUEUE_SIZE) return ERR_SMS_QUEUE_FULL;
	Q *q = calloc(1, sizeof *q), **at = &queue;
	q->uid = next_uid++;
	q->priority = priority;
	q->recipients = strdup(recipients);
	q->text = strdup(text);
	while (*at && (*at)->priority >= priority) at = &(*at)->next;
	q->next = *at;
	*at = q;
	queue_count++;
	*uid = q->uid;
	return ERR_NONE;
}

static void free_entry(Q *q)
{
	free(q->recipients);
	free(q->text);
	free(q);
}

/* Sends the queue's next entry when one is due; its SMSSent comes before the events it caused. */
static void run_queue(void)
{
	if (!queue || queue_paused || now_ms() - last_send_ms < send_interval * 1000LL) return;
	Q *q = queue;
	Ev *head = ev_head, *tail = ev_tail;
	int ref = 0;
	queue = q->next;
	queue_count--;
	ev_head = ev_tail = NULL;
	int err = send_text(q->recipients, q->text, &ref);
	Ev *caused = ev_head, *caused_tail = ev_tail, *sent = new_event(EV_SMS_SENT);
	ev_head = head;
	ev_tail = tail;
	snprintf(sent->number, sizeof sent->number, "%s", q->recipients);
	sent->uid = q->uid;
	sent->ref = ref;
	sent->err = err;
	push_event(sent);
	if (caused) { ev_tail->next = caused; ev_tail = caused_tail; }
	last_send_ms = now_ms();
	free_entry(q);
}

/* --- vCard and vCalendar --- */
static char *read_file(const wch *name, const char *begin, int *err)
{
	char *path = u8(name), *data = NULL;
	FILE *f = fopen(path, "rb");
	free(path);
	if (!f) { *err = ERR_FILE_NOT_EXIST; return NULL; }
	fseek(f, 0, SEEK_END);
	long size = ftell(f);
	if (size < 0) size = 0;
	rewind(f);
	data = calloc(1, size + 1);
	size = fread(data, 1, size, f);
	fclose(f);
	if (!strcasestr(data, begin)) { free(data); *err = ERR_FILE_FORMAT; return NULL; }
	*err = ERR_NONE;
	return data;
}

static const char *v(int i) { return card.v[i] ? card.v[i] : ""; }

static char *build_vcard(void)
{
	static const char *group[] = { "", ";WORK", ";HOME" };
	char *s = NULL;
	if (empty(v(C_FIRST)) && empty(v(C_LAST))) return NULL;
	cat(&s, "BEGIN:VCARD\r\nVERSION:2.1\r\nN:%s;%s\r\nFN:%s%s%s\r\n", v(C_LAST), v(C_FIRST), v(C_FIRST),
		empty(v(C_FIRST)) || empty(v(C_LAST)) ? "" : " ", v(C_LAST));
	if (!empty(v(C_NICK))) cat(&s, "X-NICKNAME:%s\r\n", v(C_NICK));
	for (int g = 0; g < 3; g++) {
		if (!empty(v(C_PHONE + g))) cat(&s, "TEL%s;VOICE:%s\r\n", group[g], v(C_PHONE + g));
		if (!empty(v(C_MOBILE + g))) cat(&s, "TEL%s;CELL:%s\r\n", group[g], v(C_MOBILE + g));
		if (!empty(v(C_FAX + g))) cat(&s, "TEL%s;FAX:%s\r\n", group[g], v(C_FAX + g));
		if (!empty(v(C_EMAIL + g))) cat(&s, "EMAIL;INTERNET%s:%s\r\n", group[g], v(C_EMAIL + g));
		if (!empty(v(C_URL + g))) cat(&s, "URL%s:%s\r\n", group[g], v(C_URL + g));
	}
	if (!empty(v(C_COMPANY))) cat(&s, "ORG:%s\r\n", v(C_COMPANY));
	if (!empty(v(C_TITLE))) cat(&s, "TITLE:%s\r\n", v(C_TITLE));
	if (!empty(v(C_OCCUPATION))) cat(&s, "ROLE:%s\r\n", v(C_OCCUPATION));
	if (!empty(v(C_NOTE))) cat(&s, "NOTE:%s\r\n", v(C_NOTE));
	for (int g = 0; g < 3; g++) {
		int a = C_ADR + g * 5; /* street, city, state, country, zip code */
		if (empty(v(a)) && empty(v(a + 1)) && empty(v(a + 2)) && empty(v(a + 3)) && empty(v(a + 4))) continue;
		/* ADR: post box; extended; street; city; state; zip code; country */
		cat(&s, "ADR%s:;;%s;%s;%s;%s;%s\r\n", group[g], v(a), v(a + 1), v(a + 2), v(a + 4), v(a + 3));
	}
	if (!empty(v(C_EXT))) cat(&s, "%s\r\n", v(C_EXT));
	cat(&s, "END:VCARD\r\n");
	return s;
}

static char *build_vcalendar(void)
{
	static const char *category[] = { "MEETING", "TODO", "MISCELLANEOUS", "ANNIVERSARY" };
	const char *kind = cal.type == 2 ? "VTODO" : "VEVENT";
	char *s = NULL;
	if (empty(cal.summary)) return NULL;
	cat(&s, "BEGIN:VCALENDAR\r\nVERSION:1.0\r\nBEGIN:%s\r\n", kind);
	if (cal.type >= 1 && cal.type <= 4) cat(&s, "CATEGORIES:%s\r\n", category[cal.type - 1]);
	cat(&s, "SUMMARY:%s\r\n", cal.summary);
	if (!empty(cal.description)) cat(&s, "DESCRIPTION:%s\r\n", cal.description);
	if (!empty(cal.location)) cat(&s, "LOCATION:%s\r\n", cal.location);
	if (!empty(cal.attach)) cat(&s, "ATTACH:%s\r\n", cal.attach);
	if (*cal.start) cat(&s, "DTSTART:%s\r\n", cal.start);
	if (*cal.end) cat(&s, "DTEND:%s\r\n", cal.end);
	if (cal.alarm && *cal.alarm_time) cat(&s, "DALARM:%s\r\n", cal.alarm_time);
	if (!empty(cal.ext)) cat(&s, "%s\r\n", cal.ext);
	cat(&s, "END:%s\r\nEND:VCALENDAR\r\n", kind);
	return s;
}

/* "yyyy-MM-dd HH:mm:ss" to the vCalendar form yyyyMMddTHHmmss. */
static int vcal_time(char *dst, const wch *src)
{
	time_t t;
	struct tm tm;
	if (!parse_time(src, &t)) return 0;
	gmtime_r(&t, &tm);
	strftime(dst, 16, "%Y%m%dT%H%M%S", &tm);
	return 1;
}

/* Sends built text (NULL when it lacks its name or summary) at once, or through the queue when a
 * priority is given. */
static int send_built(const wch *recipients, char *text, int empty_err, int priority, int *id)
{
	if (!text) return empty_err;
	char *to = u8(recipients);
	int err = priority ? enqueue(to, text, priority, id) : send_text(to, text, id);
	free(to);
	free(text);
	return err;
}

/* Sends a card or calendar file as it is, once it is found to be one. */
static int send_file(const wch *recipients, const wch *file, const char *begin, int priority, int *id)
{
	int err;
	char *text = read_file(file, begin, &err);
	return text ? send_built(recipients, text, err, priority, id) : err;
}

/* ===================== entry points bound by GarnovelBase.LoadFun ===================== */

int aa_InitializeData(void) { LOCKED; clock_set_at = time(NULL); return ERR_NONE; }

int aa_GetErrorInfo(int err, wch *text)
{
	LOCKED;
	put(text, 64, err == ERR_DEV_CMS_500 ? "Device reported CMS error 500" :
		err <= 0 && -err < (int)(sizeof error_text / sizeof *error_text) ? error_text[-err] : "Unknown error code");
	return ERR_NONE;
}

int aa_GetDevStatus(void) { LOCKED; return status; }

int aa_CheckNewEvent(void)
{
	LOCKED;
	if (status != NOT_CONNECTED) run_queue();
	free_event(ev_cur);
	ev_cur = ev_head;
	if (!ev_cur) return EV_NONE;
	ev_head = ev_cur->next;
	if (!ev_head) ev_tail = NULL;
	return ev_cur->type;
}

int64_t aa_SetSMSParams(int32_t *p1, double *p2, int32_t *p3, double *p4)
{
	*p1 = 0; *p2 = 0; *p3 = 0; *p4 = 0;
	return 0;
}

/* --- Device --- */
int aa_SearchComPort(int index, wch *port, wch *desc, int use_filter)
{
	LOCKED;
	if (index != 3) return ERR_INVALID_INDEX;
	put(port, 32, "COM3");
	put(desc, 128, "Simulated GSM modem (stand-in)");
	return ERR_NONE;
}

int aa_DetectDevice(const wch *port, wch *found_model, wch *found_imei, wch *found_own, int *protocol, int level)
{
	LOCKED;
	*protocol = 0;
	if (!is_phone_port(port)) return ERR_OPEN_PORT;
	*protocol = 1;
	if (level >= 2) put(found_model, 128, model);
	if (level >= 3) put(found_imei, 128, imei);
	if (level >= 4) put(found_own, 128, own_number);
	return ERR_NONE;
}

int aa_Connect(const wch *port, int protocol, int baudrate)
{
	LOCKED;
	if (!is_phone_port(port)) return ERR_OPEN_PORT;
	if (protocol == 2) return ERR_DEV_NOT_RESPOND;
	status = READY;
	return ERR_NONE;
}

int aa_Disconnect(void)
{
	LOCKED;
	status = NOT_CONNECTED;
	call_state = ussd_open = 0;
	while (ev_head) { Ev *e = ev_head; ev_head = e->next; free_event(e); }
	ev_tail = NULL;
	return ERR_NONE;
}

int aa_Command(const wch *command, wch *result, int timeout)
{
	LOCKED;
	NEED_PHONE;
	static const char *query[][2] = { { "AT+CGMI", manufacturer }, { "AT+CGMM", model }, { "AT+CGSN", imei },
		{ "AT+CIMI", imsi }, { "AT+CGMR", firmware } };
	char *c = u8(command), reply[256] = "ERROR";
	size_t len = strlen(c);
	while (len && (c[len - 1] == '\r' || c[len - 1] == '\n' || c[len - 1] == ' ')) c[--len] = 0;
	if (strcasecmp(c, "AT") == 0) strcpy(reply, "OK");
	for (int i = 0; i < 5; i++)
		if (strcasecmp(c, query[i][0]) == 0) snprintf(reply, sizeof reply, "%s\r\nOK", query[i][1]);
	free(c);
	put(result, 2048, reply);
	return ERR_NONE;
}

int aa_SetPINCode(const wch *pin) { return ERR_NONE; }
int aa_SetDebugMode(int enable_log, int show_errors, const wch *log_file) { return ERR_NONE; }
int aa_SetMethodTimeout(int wait_device, int exit_before) { return ERR_NONE; }
int aa_SetPINSIMTimeout(int wait_pin, int wait_sim) { return ERR_NONE; }
int aa_GetVersionInfo(wch *text) { put(text, 32, version); return ERR_NONE; }

/* No licence is ever granted: without one the engine runs unlicensed. */
int aa_SetLicense(const wch *name, const wch *code)
{
	return (name && *name) || (code && *code) ? ERR_NEED_STD_LICENSE : ERR_NONE;
}

#define GETTER(fn, cap, value) int fn(wch *text) { LOCKED; NEED_PHONE; put(text, cap, value); return ERR_NONE; }
GETTER(aa_GetManufacturer, 64, manufacturer)
GETTER(aa_GetModel, 128, model)
GETTER(aa_GetNetworkInfo, 256, network)
GETTER(aa_GetIMEI, 128, imei)
GETTER(aa_GetIMSI, 128, imsi)
GETTER(aa_GetFirmware, 64, firmware)
GETTER(aa_GetSMSCNumber, 64, smsc_number)
GETTER(aa_GetOwnNumber, 64, own_number)

int aa_SetSMSCNumber(const wch *number) { LOCKED; NEED_PHONE; keep(smsc_number, sizeof smsc_number, number); return ERR_NONE; }
int aa_SetOwnNumber(const wch *number) { LOCKED; NEED_PHONE; keep(own_number, sizeof own_number, number); return ERR_NONE; }
int aa_GetBatteryLevel(int *level) { LOCKED; NEED_PHONE; *level = battery; return ERR_NONE; }
int aa_GetSignalLevel(int *level) { LOCKED; NEED_PHONE; *level = signal_level; return ERR_NONE; }

int aa_SyncTimeWithPC(void)
{
	LOCKED;
	NEED_PHONE;
	struct tm tm;
	clock_set_at = time(NULL);
	localtime_r(&clock_set_at, &tm);
	clock_base = timegm(&tm);
	return ERR_NONE;
}

int aa_GetTime(wch *text)
{
	LOCKED;
	NEED_PHONE;
	char buf[20];
	format_time(buf, phone_now());
	put(text, 64, buf);
	return ERR_NONE;
}

int aa_SetTime(const wch *text)
{
	LOCKED;
	NEED_PHONE;
	time_t t;
	if (!parse_time(text, &t)) return ERR_INVALID_DATETIME;
	clock_base = t;
	clock_set_at = time(NULL);
	return ERR_NONE;
}

int aa_GetSMSCounter(int *sent, wch *reset_time)
{
	LOCKED;
	NEED_PHONE;
	*sent = sms_counter;
	put(reset_time, 64, counter_reset);
	return ERR_NONE;
}

int aa_ResetSMSCounter(int sent, const wch *reset_time)
{
	LOCKED;
	NEED_PHONE;
	time_t t;
	if (!parse_time(reset_time, &t)) return ERR_INVALID_DATETIME;
	sms_counter = sent;
	format_time(counter_reset, t);
	return ERR_NONE;
}

/* --- SMS settings: NO_CHANGE leaves a value as it is; they work before Connect too --- */
int aa_SetSMSSplitString(const wch *format) { LOCKED; keep(split_format, sizeof split_format, format); return ERR_NONE; }
int aa_SetSMSCForSending(const wch *number) { LOCKED; keep(smsc_for_sending, sizeof smsc_for_sending, number); return ERR_NONE; }

int aa_SetSMSProperties(int new_validity, int new_coding, int new_long, int new_flash, int new_report)
{
	LOCKED;
	SET_INT(validity, new_validity);
	SET_INT(coding, new_coding);
	SET_INT(long_sms, new_long);
	SET_INT(flash_sms, new_flash);
	SET_INT(delivery_report, new_report);
	return ERR_NONE;
}

int aa_SetSendProperties(int new_timeout, int new_interval, int new_retry)
{
	LOCKED;
	SET_INT(send_timeout, new_timeout);
	SET_INT(send_interval, new_interval);
	SET_INT(send_retry, new_retry);
	return ERR_NONE;
}

int aa_SetAutoDelProperties(int new_sms, int new_report)
{
	LOCKED;
	SET_INT(autodel_sms, new_sms);
	SET_INT(autodel_report, new_report);
	return ERR_NONE;
}

/* --- SMS --- */
int aa_CountSMSText(const wch *text, int *count, int *left, int *code)
{
	LOCKED;
	char *t = u8(text);
	int len;
	*code = text_coding(t, &len);
	*count = count_parts(t, left);
	free(t);
	return ERR_NONE;
}

int aa_GetSMSFolderStatus(int folder, wch *name, int *memory, int *used, int *mem_size)
{
	LOCKED;
	NEED_PHONE;
	if (folder < 1 || folder > 4) return ERR_INVALID_INDEX;
	*memory = folder_size[folder - 1];
	*used = 0;
	for (int i = 0; i < *memory; i++) *used += folders[folder - 1][i].used;
	*mem_size = *memory * 176; /* bytes of one stored PDU */
	put(name, 128, folder_name[folder - 1]);
	return ERR_NONE;
}

int aa_ReadAllSMS(int folder)
{
	LOCKED;
	NEED_PHONE;
	if (folder < 1 || folder > 4) return ERR_INVALID_INDEX;
	int total = 0, read = 0;
	for (int i = 0; i < folder_size[folder - 1]; i++) total += folders[folder - 1][i].used;
	if (!total) {
		Ev *e = new_event(EV_SMS_READ);
		e->folder = folder;
		push_event(e);
	}
	for (int i = 0; i < folder_size[folder - 1]; i++) {
		Msg *m = &folders[folder - 1][i];
		if (!m->used) continue;
		Ev *e = event_from_msg(EV_SMS_READ, folder, i + 1, m);
		e->read = ++read;
		e->total = total;
		push_event(e);
		if (m->status == ST_UNREAD) m->status = ST_READ;
	}
	return ERR_NONE;
}

int aa_DeleteSMS(int folder, int start, int end)
{
	LOCKED;
	NEED_PHONE;
	if (folder < 1 || folder > 4 || start < 1 || start > end) return ERR_INVALID_INDEX;
	for (int i = start; i <= end && i <= folder_size[folder - 1]; i++) free_msg(&folders[folder - 1][i - 1]);
	return ERR_NONE;
}

static char *wap_text(const wch *text, const wch *url)
{
	char *t = u8(text), *u = u8(url), *s = NULL;
	cat(&s, "%s\n%s", t, u);
	free(t);
	free(u);
	return s;
}

int aa_SendSMS(const wch *to, const wch *text, int *ref) { LOCKED; NEED_PHONE; return send_built(to, u8(text), ERR_NONE, 0, ref); }
int aa_SendSMSToQueue(const wch *to, const wch *text, int priority, int *uid) { LOCKED; NEED_PHONE; return send_built(to, u8(text), ERR_NONE, priority, uid); }
int aa_SendWAPPush(const wch *to, const wch *text, const wch *url, int *ref) { LOCKED; NEED_PHONE; return send_built(to, wap_text(text, url), ERR_NONE, 0, ref); }
int aa_SendWAPPushToQueue(const wch *to, const wch *text, const wch *url, int priority, int *uid) { LOCKED; NEED_PHONE; return send_built(to, wap_text(text, url), ERR_NONE, priority, uid); }
int aa_SendSmartSMS(const wch *to, const wch *text, int port, int *ref) { LOCKED; NEED_PHONE; return send_built(to, u8(text), ERR_NONE, 0, ref); }
int aa_SendSmartSMSToQueue(const wch *to, const wch *text, int port, int priority, int *uid) { LOCKED; NEED_PHONE; return send_built(to, u8(text), ERR_NONE, priority, uid); }

/* --- event readers: the data of the event CheckNewEvent last handed out --- */
static Ev *current(void)
{
	static Ev none;
	if (!ev_cur) format_time(none.time, phone_now());
	return ev_cur ? ev_cur : &none;
}

int aa_GetSMSSentEvent(wch *number, int *uid, int *ref, int *err)
{
	LOCKED;
	Ev *e = current();
	put(number, 128, e->number);
	*uid = e->uid;
	*ref = e->ref;
	*err = e->err;
	return e->type == EV_SMS_SENT;
}

static void put_sms_event(Ev *e, int *folder, wch *name, int *location, wch *number, wch *text, wch *when,
	wch *smsc, wch *info, int *code, int *st, int *ref)
{
	*folder = e->folder;
	put(name, 128, e->folder ? folder_name[e->folder - 1] : "");
	*location = e->location;
	put(number, 64, e->number);
	put(text, 10240, e->text);
	put(when, 64, e->time);
	put(smsc, 64, e->smsc);
	put(info, 32, e->info);
	*code = e->coding;
	*st = e->status;
	*ref = e->ref;
}

int aa_GetNewSMSEvent(int *folder, wch *name, int *location, wch *number, wch *text, wch *when, wch *smsc,
	wch *info, int *code, int *st, int *ref)
{
	LOCKED;
	Ev *e = current();
	put_sms_event(e, folder, name, location, number, text, when, smsc, info, code, st, ref);
	return e->type == EV_SMS_RECEIVED || e->type == EV_SMS_DELIVERED;
}

int aa_GetReadSMSEvent(int *folder, wch *name, int *location, wch *number, wch *text, wch *when, wch *smsc,
	wch *info, int *code, int *st, int *ref, int *read, int *total)
{
	LOCKED;
	Ev *e = current();
	put_sms_event(e, folder, name, location, number, text, when, smsc, info, code, st, ref);
	*read = e->read;
	*total = e->total;
	return 1;
}

/* --- Queue --- */
int aa_ClearQueue(void)
{
	LOCKED;
	while (queue) { Q *q = queue; queue = q->next; free_entry(q); }
	queue_count = 0;
	return ERR_NONE;
}

int aa_PauseQueue(void) { LOCKED; queue_paused = 1; return ERR_NONE; }
int aa_ResumeQueue(void) { LOCKED; queue_paused = 0; return ERR_NONE; }
int64_t aa_IsQueueRunning(void) { LOCKED; return !queue_paused; }
int aa_SyncUniqueIDWithDB(int next) { LOCKED; next_uid = next; return ERR_NONE; }

int aa_RemoveFromQueue(int uid)
{
	LOCKED;
	for (Q **at = &queue; *at; at = &(*at)->next) {
		if ((*at)->uid != uid) continue;
		Q *q = *at;
		*at = q->next;
		free_entry(q);
		queue_count--;
		return ERR_NONE;
	}
	return ERR_INVALID_INDEX;
}

int aa_GetQueueCount(int *unsent, int *free_count, int *size)
{
	LOCKED;
	*unsent = queue_count;
	*free_count = QUEUE_SIZE - queue_count;
	*size = QUEUE_SIZE;
	return ERR_NONE;
}

/* --- vCard --- */
int aa_ClearvCard(void)
{
	LOCKED;
	for (int i = 0; i < 40; i++) { free(card.v[i]); card.v[i] = NULL; }
	card.print_format = 0;
	return ERR_NONE;
}

static int set_card(int first, int count, const wch **values)
{
	LOCKED;
	for (int i = 0; i < count; i++) keep_heap(&card.v[first + i], values[i]);
	return ERR_NONE;
}

int aa_SetvCardName(const wch *first, const wch *last, const wch *nick) { return set_card(C_FIRST, 3, (const wch *[]){ first, last, nick }); }
int aa_SetvCardJobInfo(const wch *company, const wch *title, const wch *occupation, const wch *note) { return set_card(C_COMPANY, 4, (const wch *[]){ company, title, occupation, note }); }
int aa_SetvCardExtension(const wch *ext) { return set_card(C_EXT, 1, (const wch *[]){ ext }); }

static int set_card_group(int base, int group, int fields, const wch **values)
{
	if (group < 1 || group > 3) return ERR_INVALID_PARAMETER;
	LOCKED;
	for (int i = 0; i < fields; i++)
		keep_heap(&card.v[base == C_ADR ? C_ADR + (group - 1) * 5 + i : base + i * 3 + group - 1], values[i]);
	return ERR_NONE;
}

int aa_SetvCardEmails(const wch *mail, const wch *biz, const wch *personal)
{
	return set_card(C_EMAIL, 3, (const wch *[]){ mail, biz, personal });
}

int aa_SetvCardURLs(const wch *url, const wch *biz, const wch *personal)
{
	return set_card(C_URL, 3, (const wch *[]){ url, biz, personal });
}

int aa_SetvCardNumbers(int group, const wch *phone, const wch *mobile, const wch *fax)
{
	return set_card_group(C_PHONE, group, 3, (const wch *[]){ phone, mobile, fax });
}

int aa_SetvCardAddresses(int group, const wch *street, const wch *city, const wch *state, const wch *country, const wch *zip, int print_format)
{
	{ LOCKED; card.print_format = print_format; }
	return set_card_group(C_ADR, group, 5, (const wch *[]){ street, city, state, country, zip });
}

/* No caller presets a buffer for the card text, so its length is unknown: nothing is written. */
int aa_GetvCardString(wch *text) { return ERR_NOT_SUPPORTED; }

int aa_SendvCard(const wch *to, int *ref) { LOCKED; NEED_PHONE; return send_built(to, build_vcard(), ERR_VCARD_NAME_EMPTY, 0, ref); }
int aa_SendvCardToQueue(const wch *to, int priority, int *uid) { LOCKED; NEED_PHONE; return send_built(to, build_vcard(), ERR_VCARD_NAME_EMPTY, priority, uid); }

int aa_SendvCardFile(const wch *to, const wch *file, int *ref) { LOCKED; NEED_PHONE; return send_file(to, file, "BEGIN:VCARD", 0, ref); }

int aa_SendvCardFileToQueue(const wch *to, const wch *file, int priority, int *uid) { LOCKED; NEED_PHONE; return send_file(to, file, "BEGIN:VCARD", priority, uid); }

/* --- vCalendar --- */
int aa_ClearvCalendar(void)
{
	LOCKED;
	free(cal.summary); free(cal.description); free(cal.location); free(cal.attach); free(cal.ext);
	memset(&cal, 0, sizeof cal);
	return ERR_NONE;
}

int aa_SetvCalendarInfo(const wch *summary, const wch *description, const wch *location, const wch *attach, int type)
{
	LOCKED;
	keep_heap(&cal.summary, summary);
	keep_heap(&cal.description, description);
	keep_heap(&cal.location, location);
	keep_heap(&cal.attach, attach);
	cal.type = type;
	return ERR_NONE;
}

int aa_SetvCalendarTime(const wch *start, const wch *end)
{
	LOCKED;
	return vcal_time(cal.start, start) && vcal_time(cal.end, end) ? ERR_NONE : ERR_INVALID_DATETIME;
}

int aa_SetvCalendarAlarm(int enable, const wch *alarm_time)
{
	LOCKED;
	cal.alarm = enable;
	return vcal_time(cal.alarm_time, alarm_time) ? ERR_NONE : ERR_INVALID_DATETIME;
}

int aa_SetvCalendarExtension(const wch *ext) { LOCKED; keep_heap(&cal.ext, ext); return ERR_NONE; }
int aa_SendvCalendar(const wch *to, int *ref) { LOCKED; NEED_PHONE; return send_built(to, build_vcalendar(), ERR_VCAL_SUMMARY_EMPTY, 0, ref); }
int aa_SendvCalendarToQueue(const wch *to, int priority, int *uid) { LOCKED; NEED_PHONE; return send_built(to, build_vcalendar(), ERR_VCAL_SUMMARY_EMPTY, priority, uid); }

int aa_SendvCalendarFile(const wch *to, const wch *file, int *ref) { LOCKED; NEED_PHONE; return send_file(to, file, "BEGIN:VCALENDAR", 0, ref); }

int aa_SendvCalendarFileToQueue(const wch *to, const wch *file, int priority, int *uid) { LOCKED; NEED_PHONE; return send_file(to, file, "BEGIN:VCALENDAR", priority, uid); }

/* --- Call --- */
int aa_SetCallProperty(int reject) { LOCKED; reject_calls = reject; return ERR_NONE; }

/* A call to the phone's own number comes back to it as an incoming call. */
int aa_DialCall(const wch *number, int timeout)
{
	LOCKED;
	NEED_PHONE;
	char *n = u8(number);
	int ok = valid_number(n), own = strcmp(n, own_number) == 0;
	if (ok && own) {
		Ev *e = new_event(EV_INCOMING_CALL);
		snprintf(e->number, sizeof e->number, "%s", n);
		e->rejected = reject_calls;
		push_event(e);
	}
	free(n);
	if (!ok) return ERR_INVALID_PARAMETER;
	call_state = !own ? 1 : reject_calls ? 0 : 2;
	return ERR_NONE;
}

int aa_AnswerCall(void)
{
	LOCKED;
	NEED_PHONE;
	if (call_state != 2) return ERR_NO_CARRIER;
	call_state = 1;
	return ERR_NONE;
}

int aa_EndCall(void) { LOCKED; NEED_PHONE; call_state = 0; return ERR_NONE; }

int aa_SendDTMF(const wch *tones)
{
	LOCKED;
	NEED_PHONE;
	if (call_state != 1) return ERR_NO_CARRIER;
	char *t = u8(tones);
	int ok = *t && t[strspn(t, "0123456789*#ABCD")] == 0;
	free(t);
	return ok ? ERR_NONE : ERR_INVALID_PARAMETER;
}

int aa_GetCallEvent(wch *number, wch *when, int *rejected)
{
	LOCKED;
	Ev *e = current();
	put(number, 64, e->number);
	put(when, 64, e->time);
	*rejected = e->rejected;
	return e->type == EV_INCOMING_CALL;
}

/* --- USSD: the network's stand-in asks for a choice, then answers it and ends the session --- */
int aa_SendUSSD(const wch *command, wch *reply, int *reply_required, int timeout)
{
	LOCKED;
	NEED_PHONE;
	char *c = u8(command), text[256];
	size_t len = strlen(c);
	int ok = len >= 3 && (*c == '*' || *c == '#') && c[len - 1] == '#' && c[strspn(c, "0123456789*#")] == 0;
	snprintf(text, sizeof text, "Service %s\n1 Balance\n2 Data bundle\nReply with your choice.", c);
	free(c);
	*reply_required = 0;
	if (!ok) return ERR_INVALID_PARAMETER;
	put(reply, 1024, text);
	*reply_required = ussd_open = 1;
	return ERR_NONE;
}

int aa_ReplyUSSD(const wch *answer, wch *reply, int *reply_required, int timeout)
{
	LOCKED;
	NEED_PHONE;
	*reply_required = 0;
	if (!ussd_open) return ERR_INVALID_PARAMETER;
	char *a = u8(answer), text[256];
	snprintf(text, sizeof text, "You chose %s. Thank you, the session has ended.", a);
	free(a);
	put(reply, 1024, text);
	ussd_open = 0;
	return ERR_NONE;
}

int aa_ReleaseUSSD(void) { LOCKED; NEED_PHONE; ussd_open = 0; return ERR_NONE; }
