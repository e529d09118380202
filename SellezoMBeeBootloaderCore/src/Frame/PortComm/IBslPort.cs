namespace Sellezo.MBee.BootloaderCore.Frame.PortComm
{
    using System;
    using Port = System.IO.Ports;

    /// <summary>
    /// Represents communication port abstraction for accessing physical SELLEZO board.
    /// </summary>
    public interface IBslPort : IDisposable
    {
        /// <summary>
        /// Occurs when complete, valid OFD BSL Protocol data frame is recieved.
        /// </summary>
        event EventHandler<FrameReceivedEventArgs> FrameReceived;

        /// <summary>
        /// Occurs when error relevant to the physical link is detected.
        /// </summary>
        event EventHandler<Port.SerialErrorReceivedEventArgs> ErrorReceived;

        /// <summary>
        /// Gets a value indicating whether the current physical port established. If true, implies read and write operations are permitted. 
        /// </summary>
        bool IsOpen { get; }

        /// <summary>
        /// Gets or sets the current port name.
        /// </summary>
        string PortName { get; set; }

        /// <summary>
        /// Establishes the current physical port.
        /// </summary>
        void Open();

        /// <summary>
        /// Closes the current physical port.
        /// </summary>
        void Close();

        /// <summary>
        /// Writes the OFD BSL Protocol data frame to the physical link.
        /// </summary>
        /// <param name="frame">An instance of <see cref="BlpFrame"/>.</param>
        void Write(BlpFrame frame);
    }

    /// <summary>
    /// Interface of the helper facility providing the validation algorithm for OFD BSL Proto payload.
    /// Designated for the physical link data preprocessing. Incapsulates the splitting diagram.
    /// </summary>
    public interface IRxSplitter
    {
        /// <summary>
        /// Defines the main splitting algorithm. Called when any byte arrives.
        /// According to the diagram, invalid OFD BSL Proto sequences ignored.
        /// </summary>
        /// <param name="data">A byte collection to be analized.</param>
        /// <param name="length">The byte collection total length.</param>
        /// <returns>A collection of OFD BSL Proto frames, contained inside data, pointed as argument.</returns>
        System.Collections.Generic.ICollection<BlpFrame> DataReceived(byte [] data, int length);

        /// <summary>
        /// Defines the main splitting algorithm. Called when any byte arrives.
        /// According to the diagram, invalid OFD BSL Proto sequences ignored.
        /// </summary>
        /// <param name="data">A byte collection to be analized.</param>
        /// <returns>A collection of OFD BSL Proto frames, contained inside data, pointed as argument.</returns>
        System.Collections.Generic.ICollection<BlpFrame> DataReceived(byte[] data);
    }
        

    /// <summary>
    /// Defines the helper facility for debug perposes with the similar funtionality, provided by the parent interface.
    /// </summary>
    public interface IRxSplitterDebug : IRxSplitter
    {
        /// <summary>
        /// Ocured when framing problem is detected.
        /// </summary>
        event EventHandler<FrameCorruptedEventArgs> FrameCorrupted;
    }    

}
