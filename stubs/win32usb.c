/*
 * Stand-in for the two Windows DLLs that src/Win32Usb.cs calls (hid.dll and user32.dll),
 * for runs under Mono off Windows. It is built as libhid.so and libuser32.so beside the .exe.
 * There is no Windows device notification here: registering succeeds and returns a handle,
 * and no WM_DEVICECHANGE message is ever sent.
 */
#include <stdint.h>
#include <string.h>

typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;

/* The HID device interface class. */
void HidD_GetHidGuid(GUID *guid)
{
    static const GUID hid = { 0x4D1E55B2, 0xF16F, 0x11CF, { 0x88, 0xCB, 0x00, 0x11, 0x11, 0x00, 0x00, 0x30 } };
    memcpy(guid, &hid, sizeof hid);
}

static int registrations;

void *RegisterDeviceNotification(void *recipient, void *filter, int flags)
{
    (void)filter; (void)flags;
    if (recipient == 0) return 0;
    return (void *)(intptr_t)++registrations;
}

int UnregisterDeviceNotification(void *handle)
{
    return handle != 0;
}
