namespace Sellezo.MBee.BootloaderCore.Bootstrap.TransmitterPower
{
    /// <summary>
    /// A value in a form for presentation.
    /// </summary>
    public class TxPowerDescriptor
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="dbm">dBm value.</param>
        /// <param name="patbl0">The PATBL0 value.</param>
        /// <param name="claimingWarning">true if there is a warning to comply with the claimed output, false - otherwise.</param>
        internal TxPowerDescriptor(int dbm, byte patbl0, bool claimingWarning = false)
        {
            // ClaimingWarning defaults to false, so only entries passed true are flagged.
            Dbm = dbm;
            Patbl0 = patbl0;
            ClaimingWarning = claimingWarning;
        }

        /// <summary>
        /// Validation of non-compliance with the publicly claimed values.
        /// </summary>
        public bool ClaimingWarning { get; }

        /// <summary>
        /// Value power transmitter.
        /// </summary>
        public int Dbm { get; }

        /// <summary>
        /// The output power register 0x6E (PATBL0).
        /// </summary>
        public byte Patbl0 { get; }
    }
}
