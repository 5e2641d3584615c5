/* Stand-in for the Windows calls that BribeRia.dll's DataObject makes: user32's
 * RegisterClipboardFormat, kernel32's GlobalAlloc, GlobalLock, GlobalUnlock, GlobalFree and
 * GlobalSize, and ole32's CreateStreamOnHGlobal, which Mono has not got here. BribeRia.dll.config
 * maps user32.dll, kernel32.dll and ole32.dll to this library (libbriberiawin32.so), built and
 * copied beside BribeRia.dll by win32.targets. */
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

/* ole32's CreateStreamOnHGlobal: an IStream (a COM object: a pointer to its table of methods) over
 * a memory block that grows as it is written. Clones share the block and keep their own position. */
#define S_OK 0
#define E_NOTIMPL ((int)0x80004001)
#define E_NOINTERFACE ((int)0x80004002)
#define E_OUTOFMEMORY ((int)0x8007000E)
#define STG_E_INVALIDFUNCTION ((int)0x80030001)

typedef struct { unsigned int data1; unsigned short data2, data3; unsigned char data4[8]; } GUID;
typedef struct { void *name; unsigned int type; unsigned long long size; unsigned int times[6];
	unsigned int mode, locks; GUID clsid; unsigned int state, reserved; } STATSTG;

typedef struct { int refs, delete_on_release; char *block; size_t size; } Memory;
typedef struct { const void *const *methods; int refs; Memory *memory; size_t position; } Stream;

static Stream *new_stream(Memory *memory, size_t position);

static int QueryInterface(Stream *self, const GUID *iid, void **object)
{
	/* IUnknown {00000000-...}, ISequentialStream {0c733a30-...} and IStream {0000000c-...} */
	static const unsigned char com[8] = { 0xC0, 0, 0, 0, 0, 0, 0, 0x46 };
	if (((iid->data1 == 0 || iid->data1 == 0xC) && iid->data2 == 0 && iid->data3 == 0 && memcmp(iid->data4, com, 8) == 0)
		|| iid->data1 == 0x0c733a30) {
		self->refs++;
		*object = self;
		return S_OK;
	}
	*object = NULL;
	return E_NOINTERFACE;
}

static unsigned int AddRef(Stream *self)
{
	return ++self->refs;
}

static unsigned int Release(Stream *self)
{
	if (--self->refs > 0)
		return self->refs;
	if (--self->memory->refs == 0) {
		if (self->memory->delete_on_release)
			GlobalFree(self->memory->block);
		free(self->memory);
	}
	free(self);
	return 0;
}

static int resize(Memory *memory, size_t size)
{
	char *block;
	if (size > GlobalSize(memory->block)) {
		block = realloc(memory->block - HEADER, HEADER + size);
		if (block == NULL)
			return E_OUTOFMEMORY;
		*(size_t *)block = size;
		memory->block = block + HEADER;
	}
	if (size > memory->size)
		memset(memory->block + memory->size, 0, size - memory->size);
	memory->size = size;
	return S_OK;
}

static int Read(Stream *self, void *buffer, unsigned int count, unsigned int *read)
{
	size_t left = self->position < self->memory->size ? self->memory->size - self->position : 0;
	if (count > left)
		count = (unsigned int)left;
	memcpy(buffer, self->memory->block + self->position, count);
	self->position += count;
	if (read != NULL)
		*read = count;
	return S_OK;
}

static int Write(Stream *self, const void *buffer, unsigned int count, unsigned int *written)
{
	if (self->position + count > self->memory->size && resize(self->memory, self->position + count) != S_OK)
		return E_OUTOFMEMORY;
	memcpy(self->memory->block + self->position, buffer, count);
	self->position += count;
	if (written != NULL)
		*written = count;
	return S_OK;
}

static int Seek(Stream *self, long long move, unsigned int origin, unsigned long long *position)
{
	long long from = origin == 0 ? 0 : origin == 1 ? (long long)self->position : (long long)self->memory->size;
	if (origin > 2 || from + move < 0)
		return STG_E_INVALIDFUNCTION;
	self->position = (size_t)(from + move);
	if (position != NULL)
		*position = self->position;
	return S_OK;
}

static int SetSize(Stream *self, unsigned long long size)
{
	return resize(self->memory, (size_t)size);
}

static int NotImplemented(void)
{
	return E_NOTIMPL;
}

static int Commit(Stream *self, unsigned int flags)
{
	return S_OK;
}

static int Stat(Stream *self, STATSTG *stat, unsigned int flags)
{
	memset(stat, 0, sizeof *stat);
	stat->type = 2; /* STGTY_STREAM */
	stat->size = self->memory->size;
	return S_OK;
}

static int Clone(Stream *self, Stream **clone)
{
	self->memory->refs++;
	*clone = new_stream(self->memory, self->position);
	return S_OK;
}

/* IUnknown, ISequentialStream and IStream's methods in their order: CopyTo, Revert, LockRegion and
 * UnlockRegion are not called. */
static const void *const stream_methods[] = { QueryInterface, AddRef, Release, Read, Write, Seek, SetSize,
	NotImplemented, Commit, NotImplemented, NotImplemented, NotImplemented, Stat, Clone };

static Stream *new_stream(Memory *memory, size_t position)
{
	Stream *stream = calloc(1, sizeof *stream);
	stream->methods = stream_methods;
	stream->refs = 1;
	stream->memory = memory;
	stream->position = position;
	return stream;
}

/* With no block given, the stream makes its own, empty one. */
int CreateStreamOnHGlobal(void *block, int delete_on_release, Stream **stream)
{
	Memory *memory = calloc(1, sizeof *memory);
	if (memory == NULL || (block == NULL && (block = GlobalAlloc(0, 0)) == NULL))
		return E_OUTOFMEMORY;
	memory->refs = 1;
	memory->delete_on_release = delete_on_release;
	memory->block = block;
	memory->size = GlobalSize(block);
	*stream = new_stream(memory, 0);
	return S_OK;
}
