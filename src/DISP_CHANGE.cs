/*
 * Display-change result codes; only zero, meaning success, is declared.
 */
namespace ScreenRotator
{
    internal enum DISP_CHANGE
    {
        DISP_CHANGE_SUCCESSFUL = 0
    }
}
