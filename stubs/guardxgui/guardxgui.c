/*
 * Stand-in for guardxgui.dll, the vendor's native GUI helper library of the evlevel GUI, which
 * can't be had here (mapped by <dllmap> in evlevel.exe.config). It does the real work where the
 * callers need it: the string list and the Cfg* calls of cconfigfile.cs keep a configuration of
 * "path=value" lines (paths compare without case, a section is a path and all paths below it).
 * GuardxGuiCheckIfMyappRunning looks for another program's window, which can't be seen here: it
 * finds none. MyGetCrc32FromCSID is the CRC-32 of this machine's id (/etc/machine-id, else the
 * host name), as the service stand-in's (stubs/guardxlib/NativeModule.cs). isMail checks an
 * e-mail address as the send-to-lab dialog needs: local@domain.tld, no blanks.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <unistd.h>

typedef struct
{
	char **lines;
	int count;
	int capacity;
	char *value; /* the value CfgReadParam gave last; kept until the next read */
} stringlist;

void *CreateMyStringList(void)
{
	return calloc(1, sizeof(stringlist));
}

void *DeleteMyStringList(stringlist *list)
{
	if (list != NULL)
	{
		for (int i = 0; i < list->count; i++)
			free(list->lines[i]);
		free(list->lines);
		free(list->value);
		free(list);
	}
	return NULL;
}

void AddLineMyStringList(const char *line, stringlist *list)
{
	if (list->count == list->capacity)
	{
		list->capacity = list->capacity ? list->capacity * 2 : 64;
		list->lines = realloc(list->lines, list->capacity * sizeof(char *));
	}
	list->lines[list->count++] = strdup(line ? line : "");
}

/* Adds the lines of a file (a Windows path: backslashes are separators); gives their number or -1. */
int AddLinesMyStringList(const char *fileName, stringlist *list)
{
	char *path = strdup(fileName), *line = NULL;
	size_t size = 0;
	ssize_t length;
	int added = 0;
	for (char *c = path; *c; c++)
		if (*c == '\\')
			*c = '/';
	FILE *file = fopen(path, "r");
	free(path);
	if (file == NULL)
		return -1;
	while ((length = getline(&line, &size, file)) >= 0)
	{
		while (length > 0 && (line[length - 1] == '\n' || line[length - 1] == '\r'))
			line[--length] = 0;
		AddLineMyStringList(line, list);
		added++;
	}
	free(line);
	fclose(file);
	return added;
}

int GetCountMyStringList(stringlist *list)
{
	return list->count;
}

const char *GetLineMyStringList(int index, stringlist *list)
{
	return index >= 0 && index < list->count ? list->lines[index] : NULL;
}

static int Find(stringlist *list, const char *path)
{
	size_t n = strlen(path);
	for (int i = 0; i < list->count; i++)
		if (strncasecmp(list->lines[i], path, n) == 0 && list->lines[i][n] == '=')
			return i;
	return -1;
}

void CfgWriteParam(const char *value, const char *path, stringlist *list)
{
	char *line = malloc(strlen(path) + strlen(value ? value : "") + 2);
	sprintf(line, "%s=%s", path, value ? value : "");
	int i = Find(list, path);
	if (i < 0)
	{
		AddLineMyStringList(line, list);
		free(line);
	}
	else
	{
		free(list->lines[i]);
		list->lines[i] = line;
	}
}

int CfgReadParam(char **value, const char *path, stringlist *list)
{
	int i = Find(list, path);
	if (i < 0)
		return 0;
	free(list->value);
	list->value = strdup(list->lines[i] + strlen(path) + 1);
	*value = list->value;
	return 1;
}

/* Removes path and every path below it ("path/..."); true when a line went. */
int CfgDeleteSection(const char *path, stringlist *list)
{
	size_t n = strlen(path);
	int kept = 0, removed = 0;
	for (int i = 0; i < list->count; i++)
	{
		char *line = list->lines[i];
		if (strncasecmp(line, path, n) == 0 && (line[n] == '=' || line[n] == '/'))
		{
			free(line);
			removed = 1;
		}
		else
			list->lines[kept++] = line;
	}
	list->count = kept;
	return removed;
}

void *GuardxGuiCheckIfMyappRunning(const char *title, const char *moduleFileName, void *excludeWindow)
{
	return NULL;
}

int MyGetCrc32FromCSID(void)
{
	char id[256] = "";
	FILE *file = fopen("/etc/machine-id", "r");
	if (file == NULL || fgets(id, sizeof id, file) == NULL)
		gethostname(id, sizeof id - 1);
	if (file != NULL)
		fclose(file);
	id[strcspn(id, "\r\n")] = 0;
	unsigned int crc = 0xFFFFFFFFu;
	for (const unsigned char *b = (const unsigned char *)id; *b; b++)
	{
		crc ^= *b;
		for (int i = 0; i < 8; i++)
			crc = (crc >> 1) ^ (0xEDB88320u & -(crc & 1));
	}
	return (int)~crc;
}

int isMail(const char *value)
{
	const char *at = value == NULL ? NULL : strchr(value, '@');
	if (at == NULL || at == value || strchr(at + 1, '@') != NULL || strpbrk(value, " \t\r\n") != NULL)
		return 0;
	const char *dot = strrchr(at + 1, '.');
	return dot != NULL && dot > at + 1 && dot[1] != 0 && at[1] != '.';
}
