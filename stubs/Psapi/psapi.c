/* Stand-in for Windows' psapi.dll, of which 011 SimViewerController.Open P/Invokes EmptyWorkingSet to give the memory
 * the process no longer uses back to the system before a session opens. Here: glibc's malloc_trim does that work. */
#include <malloc.h>

int EmptyWorkingSet(void *process)
{
    malloc_trim(0);
    return 1;
}
