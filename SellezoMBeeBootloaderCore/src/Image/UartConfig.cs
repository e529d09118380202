/*
 * Holds the two raw UART setting bytes read from a bootloader descriptor, next to the list of baud
 * rates and the flow-control codes whose Description texts GetDescription can show.
 */
using System.ComponentModel;

namespace Sellezo.MBee.BootloaderCore.Image
{
    public struct UartConfig
    {
        public static readonly int[] BaudRates = { 9600, 19200, 38400, 57600, 115200, 230400 };

        public enum HardwareFlowControl : byte
        {
            [Description("None")]
            None = 0,
            [Description("RTS/CTS")]
            RtsCts = 1
        }

        public UartConfig(byte baudRateIndex, byte flowControl)
        {
            BaudRateIndex = baudRateIndex;
            FlowControl = flowControl;
        }
        public byte BaudRateIndex { get; }
        public byte FlowControl { get; }
    }
}
