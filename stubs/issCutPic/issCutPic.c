/* Stand-in for the screen-capture tool issCutPic, which Linux lacks. Built with gcc into a program of
   that name on the PATH of the start command. It stays running until the program ends it, and it
   puts no image on the clipboard: Mono's X11 clipboard cannot carry an image between processes. */
#include <unistd.h>

int main(void)
{
    for (;;)
    {
        pause();
    }
}
