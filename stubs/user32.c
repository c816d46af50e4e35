/*
 * Stand-in for Windows' window manager (user32.dll), for running the game off Windows.
 * It is not a window manager: SendMessage and ReleaseCapture accept the call, report success
 * and move nothing. Built as libuser32.so beside the game.
 */
int SendMessage(void *hWnd, int msg, int wParam, int lParam) { return 0; }
int ReleaseCapture(void) { return 1; }
