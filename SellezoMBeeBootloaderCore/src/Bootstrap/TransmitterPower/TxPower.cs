/*
 * Maps a board ID and a PATBL0 byte to a transmitter power in dBm, using three fixed tables that
 * each tie three board IDs to a list of TxPowerDescriptor entries. The tables are built once, by
 * the _tables field initializer, and the methods here only read them. GetDescriptor finds the
 * table through ThrowIfUnknown and then the entry whose PATBL0 matches. GetListDbm and
 * GetListDbmWithPatbl first check the board against Board, then turn the whole table into a
 * read-only dictionary keyed by PATBL0 for display. A failed board or PATBL0 lookup raises
 * InvalidProjectConstantException, with an inner ArgumentOutOfRangeException that carries the
 * detailed message.
 */
namespace Sellezo.MBee.BootloaderCore.Bootstrap.TransmitterPower
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;

    /// <summary>
    /// Selected power in dBM for each given board (.Values) and accordingly each of the profiles PATABL0.
    /// </summary>
    public static class TxPower
    {
        /// <summary>
        /// Instance tables to search values according to the boards and profiles.
        /// </summary>
        private static readonly Table[] _tables = { InitTable_MBee_868_3_0(), InitTable_MBee_868_2_0(), InitTable_MBP_868_1x() };

        /// <summary>
        /// Searches the selected power table for the given boards and profiles.
        /// </summary>
        /// <param name="boardId">Selected board from the <see cref="Board"/>.</param>
        /// <param name="patbl0">PA Power Setting 0, 0x6Eh.</param>
        /// <returns>Instance of <see cref="TxPowerDescriptor"/>.</returns>
        public static TxPowerDescriptor GetDescriptor(byte boardId, byte patbl0)
        {
            // Board lookup comes first, so an unsupported board fails with the board message, even
            // when the PATBL0 byte would match an entry in some other table.
            var table = ThrowIfUnknown(boardId, patbl0);
            // Matches on the raw PATBL0 byte only; dBm plays no part. For example, board 0x4C
            // (MBeeV20Cc430) with 0x81 returns the 27 dBm entry flagged with ClaimingWarning.
            TxPowerDescriptor d = table.Values.FirstOrDefault(delegate(TxPowerDescriptor p) { return p.Patbl0 == patbl0; });
            // A byte missing from this board's table ends up here. For example, 0xC1 is in the
            // MBee-868-3.0 table but not the 2.0 one, so it fails for board 0x4C.
            if (d == null)
            {
                var msg = string.Format("TxPower ID:[0x{0:X2}] is not found in the TxPower tables for Board ID:[0x{1:X2}].", patbl0, boardId);
                var exn = new ArgumentOutOfRangeException("Patbl0", msg);
                // The short outer message holds only the PATBL0 byte, e.g. "Unknown [0xC1]"; the
                // board ID appears only in the inner exception's message.
                throw new InvalidProjectConstantException(string.Format("Unknown [0x{0:X2}]", patbl0), exn);
            }

            return d;
        }

        /// <summary>
        /// The check.
        /// </summary>
        /// <param name="boardId">The board identifier.</param>
        /// <param name="patbl0">The patbl 0.</param>
        /// <returns>An instance of Table.</returns>
        /// <exception cref="InvalidProjectConstantException">The <paramref name="boardId"/> is not defined.</exception>
        internal static Table ThrowIfUnknown(byte boardId, byte patbl0)
        {
            // The byte is cast to BslBoardID without checking Board, so IDs outside the enum
            // simply match no table. The order of _tables matters: FirstOrDefault takes the first
            // table listing the board.
            Table table = _tables.FirstOrDefault(delegate(Table t) { return t.Boards.Contains((Board.BslBoardID)boardId); });
            // Boards that Board knows but that have no power table get here too, such as 2.4 GHz
            // boards like MBeeV20 (0x20) or the CC1110 and MBee-DUAL boards.
            if (table == null)
            {
                var msg = string.Format("Board ID:[0x{0:X2}] is not defined in the power settings tables.", boardId);
                var ex = new ArgumentOutOfRangeException("BoardID/Patbl0", msg);
                // Both bytes go into the outer message, e.g. "Unknown [0x20:0x81]", even though
                // only the board caused the failure.
                throw new InvalidProjectConstantException(string.Format("Unknown [0x{0:X2}:0x{1:X2}]", boardId, patbl0), ex);
            }

            return table;
        }

        /// <summary>
        /// Get a list of power dBm for the selected board.
        /// </summary>
        /// <param name="boardId">Selected board from the <see cref="Board"/>.</param>
        /// <returns>A read-only dictionary power in dBm.</returns>
        /// <exception cref="InvalidProjectConstantException">The <paramref name="boardId"/> is not defined.</exception>
        public static ReadOnlyDictionary<byte, string> GetListDbm(byte boardId)
        {
            // Rejects zero and IDs missing from BslBoardID before any table search, using the
            // dictionary built in Board's static constructor.
            Board.ThrowIfUnknown(boardId);
            // SingleOrDefault would throw if a board were listed in two tables. In the shown
            // tables each board appears in at most one, so this returns that table or null.
            var tbl = _tables.Where(delegate(Table t) { return t.Boards.Contains((Board.BslBoardID)boardId); }).SingleOrDefault();

            // A board that Board knows but that has no table returns null rather than throwing,
            // unlike GetDescriptor. ToDictionary needs the PATBL0 bytes in a table to be distinct.
            // Values are right-aligned to width 3, so 7 becomes "  7" and -30 stays "-30".
            return tbl != null
                       ? new ReadOnlyDictionary<byte, string>(tbl.Values.ToDictionary<TxPowerDescriptor, byte, string>(k => k.Patbl0, v => string.Format("{0,3}", v.Dbm)))
                       : null;
        }

        /// <summary>
        /// Get a list of power dBm for the selected board with PATBL.
        /// </summary>
        /// <param name="boardId">Selected board from the <see cref="Board"/>.</param>
        /// <returns>A read-only dictionary power in dBm with PATBL.</returns>
        /// <exception cref="InvalidProjectConstantException">The <paramref name="boardId"/> is not defined.</exception>
        public static ReadOnlyDictionary<byte, string> GetListDbmWithPatbl(byte boardId)
        {
            // Applies the same Board check as GetListDbm, with the same ordering reason.
            Board.ThrowIfUnknown(boardId);
            var tbl = _tables.Where(delegate(Table t) { return t.Boards.Contains((Board.BslBoardID)boardId); }).SingleOrDefault();

            // Keys and null handling match GetListDbm; only the text differs. For example, the 10
            // dBm entry of the MBee-868-3.0 table becomes "dBm  10 patbl_0xC1".
            return tbl != null
                       ? new ReadOnlyDictionary<byte, string>(
                             tbl.Values.ToDictionary<TxPowerDescriptor, byte, string>(k => k.Patbl0, v => string.Format("dBm {0,3} patbl_0x{1:X2}", v.Dbm, v.Patbl0)))
                       : null;
        }

        /// <summary>
        /// MBEE868: 3.0 CC430F5137, 863-870 MHz table, also on smart-meter 2.x and 3.x.
        /// </summary>
        /// <returns>A table with appropriate values power.</returns>
        private static Table InitTable_MBee_868_3_0()
        {
            // These three IDs are the only ones that resolve to this table; a board added to
            // BslBoardID gets no power list until it is listed in one table.
            var boards = new[] { Board.BslBoardID.MBeeV30Cc430, Board.BslBoardID.MBee868_30_SmartMeter2x, Board.BslBoardID.MBee868_30_SmartMeter3x };
            // Steps of 1 dBm from 10 down to -30, with no entry flagged with ClaimingWarning.
            var values = new[]
                             {
                                 new TxPowerDescriptor(10, 0xc1),
                                 new TxPowerDescriptor(9, 0xc4),
                                 new TxPowerDescriptor(8, 0xc7),
                                 new TxPowerDescriptor(7, 0xca),
                                 new TxPowerDescriptor(6, 0xcd),
                                 new TxPowerDescriptor(5, 0x80),
                                 new TxPowerDescriptor(4, 0x84),
                                 new TxPowerDescriptor(3, 0x87),
                                 new TxPowerDescriptor(2, 0xcF),
                                 new TxPowerDescriptor(1, 0x8B),
                                 new TxPowerDescriptor(0, 0x8D),
                                 new TxPowerDescriptor(-1, 0x51),
                                 new TxPowerDescriptor(-2, 0x62),
                                 new TxPowerDescriptor(-3, 0x3E),
                                 new TxPowerDescriptor(-4, 0x65),
                                 new TxPowerDescriptor(-5, 0x57),
                                 new TxPowerDescriptor(-6, 0x68),
                                 new TxPowerDescriptor(-7, 0x2B),
                                 new TxPowerDescriptor(-8, 0x6B),
                                 new TxPowerDescriptor(-9, 0x6C),
                                 new TxPowerDescriptor(-10, 0x27),
                                 new TxPowerDescriptor(-11, 0x26),
                                 new TxPowerDescriptor(-12, 0x34),
                                 new TxPowerDescriptor(-13, 0x25),
                                 new TxPowerDescriptor(-14, 0x33),
                                 new TxPowerDescriptor(-15, 0x1F),
                                 new TxPowerDescriptor(-16, 0x1D),
                                 new TxPowerDescriptor(-17, 0x32),
                                 new TxPowerDescriptor(-18, 0x1A),
                                 new TxPowerDescriptor(-19, 0x19),
                                 new TxPowerDescriptor(-20, 0x22),
                                 new TxPowerDescriptor(-21, 0x17),
                                 new TxPowerDescriptor(-22, 0x16),
                                 new TxPowerDescriptor(-23, 0x0B),
                                 new TxPowerDescriptor(-24, 0x09),
                                 new TxPowerDescriptor(-25, 0x21),
                                 new TxPowerDescriptor(-26, 0x07),
                                 new TxPowerDescriptor(-27, 0x06),
                                 new TxPowerDescriptor(-28, 0x05),
                                 new TxPowerDescriptor(-29, 0x04),
                                 new TxPowerDescriptor(-30, 0x03),
                             };

            // Table keeps these arrays as given, so their order is the order of the dictionaries
            // and the search order of GetDescriptor.
            return new Table(boards, values);
        }

        /// <summary>
        /// MBEE868: 2.0 CC430F5137, 863-870 MHz table, also on smart-meter 2.x and 3.x.
        /// </summary>
        /// <returns>A table with appropriate values power.</returns>
        private static Table InitTable_MBee_868_2_0()
        {
            // The three IDs that resolve to the MBee-868-2.0 table.
            var boards = new[] { Board.BslBoardID.MBeeV20Cc430, Board.BslBoardID.MBee868_20_SmartMeter2x, Board.BslBoardID.MBee868_20_SmartMeter3x };
            // Runs from 27 down to -32 dBm with gaps (no 2, -1, -2 and so on). The entries from 21
            // dBm upward carry ClaimingWarning set to true.
            var values = new[]
                             {
                                 new TxPowerDescriptor(27, 0x81, true),
                                 new TxPowerDescriptor(26, 0x50, true),
                                 new TxPowerDescriptor(25, 0x62, true),
                                 new TxPowerDescriptor(24, 0x3F, true),
                                 new TxPowerDescriptor(23, 0x65, true),
                                 new TxPowerDescriptor(22, 0x38, true),
                                 new TxPowerDescriptor(21, 0x29, true),
                                 new TxPowerDescriptor(20, 0x6B),
                                 new TxPowerDescriptor(19, 0x6C),
                                 new TxPowerDescriptor(18, 0x27),
                                 new TxPowerDescriptor(17, 0x34),
                                 new TxPowerDescriptor(16, 0x25),
                                 new TxPowerDescriptor(15, 0x33),
                                 new TxPowerDescriptor(14, 0x1F),
                                 new TxPowerDescriptor(13, 0x1D),
                                 new TxPowerDescriptor(12, 0x23),
                                 new TxPowerDescriptor(11, 0x1A),
                                 new TxPowerDescriptor(10, 0x19),
                                 new TxPowerDescriptor(9, 0x0F),
                                 new TxPowerDescriptor(8, 0x0D),
                                 new TxPowerDescriptor(7, 0x0B),
                                 new TxPowerDescriptor(6, 0x0A),
                                 new TxPowerDescriptor(5, 0x09),
                                 new TxPowerDescriptor(4, 0x21),
                                 new TxPowerDescriptor(3, 0x06),
                                 new TxPowerDescriptor(1, 0x05),
                                 new TxPowerDescriptor(0, 0x04),
                                 new TxPowerDescriptor(-3, 0x02),
                                 new TxPowerDescriptor(-6, 0x30),
                                 new TxPowerDescriptor(-32, 0x00)
                             };

            // This table is the second element of _tables and is searched after the MBee-868-3.0
            // table.
            return new Table(boards, values);
        }

        /// <summary>
        /// MBP 868: 1.0, 1.1 CC430F5137, 863-870 MHz table, also on smart-meter 2.x and 3.x.
        /// </summary>
        /// <returns>A table with appropriate values power.</returns>
        private static Table InitTable_MBP_868_1x()
        {
            // The three IDs that resolve to the MBP-868 table.
            var boards = new[] { Board.BslBoardID.MbpV10Cc430, Board.BslBoardID.Mbp868_11_SmartMeter2x, Board.BslBoardID.Mbp868_11_SmartMeter3x };
            // Runs from 30 down to -25 dBm with gaps. The entries from 21 dBm upward carry
            // ClaimingWarning set to true; 20 dBm and below do not.
            var values = new[]
                             {
                                 new TxPowerDescriptor(30, 0x8C, true),
                                 new TxPowerDescriptor(29, 0x3D, true),
                                 new TxPowerDescriptor(28, 0x56, true),
                                 new TxPowerDescriptor(27, 0x2B, true),
                                 new TxPowerDescriptor(26, 0x36, true),
                                 new TxPowerDescriptor(25, 0x28, true),
                                 new TxPowerDescriptor(24, 0x27, true),
                                 new TxPowerDescriptor(23, 0x34, true),
                                 new TxPowerDescriptor(22, 0x25, true),
                                 new TxPowerDescriptor(21, 0x33, true),
                                 new TxPowerDescriptor(20, 0x1F),
                                 new TxPowerDescriptor(19, 0x1D),
                                 new TxPowerDescriptor(18, 0x1B),
                                 new TxPowerDescriptor(17, 0x19),
                                 new TxPowerDescriptor(16, 0x18),
                                 new TxPowerDescriptor(15, 0x0E),
                                 new TxPowerDescriptor(14, 0x0D),
                                 new TxPowerDescriptor(13, 0x0B),
                                 new TxPowerDescriptor(12, 0x15),
                                 new TxPowerDescriptor(11, 0x14),
                                 new TxPowerDescriptor(10, 0x07),
                                 new TxPowerDescriptor(8, 0x06),
                                 new TxPowerDescriptor(7, 0x05),
                                 new TxPowerDescriptor(6, 0x04),
                                 new TxPowerDescriptor(3, 0x02),
                                 new TxPowerDescriptor(0, 0x30),
                                 new TxPowerDescriptor(-25, 0x00)
                             };

            // This table is the last element of _tables, so a board found nowhere else is checked
            // against it before the lookup fails.
            return new Table(boards, values);
        }

        /// <summary>
        /// The table.
        /// </summary>
        internal class Table
        {
            /// <summary>
            /// Table constructor.
            /// </summary>
            internal Table(Board.BslBoardID[] boards, TxPowerDescriptor[] values)
            {
                // The references are stored directly, with no copy or check. An empty boards array
                // would make the table unreachable, and an empty values array would make every
                // PATBL0 lookup for its boards fail.
                Boards = boards;
                Values = values;
            }

            /// <summary>
            /// Board power table.
            /// </summary>
            internal Board.BslBoardID[] Boards { get; }

            /// <summary>
            /// Table of values of power.
            /// </summary>
            internal TxPowerDescriptor[] Values { get; }
        }
    }
}
