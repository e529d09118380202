/*
 * Exception for firmware files and images that fail a check. It derives from IOException and can
 * carry an InvalidFirmwareError as its HResult, with a generic message when only the error is
 * given. Verification uses the (message, int) form with the block index as HResult.
 */
using System.IO;
using System.Runtime.Serialization;

namespace Sellezo.MBee.BootloaderCore.Image
{
    [System.Serializable]
    public class FirmwareConstraintsException : IOException
    {
        const string INSUFFICIENT_FILE_IMAGE = "The file is not a firmware image or corrupted.";

        public FirmwareConstraintsException() { }
        public FirmwareConstraintsException(string message) : base(message) { }
        public FirmwareConstraintsException(string message, System.Exception innerException) : base(message, innerException) { }
        protected FirmwareConstraintsException(
            SerializationInfo info,
            StreamingContext context) : base(info, context) { }
        public FirmwareConstraintsException(string message, int hresult) : base(message, hresult) { }
        public FirmwareConstraintsException(string message, InvalidFirmwareError hresult) : base(message, (int)hresult) { }
        public FirmwareConstraintsException(InvalidFirmwareError hresult) : base(INSUFFICIENT_FILE_IMAGE, (int)hresult) { }
    }
}
