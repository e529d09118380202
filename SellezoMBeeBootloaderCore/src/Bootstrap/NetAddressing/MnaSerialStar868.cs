namespace Sellezo.MBee.BootloaderCore.Bootstrap.NetAddressing
{
    using System.Collections.Generic;

    /// <summary>
    /// MnaSerialStar868 describes the addressing for SerialStar 868.
    /// </summary>
    public struct MnaSerialStar868
    {
    /// <summary>
    /// The record takes 8 bytes: NetId 1, SysId 2, Loab 1, MyId 2, TxId 2.
    /// </summary>
    public const int SIZE_OF = 8;
        /// <summary>
        /// Constructor creates an instance of MnaSerialStar868 from array in given position.
        /// </summary>
        /// <param name="data">The parsed array.</param>
        /// <param name="offset">The given position.</param>
        public MnaSerialStar868(byte[] data, int offset)
        {
            // The layout is NetId at 0, SysId at 1-2, Loab at 3, MyId at 4-5 and TxId at 6-7, with
            // 16-bit fields big-endian. offset + 8 must not exceed data.Length.
            NetId = data[offset++];
            SysId = LI2UInt16(data, offset);
            offset = offset + 2;
            Loab = data[offset++];
            MyId = LI2UInt16(data, offset);
            offset = offset + 2;
            TxId = LI2UInt16(data, offset);
        }

        #region Operators ==, !=, GetHashCode, Equals
        public static bool operator ==(MnaSerialStar868 a, MnaSerialStar868 b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(MnaSerialStar868 a, MnaSerialStar868 b)
        {
            return !a.Equals(b);
        }

        public override bool Equals(object obj)
        {
            if (obj is MnaSerialStar868)
            {
                var a = (MnaSerialStar868)obj;
                return Equals(a);
            }

            return false;
        }

        public bool Equals(MnaSerialStar868 other)
        {
            // All five fields take part in equality.
            return MyId == other.MyId && NetId == other.NetId && SysId == other.SysId && TxId == other.TxId
                   && Loab == other.Loab;
        }

        public override int GetHashCode()
        {
            // + binds tighter than ^, so this is 0x4C2B ^ (MyId + 0x4C3C) ^ (NetId + 0x4C4D) ^
            // (SysId + 0x4C5E ^ TxId). Loab is not hashed, which still keeps equal values hashing
            // equal.
            return 0x4C2B ^ MyId + 0x4C3C ^ NetId + 0x4C4D ^ SysId + 0x4C5E ^ TxId;
        }
        #endregion Operators ==, !=, GetHashCode, Equals

        /// <summary>
        /// Gets or sets the range id.
        /// </summary>
        public byte NetId { get; set; }

        /// <summary>
        /// Gets or sets the sys id.
        /// </summary>
        public ushort SysId { get; set; }

        /// <summary>
        /// Gets or sets the Loab
        /// </summary>
        public byte Loab { get; set; }

        /// <summary>
        /// Gets or sets the my id.
        /// </summary>
        public ushort MyId { get; set; }

        /// <summary>
        /// Gets or sets the transmitting id.
        /// </summary>
        public ushort TxId { get; set; }

        /// <summary>
        /// Validation range - zero and 0xFF is not valid.
        /// </summary>
        public bool ValidNetId
        {
            // Only 0x01..0xFE pass, so 0x00 and 0xFF both fail.
            get { return NetId > 0 && NetId < 0xFF; }
        }

        /// <summary>
        /// Validation sys id - zero and 0xFFFF is not valid.
        /// </summary>
        public bool ValidSysId
        {
            get { return SysId > 0x0000 && SysId < 0xFFFF; }
        }

        public bool ValidLoab
        {
            // Loab is valid only when it is exactly 0x01.
            get { return Loab == 0x01; }
        }

        /// <summary>
        /// Validation custom id - zero and 0xFFFF is not valid.
        /// </summary>
        public bool ValidMyId
        {
            get { return MyId > 0x0000 && MyId < 0xFFFF; }
        }

        /// <summary>
        /// Validation transmitting id - zero is not valid.
        /// </summary>
        public bool ValidTxId
        {
            // Only zero is rejected here. 0xFFFF passes, unlike MyId and SysId.
            get { return TxId > 0x0000 && TxId <= 0xFFFF; }
        }

        /// <summary>
        /// Validation.
        /// </summary>
        public bool Valid
        {
            get { return ValidNetId && ValidSysId && ValidLoab && ValidMyId && ValidTxId; }
        }

        /// <summary>
        /// Serialize this.
        /// </summary>
        public byte[] Serialize()
        {
            // The bytes are written in the same order the constructor reads them, giving SIZE_OF
            // bytes in total.
            var res = new List<byte>(SIZE_OF) { NetId };
            res.AddRange(LIGetBytes(SysId));
            res.Add(Loab);
            res.AddRange(LIGetBytes(MyId));
            res.AddRange(LIGetBytes(TxId));
            return res.ToArray();
        }

        #region FIUO
        /// <summary>
        /// Big Endian LI2UInt16 converts the data at specified position in the number.
        /// </summary>
        /// <param name="data">Initial array.</param>
        /// <param name="offset">Position.</param>
        /// <returns>Converting result.</returns>
        private static ushort LI2UInt16(byte[] data, int offset)
        {
            // For example, bytes 0x12, 0x34 give 0x1234.
            return (ushort)((data[offset] << 8) + data[offset + 1]);
        }

        /// <summary>
        /// Big Endian LIGetBytes converts a number to an array.
        /// </summary>
        /// <param name="value">Initial number.</param>
        /// <returns>Converting result.</returns>
        private static byte[] LIGetBytes(ushort value)
        {
            byte[] dt = System.BitConverter.GetBytes(value);
            // BitConverter uses host byte order. Swapping the indices gives the high byte first on
            // little-endian hosts.
            return new[] { dt[1], dt[0] };
        }
        #endregion FIUO
    }
}
