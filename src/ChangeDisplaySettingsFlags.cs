/*
 * Display-settings change flags; only zero, meaning no flags, is declared.
 */
namespace ScreenRotator
{
    internal enum ChangeDisplaySettingsFlags
    {
        CDS_NONE = 0
    }
}
