namespace Sellezo.MBee.BootloaderCore.Image
{
    /// <summary>
    /// Reports whether a firmware image is present in the device flash.
    /// </summary>
    public interface IImagePresented
    {
        /// <summary>
        /// Gets a value indicating whether the firmware is present in the inside flash.
        /// </summary>
        bool FlashImagePresented { get; }
    }
}
