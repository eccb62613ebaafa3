/*
 * Stand-in for the CE system library coredll.dll: only GetDiskFreeSpaceEx, which the
 * programs call to tell the SD card from the internal storage. It answers from statvfs(3)
 * of the path, with the CE path's backslashes turned into slashes.
 */
#include <stdint.h>
#include <string.h>
#include <sys/statvfs.h>

int GetDiskFreeSpaceEx(const char *lpDirectoryName, uint64_t *lpFreeBytesAvailable,
	uint64_t *lpTotalNumberOfBytes, uint64_t *lpTotalNumberOfFreeBytes)
{
	char path[4096];
	struct statvfs st;
	size_t i;

	*lpFreeBytesAvailable = 0;
	*lpTotalNumberOfBytes = 0;
	*lpTotalNumberOfFreeBytes = 0;
	if (lpDirectoryName == NULL || strlen(lpDirectoryName) >= sizeof(path))
		return 0;
	strcpy(path, lpDirectoryName);
	for (i = 0; path[i] != '\0'; i++)
		if (path[i] == '\\')
			path[i] = '/';
	if (statvfs(path, &st) != 0)
		return 0;

	*lpFreeBytesAvailable = (uint64_t)st.f_bavail * st.f_frsize;
	*lpTotalNumberOfBytes = (uint64_t)st.f_blocks * st.f_frsize;
	*lpTotalNumberOfFreeBytes = (uint64_t)st.f_bfree * st.f_frsize;
	return 1;
}
