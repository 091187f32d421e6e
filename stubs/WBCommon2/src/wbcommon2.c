/* Stand-in for the native WBCommon2.dll: the env-file entry points that beldaNor.CWBCommon calls.
 * An env file is a plain UTF-8 text file of "key=value" lines, one per key, in the order the keys
 * were first set; keys are paths such as "Point3/X" or "Form1/Control2/Text" and match without
 * regard to case. In a value, '\' is written "\\" and a line break "\n" or "\r". Open reads the
 * file if it exists (a missing file starts empty), Flush writes it, Close writes it if it changed.
 * Paths may use '\' as separator; a path part whose case differs from the disk's still matches. */
#define _GNU_SOURCE
#include <ctype.h>
#include <dirent.h>
#include <locale.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>

typedef struct { char *key, *value; } Entry;
typedef struct { char *path; Entry *items; int count, cap; int *slots, nslots; int dirty; } EnvFile;

#define MAX_FILES 256
static EnvFile *files[MAX_FILES];
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int lastError;

static unsigned hashKey(const char *s) { unsigned h = 5381; while (*s) h = h * 33 + (unsigned char)tolower((unsigned char)*s++); return h; }

/* Index of key in f->items, or -1; *slot gets the hash slot where it is or would go. */
static int findKey(EnvFile *f, const char *key, int *slot)
{
  int i = hashKey(key) & (f->nslots - 1);
  while (f->slots[i] >= 0 && strcasecmp(f->items[f->slots[i]].key, key) != 0) i = (i + 1) & (f->nslots - 1);
  if (slot) *slot = i;
  return f->slots[i];
}

static void rehash(EnvFile *f)
{
  int i, s;
  free(f->slots);
  f->nslots = f->nslots ? f->nslots * 2 : 64;
  f->slots = malloc(sizeof(int) * f->nslots);
  memset(f->slots, 0xff, sizeof(int) * f->nslots);
  for (i = 0; i < f->count; i++) { findKey(f, f->items[i].key, &s); f->slots[s] = i; }
}

static void setValue(EnvFile *f, const char *key, const char *value)
{
  int slot, i = findKey(f, key, &slot);
  if (i >= 0) { free(f->items[i].value); f->items[i].value = strdup(value); return; }
  if (f->count == f->cap) { f->cap = f->cap ? f->cap * 2 : 64; f->items = realloc(f->items, sizeof(Entry) * f->cap); }
  f->items[f->count].key = strdup(key);
  f->items[f->count].value = strdup(value);
  f->slots[slot] = f->count++;
  if (f->count * 2 > f->nslots) rehash(f);
}

static EnvFile *handleFile(int h) { return (h > 0 && h <= MAX_FILES) ? files[h - 1] : NULL; }

static const char *getValue(int h, const char *key)
{
  EnvFile *f = handleFile(h);
  int i = (f && key) ? findKey(f, key, NULL) : -1;
  return i >= 0 ? f->items[i].value : NULL;
}

/* Turns '\' into '/' and, part by part, takes the name on disk that differs only in case. */
static char *resolvePath(const char *path)
{
  char *p = strdup(path), *c, *part;
  struct stat st;
  struct dirent *e;
  DIR *d;
  for (c = p; *c; c++) if (*c == '\\') *c = '/';
  for (part = p; part; part = c ? c + 1 : NULL) {
    if ((c = strchr(part, '/')) != NULL) *c = 0;
    if (*part && stat(p, &st) != 0) {
      if (part > p) part[-1] = 0;
      d = opendir(part == p ? "." : part - 1 == p ? "/" : p);
      if (part > p) part[-1] = '/';
      while (d && (e = readdir(d)) != NULL)
        if (strcasecmp(e->d_name, part) == 0) { strcpy(part, e->d_name); break; }
      if (d) closedir(d);
    }
    if (c) *c = '/';
  }
  return p;
}

static int writeFile(EnvFile *f)
{
  FILE *fp = fopen(f->path, "w");
  int i;
  const char *v;
  if (!fp) { lastError = 1; return 0; }
  for (i = 0; i < f->count; i++) {
    fprintf(fp, "%s=", f->items[i].key);
    for (v = f->items[i].value; *v; v++) {
      if (*v == '\\') fputs("\\\\", fp); else if (*v == '\n') fputs("\\n", fp);
      else if (*v == '\r') fputs("\\r", fp); else fputc(*v, fp);
    }
    fputc('\n', fp);
  }
  f->dirty = 0;
  return fclose(fp) == 0;
}

static void readFile(EnvFile *f, FILE *fp)
{
  char *line = NULL, *eq, *r, *w;
  size_t size = 0;
  ssize_t n;
  while ((n = getline(&line, &size, fp)) > 0) {
    while (n > 0 && (line[n - 1] == '\n' || line[n - 1] == '\r')) line[--n] = 0;
    if ((eq = strchr(line, '=')) == NULL) continue;
    *eq = 0;
    for (r = w = eq + 1; *r; r++, w++) {
      if (*r == '\\' && r[1]) { r++; *w = *r == 'n' ? '\n' : *r == 'r' ? '\r' : *r; } else *w = *r;
    }
    *w = 0;
    setValue(f, line, eq + 1);
  }
  free(line);
}

