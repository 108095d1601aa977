/* Stand-in for SinusLM.dll, the licence manager. It always refuses: whatever is searched for,
   it answers with a licence list that holds no licence. */
#include <string.h>

static char no_licence[] = "<LICENCES></LICENCES>";

int GetLicence(const char *search, int exact_match, char **list, int *length)
{
    *list = no_licence;
    *length = strlen(no_licence);
    return 0;
}
