/*
 * Stand-in for the Windows API entry points (user32, shell32) that the evlevel GUI imports,
 * which Mono can't load (mapped by <dllmap> in evlevel.exe.config). Windows of other programs
 * can't be reached here: SendMessage, ShowWindow and SetForegroundWindow change nothing and
 * answer 0. ShellExecuteA opens the file or address with xdg-open where it is installed and
 * answers 42, a success value (above 32) as the callers test it; else 2 (file not found).
 */
#include <stdlib.h>
#include <string.h>
#include <unistd.h>
#include <sys/wait.h>

int SendMessage(void *window, int message, void *wParam, void *lParam)
{
	return 0;
}

int ShowWindow(void *window, int command)
{
	return 0;
}

int SetForegroundWindow(void *window)
{
	return 0;
}

static int Installed(const char *program)
{
	const char *path = getenv("PATH");
	char file[4096];
	while (path != NULL && *path)
	{
		const char *end = strchr(path, ':');
		size_t n = end ? (size_t)(end - path) : strlen(path);
		if (n + strlen(program) + 2 < sizeof file)
		{
			memcpy(file, path, n);
			file[n] = '/';
			strcpy(file + n + 1, program);
			if (access(file, X_OK) == 0)
				return 1;
		}
		path = end ? end + 1 : NULL;
	}
	return 0;
}

void *ShellExecuteA(void *window, const char *operation, const char *file, const char *parameters, const char *directory, int showCommand)
{
	if (file == NULL || !Installed("xdg-open"))
		return (void *)2;
	char *target = strdup(file);
	if (strstr(target, "://") == NULL)
		for (char *c = target; *c; c++)
			if (*c == '\\')
				*c = '/';
	/* The opener runs in a grandchild, so no child is left to wait for. */
	pid_t child = fork();
	if (child == 0)
	{
		if (fork() == 0)
		{
			execlp("xdg-open", "xdg-open", target, (char *)NULL);
			_exit(127);
		}
		_exit(0);
	}
	free(target);
	if (child < 0)
		return (void *)2;
	waitpid(child, NULL, 0);
	return (void *)42;
}
