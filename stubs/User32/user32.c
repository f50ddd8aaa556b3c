/* Stand-in for user32.dll's GetForegroundWindow under Mono, which has no user32: there is no foreground
   window to own the dialogs, so it answers none (a null handle) and the dialogs open without an owner. */
void *GetForegroundWindow(void)
{
    return 0;
}
