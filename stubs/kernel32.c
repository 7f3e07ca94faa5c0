/* Stand-in for the three Windows loader calls of kernel32.dll that GarnovelBase imports
 * (LoadLibrary, GetProcAddress, FreeLibrary), on top of the POSIX dynamic loader.
 * TorvaRix.dll.config maps DllImport("kernel32.dll") to this library under Mono. */
#include <dlfcn.h>

void *LoadLibrary(const char *path)
{
	return dlopen(path, RTLD_NOW);
}

void *GetProcAddress(void *handle, const char *name)
{
	return dlsym(handle, name);
}

void *FreeLibrary(void *handle)
{
	return (void *)(long)(dlclose(handle) == 0);
}
