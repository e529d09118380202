/*
 * Packs a build time into 32 bits: the high 16 bits count whole days after ZeroDate and the low 16
 * bits count two-second steps since midnight. FromDate builds the packed value from a date, and
 * FromStamp rebuilds the date from a packed value. Equality looks only at the packed value.
 */
using System;

namespace Sellezo.MBee.BootloaderCore.Image
{
    public struct BuildStamp : IEquatable<BuildStamp>
    {
        private static readonly DateTime _ZERO_DATE = new DateTime(2011, 1, 1);
        public static DateTime ZeroDate { get { return _ZERO_DATE; } }

        public static BuildStamp FromDate(DateTime buildDate)
        {
            // Odd seconds are rounded down and milliseconds are dropped, because the format stores
            // time in two-second steps.
            var buildSeconds = buildDate.Second;
            if (buildSeconds % 2 != 0)
                buildSeconds -= 1;
            buildDate = new DateTime(buildDate.Year, buildDate.Month, buildDate.Day, buildDate.Hour, buildDate.Minute, buildSeconds);

            // Only whole days count, since the cast drops the part day. Example: 13:30:15 ten days
            // after ZeroDate rounds to 14 seconds, giving halfSeconds (46800 + 1800 + 14) / 2 =
            // 24307 = 0x5EF3 and PacketStamp 0x000A5EF3.
            var days = (ushort)(buildDate - _ZERO_DATE).TotalDays;
            // At most 86398 / 2 = 43199, which fits the 16-bit field.
            var halfSeconds = (ushort)((buildDate - buildDate.Date).TotalSeconds / 2);
            var packetStamp = ((uint)days << 16) + halfSeconds;
            return new BuildStamp(packetStamp, days, buildDate, halfSeconds);
        }

        public static BuildStamp FromStamp(uint packetStamp)
        {
            // This is the reverse split. BuildDate keeps the two-second resolution, so
            // FromStamp(FromDate(d).PacketStamp) equals FromDate(d) but not necessarily d.
            ushort days = (ushort)(packetStamp >> 16);
            ushort halfSeconds = (ushort)(packetStamp & 0xFFFF);
            DateTime date = _ZERO_DATE;
            date = date.AddDays(days);
            var buildDate = date.AddSeconds(halfSeconds * 2);
            return new BuildStamp(packetStamp, days, buildDate, halfSeconds);
        }

        #region equal operators
        public static bool operator ==(BuildStamp a, BuildStamp b)
        {
            // BuildDate, Days and HalfSeconds all derive from PacketStamp, so comparing it alone
            // is enough.
            return a.PacketStamp == b.PacketStamp;
        }
        public static bool operator !=(BuildStamp a, BuildStamp b)
        {
            return a.PacketStamp != b.PacketStamp;
        }

        public override bool Equals(object obj)
        {
            if (obj is BuildStamp)
            {
                var ts = (BuildStamp)obj;
                return this.PacketStamp == ts.PacketStamp;
            }
            return false;
        }

        public bool Equals(BuildStamp other)
        {
            return PacketStamp == other.PacketStamp;
        }

        public override int GetHashCode()
        {
            return -1681856198 + PacketStamp.GetHashCode();
        }
        #endregion

        private BuildStamp(uint packetStamp, ushort days, DateTime buildDate, ushort halfSeconds)
        {
            PacketStamp = packetStamp;
            Days = days;
            BuildDate = buildDate;
            HalfSeconds = halfSeconds;
        }


        /// <summary>
        /// Полное packed представление.
        /// </summary>
        public uint PacketStamp { get; }
        /// <summary>
        /// Дней от базового сдвига.
        /// </summary>
        public ushort Days { get; }
        /// <summary>
        /// Компилированная дата.
        /// </summary>
        public DateTime BuildDate { get; }
        public ushort HalfSeconds { get; }
    }
}
