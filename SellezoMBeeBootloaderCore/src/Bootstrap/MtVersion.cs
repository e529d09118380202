namespace Sellezo.MBee.BootloaderCore.Bootstrap
{
    using System.IO;

    /// <summary>
    /// Class MtVersion.
    /// </summary>
    /// <remarks>
    /// MtVersion provides for creating an instance of objects from the version response. 
    /// At the same time it has to specify the subject area.
    /// </remarks>
    public abstract class MtVersion
    {
        /// <summary>
        /// These counts match the constructor: five fields, plus CC430Resv in every version except
        /// FirstOnCC2530.
        /// </summary>
        public static int SizeOf(TalkVersion tv)
        {
            int res;
            if (tv == TalkVersion.FirstOnCC2530)
                res = 5;
            else
                res = 6;
            return res;
        }

        /// <summary>
        /// MtVersion constructor.
        /// </summary>
        protected MtVersion(byte[] data, int offset, TalkVersion tv)
        {
            // The field order is fixed by the response layout. The caller must ensure that offset
            // + SizeOf(tv) <= data.Length.
            Transport = data[offset++];
            TxPowerId = data[offset++];
            ProjectId = data[offset++];
            DevTypeId = data[offset++];
            BoardHwId = data[offset++];
            // For FirstOnCC2530 this byte is absent, and CC430Resv stays 0.
            if (tv != TalkVersion.FirstOnCC2530)
                CC430Resv = data[offset];
        }

        /// <summary>
        /// Gets Board Hw Id.
        /// </summary>
        public byte BoardHwId { get; }

        /// <summary>
        /// Gets Dev Type Id.
        /// </summary>
        public byte DevTypeId { get; }

        /// <summary>
        /// Gets Project Id.
        /// </summary>
        public byte ProjectId { get; }

        /// <summary>
        /// Gets Transport.
        /// </summary>
        public byte Transport { get; }

        /// <summary>
        /// Gets Tx Power Id.
        /// </summary>
        public byte TxPowerId { get; }

        /// <summary>
        /// Gets CC430 Resv.
        /// </summary>
        /// <remarks>Not present in the <see cref="TalkVersion.FirstOnCC2530"/> response.</remarks>
        public byte CC430Resv { get; }

        /// <summary>
        /// Only a Transport of 2 is accepted. Any other value throws InvalidDataException.
        /// </summary>
        public void ThrowIfTransport()
        {
            if (Transport != 2)
            {
                throw new InvalidDataException("Unknown signature of MtVersion Transport.");
            }
        }
    }
}
