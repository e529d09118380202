/*
 * Declares a request made over an IBslPort that yields a BlpFrame; the second overload adds
 * cancellation, an external event and a timeout.
 */
namespace Sellezo.MBee.BootloaderCore.Frame
{
    public interface IRequest
    {
        BlpFrame Request(PortComm.IBslPort port);

        BlpFrame Request(PortComm.IBslPort port, System.Threading.CancellationToken token, System.Threading.AutoResetEvent externalSemaphore = null, int timeout = BlpFrameRequest.TIMEOUT_MS);
    }
}
