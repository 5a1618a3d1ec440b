/* Stand-in for the Windows display-settings API of user32.dll, so that ScreenRotator's code
   runs off Windows. Two displays, the second of them primary, each with its own orientation. */
#include <string.h>

typedef struct { int x, y; } POINTL;

typedef struct
{
    char dmDeviceName[32];
    short dmSpecVersion, dmDriverVersion, dmSize, dmDriverExtra;
    int dmFields;
    POINTL dmPosition;
    int dmDisplayOrientation, dmDisplayFixedOutput;
    short dmColor, dmDuplex, dmYResolution, dmTTOption, dmCollate;
    char dmFormName[32];
    short dmLogPixels;
    int dmBitsPerPel, dmPelsWidth, dmPelsHeight, dmDisplayFlags, dmDisplayFrequency;
    int dmICMMethod, dmICMIntent, dmMediaType, dmDitherType, dmReserved1, dmReserved2;
    int dmPanningWidth, dmPanningHeight;
} DEVMODE;

typedef struct
{
    int cb;
    char DeviceName[32], DeviceString[128];
    int StateFlags;
    char DeviceID[128], DeviceKey[128];
} DISPLAY_DEVICE;

static struct { const char *name; int stateFlags; int orientation; } displays[] =
{
    { "\\\\.\\DISPLAY1", 1, 0 },
    { "\\\\.\\DISPLAY2", 5, 1 },
};

#define DISPLAY_COUNT (sizeof displays / sizeof displays[0])

static int find(const char *name)
{
    for (int i = 0; i < (int)DISPLAY_COUNT; ++i)
    {
        if (name && strcmp(name, displays[i].name) == 0)
            return i;
    }
    return -1;
}

int EnumDisplayDevices(const char *device, unsigned int devNum, DISPLAY_DEVICE *dd, unsigned int flags)
{
    if (devNum >= DISPLAY_COUNT)
        return 0;
    strcpy(dd->DeviceName, displays[devNum].name);
    dd->StateFlags = displays[devNum].stateFlags;
    return 1;
}

int EnumDisplaySettings(const char *deviceName, int modeNum, DEVMODE *dm)
{
    int i = find(deviceName);
    if (i < 0)
        return 0;
    dm->dmSize = sizeof(DEVMODE);
    dm->dmDisplayOrientation = displays[i].orientation;
    return 1;
}

int ChangeDisplaySettingsEx(const char *deviceName, DEVMODE *dm, void *hwnd, unsigned int flags, void *lParam)
{
    int i = find(deviceName);
    if (i < 0)
        return -1;
    displays[i].orientation = dm->dmDisplayOrientation;
    return 0;
}
