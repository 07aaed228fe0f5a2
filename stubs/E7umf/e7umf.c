/* Stand-in for the UHF RFID reader's vendor library E7umf.DLL: no reader is attached here.
   The reader's field is the text file named by the environment variable E7UMF_TAGS, one tag a
   line: its EPC in hex, then optionally a space and how many times one round reads it (default 1).
   The reader counts as plugged in while that file exists. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define VERSION "Stand-in reader V1.0"
#define SERIAL "00000001"

static int open_handle = 0;
static int last_handle = 0;

static FILE *open_field(void)
{
  const char *path = getenv("E7UMF_TAGS");
  return path ? fopen(path, "r") : NULL;
}

static int plugged(void)
{
  FILE *field = open_field();
  if (!field)
    return 0;
  fclose(field);
  return 1;
}

static int is_open(int icdev)
{
  return open_handle != 0 && icdev == open_handle;
}

int uhf_connect(short port, int baud)
{
  if (!plugged())
    return -1;
  open_handle = ++last_handle;
  return open_handle;
}

int uhf_disconnect(int icdev)
{
  if (!is_open(icdev) || !plugged())
    return 1;
  open_handle = 0;
  return 0;
}

int uhf_commandlink(int icdev, unsigned char slen, unsigned char *sbuff, unsigned char *rlen, unsigned char *rbuff)
{
  if (!is_open(icdev) || !plugged() || slen != 3 || sbuff[0] != 2 || sbuff[1] != 2)
    return 1;
  if (sbuff[2] == 0xA1)
  {
    /* Version: length byte (text length + 3), three header bytes, the text from rbuff[4]. */
    int len = (int) strlen(VERSION);
    rbuff[0] = (unsigned char) (len + 3);
    rbuff[1] = 2;
    rbuff[2] = 0xA1;
    rbuff[3] = 0;
    memcpy(rbuff + 4, VERSION, len);
    rlen[0] = (unsigned char) (len + 4);
    return 0;
  }
  if (sbuff[2] == 0xA4)
  {
    /* Serial: 8 characters at rbuff[12..19]. */
    memset(rbuff, 0, 12);
    rbuff[0] = 19;
    rbuff[1] = 2;
    rbuff[2] = 0xA4;
    memcpy(rbuff + 12, SERIAL, 8);
    rlen[0] = 20;
    return 0;
  }
  return 1;
}

int uhf_inventory(int icdev, int *tagCount, int *datalen, unsigned char *pDataR)
{
  struct timespec round = { 0, 50 * 1000 * 1000 };
  char line[256];
  int count = 0, pos = 0;
  FILE *field;
  tagCount[0] = 0;
  datalen[0] = 0;
  if (!is_open(icdev) || !(field = open_field()))
  {
    nanosleep(&round, NULL);
    return 1;
  }
  while (fgets(line, sizeof line, field))
  {
    /* Each record: EPC length + 1, reads this round, the EPC bytes. */
    int digits = (int) strcspn(line, " \r\n");
    int reads = line[digits] == ' ' ? atoi(line + digits + 1) : 1;
    int len = digits / 2, i;
    if (len == 0)
      continue;
    if (len > 62)
      len = 62;
    if (pos + len + 2 > 4096)
      break;
    pDataR[pos] = (unsigned char) (len + 1);
    pDataR[pos + 1] = (unsigned char) reads;
    for (i = 0; i < len; ++i)
      sscanf(line + 2 * i, "%2hhx", pDataR + pos + 2 + i);
    pos += len + 2;
    ++count;
  }
  fclose(field);
  /* The round takes its time after the field was read, as a reader's does once it has begun. */
  nanosleep(&round, NULL);
  tagCount[0] = count;
  datalen[0] = pos;
  return 0;
}
