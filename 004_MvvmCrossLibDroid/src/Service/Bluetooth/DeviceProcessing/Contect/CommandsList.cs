/*
 * Byte constants for a device protocol: single-bit flags, masks keeping bits 0 to 3 (0x0F) or 0 to
 * 6 (0x7F), and named command byte values.
 */
namespace MvvmCrossLib.Droid.Service.Bluetooth.DeviceProcessing.Contect
{
    public enum DataBits
    {
        BIT_0 = 0x01,
        BIT_1 = 0x02,
        BIT_2 = 0x04,
        BIT_3 = 0x08,
        BIT_4 = 0x10,
        BIT_5 = 0x20,
        BIT_6 = 0x40,
        BIT_7 = 0x80,
        MASK_ZERO_TO_THREE_BITS = 0x0F,
        MASK_ZERO_TO_SIX_BITS = 0x7F
    }

    public enum ContectCommand
    {
        START_DATA = 0xA1,
        STOP_DATA = 0xA2,
        STAY_CONNECTED = 0xAF,
        SEND_USER_INFORMATION = 0xAB,

        PADDING = 0x80,
        COMMAND_FOLLOWS = 0x7D,
    }
}
