/* Stand-in for the Windows calls that BribeRia.dll's DataObject makes: user32's
 * RegisterClipboardFormat and kernel32's GlobalAlloc, GlobalLock, GlobalUnlock, GlobalFree and
 * GlobalSize, which Mono has not got here. BribeRia.dll.config maps user32.dll and kernel32.dll to
 * this library (libbriberiawin32.so), built and copied beside BribeRia.dll by win32.targets. */
#include <stdlib.h>
#include <string.h>

#define FIRST_FORMAT 0xC000
#define MAX_FORMATS 0x4000

static char *formats[MAX_FORMATS];
static int format_count;

/* The same id for the same name; a new name gets the next id from 0xC000 up, 0 when none is left. */
unsigned short RegisterClipboardFormat(const char *name)
{
	int i;
	if (name == NULL || *name == '\0')
		return 0;
	for (i = 0; i < format_count; i++)
		if (strcmp(formats[i], name) == 0)
			return FIRST_FORMAT + i;
	if (format_count == MAX_FORMATS)
		return 0;
	formats[format_count] = strdup(name);
	return FIRST_FORMAT + format_count++;
}

/* A block is its size followed, 16 bytes on, by the memory; the handle is the memory itself. */
#define HEADER 16

void *GlobalAlloc(unsigned int flags, int bytes)
{
	char *block = calloc(1, HEADER + (size_t)bytes);
	if (block == NULL)
		return NULL;
	*(size_t *)block = (size_t)bytes;
	return block + HEADER;
}

void *GlobalLock(void *handle)
{
	return handle;
}

int GlobalUnlock(void *handle)
{
	return 0;
}

void *GlobalFree(void *handle)
{
	if (handle != NULL)
		free((char *)handle - HEADER);
	return NULL;
}

unsigned int GlobalSize(void *handle)
{
	return handle == NULL ? 0 : (unsigned int)*(size_t *)((char *)handle - HEADER);
}
