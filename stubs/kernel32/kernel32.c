/* Stands in for Windows' kernel32.dll GetVolumeInformation under Mono: the volume serial is the
   file system id of the root file system (statvfs f_fsid); the other outputs are left as they are. */
#include <sys/statvfs.h>

long GetVolumeInformation(const char *pathName, char *volumeNameBuffer, unsigned int volumeNameSize,
                          unsigned int *volumeSerialNumber, unsigned int *maximumComponentLength,
                          unsigned int *fileSystemFlags, char *fileSystemNameBuffer, unsigned int fileSystemNameSize)
{
    struct statvfs st;
    if (statvfs("/", &st) != 0)
        return 0;
    *volumeSerialNumber = (unsigned int)st.f_fsid;
    return 1;
}
