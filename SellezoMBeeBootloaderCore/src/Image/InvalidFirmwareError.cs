/*
 * Enumerates the kinds of error an invalid firmware image can report.
 */
namespace Sellezo.MBee.BootloaderCore.Image
{

    public enum InvalidFirmwareError
    {
        Length,
        Rest,
        Signature,
        SellezoHeaderSumm
    }
}
