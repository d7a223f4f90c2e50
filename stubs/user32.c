/* Stand-in for user32.dll's RegisterHotKey, which X11 does not have: the build makes
   libuser32.so beside the exe, and the hot key is reported as not registered. */
int RegisterHotKey(void *hWnd, int id, int fsModifiers, int vk)
{
    return 0;
}