int WBEVOpenFile(const char *path, int *handle)
{
  int i, ok = 0;
  EnvFile *f;
  FILE *fp;
  if (!path || !*path || !handle) { lastError = 1; return 0; }
  f = calloc(1, sizeof(EnvFile));
  f->path = resolvePath(path);
  rehash(f);
  if ((fp = fopen(f->path, "r")) != NULL) { readFile(f, fp); fclose(fp); }
  pthread_mutex_lock(&lock);
  for (i = 0; i < MAX_FILES && !ok; i++)
    if (!files[i]) { files[i] = f; *handle = i + 1; ok = 1; }
  pthread_mutex_unlock(&lock);
  lastError = ok ? 0 : 1;
  return ok;
}

int WBEVFlush(int h)
{
  EnvFile *f = handleFile(h);
  int ok;
  pthread_mutex_lock(&lock);
  ok = f ? writeFile(f) : 0;
  pthread_mutex_unlock(&lock);
  return ok;
}

int WBEVClose(int h)
{
  EnvFile *f = handleFile(h);
  int i, ok = 1;
  if (!f) return 0;
  pthread_mutex_lock(&lock);
  if (f->dirty) ok = writeFile(f);
  files[h - 1] = NULL;
  pthread_mutex_unlock(&lock);
  for (i = 0; i < f->count; i++) { free(f->items[i].key); free(f->items[i].value); }
  free(f->items); free(f->slots); free(f->path); free(f);
  return ok;
}

int WBEVCheckKeyExist(int h, const char *key)
{
  int found;
  pthread_mutex_lock(&lock);
  found = getValue(h, key) != NULL;
  pthread_mutex_unlock(&lock);
  return found;
}

int WBEVGetString(int h, const char *key, char *buf, int size, const char *def)
{
  const char *v;
  pthread_mutex_lock(&lock);
  v = getValue(h, key);
  if (!v) v = def ? def : "";
  if (buf && size > 0) { strncpy(buf, v, size - 1); buf[size - 1] = 0; }
  pthread_mutex_unlock(&lock);
  return 1;
}

/* Numbers are written and read in the C locale, so a file reads back the same on any machine. */
static locale_t cLocale(void)
{
  static locale_t loc;
  if (!loc) loc = newlocale(LC_NUMERIC_MASK, "C", (locale_t)0);
  return loc;
}

double WBEVGetDouble(int h, const char *key, double def)
{
  const char *v;
  char *end;
  double d = def;
  pthread_mutex_lock(&lock);
  if ((v = getValue(h, key)) != NULL) { d = strtod_l(v, &end, cLocale()); if (end == v) d = def; }
  pthread_mutex_unlock(&lock);
  return d;
}

int WBEVGetInteger(int h, const char *key, int def)
{
  const char *v;
  char *end;
  long n = def;
  pthread_mutex_lock(&lock);
  if ((v = getValue(h, key)) != NULL) { n = strtol(v, &end, 10); if (end == v) n = def; }
  pthread_mutex_unlock(&lock);
  return (int)n;
}

int WBEVGetBoolean(int h, const char *key, int def)
{
  const char *v;
  int b = def;
  pthread_mutex_lock(&lock);
  if ((v = getValue(h, key)) != NULL)
    b = (strcasecmp(v, "true") == 0 || atoi(v) != 0) ? 1 : (strcasecmp(v, "false") == 0 || isdigit((unsigned char)*v)) ? 0 : def;
  pthread_mutex_unlock(&lock);
  return b;
}

int WBEVSetString(int h, const char *key, const char *value)
{
  EnvFile *f;
  int ok;
  pthread_mutex_lock(&lock);
  f = handleFile(h);
  ok = f && key;
  if (ok) { setValue(f, key, value ? value : ""); f->dirty = 1; }
  pthread_mutex_unlock(&lock);
  lastError = ok ? 0 : 1;
  return ok;
}

int WBEVSetInteger(int h, const char *key, int value)
{
  char s[16];
  snprintf(s, sizeof s, "%d", value);
  return WBEVSetString(h, key, s);
}

int WBEVSetBoolean(int h, const char *key, int value) { return WBEVSetString(h, key, value ? "1" : "0"); }

/* The shortest of %.15g and %.17g that reads back as the same double. */
int WBEVSetDouble(int h, const char *key, double value)
{
  char s[40];
  locale_t old = uselocale(cLocale());
  snprintf(s, sizeof s, "%.15g", value);
  if (strtod(s, NULL) != value) snprintf(s, sizeof s, "%.17g", value);
  uselocale(old);
  return WBEVSetString(h, key, s);
}

int SpelGetLastError(void) { return lastError; }
