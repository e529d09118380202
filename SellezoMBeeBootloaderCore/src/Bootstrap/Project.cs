namespace Sellezo.MBee.BootloaderCore.Bootstrap
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;

    /// <summary>
    /// Project Base supports the functionality associated with the projects.
    /// </summary>
    /// <remarks>
    /// This class implements the basic methods and constants associated with the project.
    /// </remarks>
    public static class Project
    {
        #region List of known IDs
        /// <summary>
        /// Project IDs, used in the bootloader, all projects except the transparent.
        /// </summary>
        public enum BslProjectID : byte
        {
            /// <summary>
            /// Unknown - contains invalid data..
            /// </summary>
            [Description("Unknown")]
            Unknown = 0x00,

            /// <summary>
            /// UnknownMBee
            /// </summary>
            [Description("Unknown MBee")]
            UnknownMBee = 0x01,

            /// <summary>
            /// MBeeKit - MBeeKit-PRE (legacy)
            /// </summary>
            [Description("ZigBee MBeeKit")]
            MBeeKit = 0x02,

            /// <summary>
            /// IttBridge - MBeeSerial ITT
            /// </summary>
            [Description("ZigBee MBeeSerial ITT")]
            IttBridge = 0x03,

            /// <summary>
            /// MzepEsm - MZEP_ESM
            /// </summary>
            [Description("ZigBee MZEP")]
            MzepEsm = 0x04,

            /// <summary>
            /// IttChgr - ITT_CHGR
            /// </summary>
            [Description("ZigBee ITT Charger")]
            IttChgr = 0x05,

            /// <summary>
            /// RitaAnchor - RITA_ANHOR
            /// </summary>
            [Description("ZigBee RITA Anchor")]
            RitaAnchor = 0x06,

            /// <summary>
            /// RenomeKit - Renome Kit
            /// </summary>
            [Description("ZigBee Renome Kit")]
            RenomeKit = 0x07,

            /// <summary>
            /// S1GRfBridge - RF_BRIDGE
            /// </summary>
            [Description("S1G SerialBridge")]
            S1GRfBridge = 0x08,

            /// <summary>
            /// S1GRemoteCtrl - REMOTE_CONTROL
            /// </summary>
            [Description("S1G RemoteControl")]
            S1GRemoteCtrl = 0x09,

            /// <summary>
            /// S1GSerialHub - SERIAL_HUB
            /// </summary>
            [Description("S1G SerialHub")]
            S1GSerialHub = 0x0A,

            /// <summary>
            /// MBeeMaster - "MBeeMaster (legacy)"
            /// </summary>
            [Description("ZigBee MBeeKit Pro")]
            MBeeKitPro = 0x0B,

            /// <summary>
            /// S1GMBeeModem - "MBee Modem 868"
            /// </summary>
            [Description("S1G MBee-Modem")]
            S1GMBeeModem = 0x0C,

            /// <summary>
            /// S1GSerialHubSyn - SERIAL_HUB_SYNCRO
            /// </summary>
            [Description("S1G SerialHubSyncro")]
            S1GSerialHubSyn = 0x0D,

            /// <summary>
            /// S1GSkybee - S1G_SKYBEE
            /// </summary>
            [Description("S1G Skybee")]
            S1GSkybee = 0x0F,

            /// <summary>
            /// SerialExtndr232 - SERIAL_EXTENDER_232
            /// </summary>
            [Description("Serial Extender RS232")]
            SerialExtndr232 = 0x10,

            /// <summary>
            /// SerialExtndr485 - SERIAL_EXTENDER_485
            /// </summary>
            [Description("Serial Extender RS485")]
            SerialExtndr485 = 0x11,

            /// <summary>
            /// SensorNetwork - SENSOR_NETWORK
            /// </summary>
            [Description("Sensor Network")]
            SensorNetwork = 0x12,

            /// <summary>
            /// UniStar - UNISTAR
            /// </summary>
            [Description("UniStar")]
            UniStar = 0x13,

            /// <summary>
            /// UniNet - UNINET
            /// </summary>
            [Description("UniNet")]
            UniNet = 0x14,

            /// <summary>
            /// METERING868 - Metering-868
            /// </summary>
            [Description("Metering-868")]
            Metering868 = 0x15,

            /// <summary>
            /// Eris - ERIS
            /// </summary>
            [Description("Eris")]
            Eris = 0x17,

            /// <summary>
            /// SerialStar868 - SERIALSTAR868
            /// </summary>
            [Description("SerialStar-868")]
            SerialStar868 = 0x18,

            /// <summary>
            /// ZigBeeRadel - ZigBee-Radel
            /// </summary>
            [Description("ZigBee-Radel")]
            ZigBeeRadel = 0x19,

            /// <summary>
            /// ZigBeeMB - MBee-ZigBee
            /// </summary>
            [Description("MB-ZigBee")]
            ZigBeeMB = 0x1A,

            /// <summary>
            /// ZIGBRIDGE_TRANSP - MBeeSerial ITT Transp
            /// </summary>
            [Description("ZigBee MBeeSerial Transp")]
            ZigBridgeTprt = 0x31,

            /// <summary>
            /// S1GBRIDGE_TRANSP - RF_BRIDGE_TRANSP
            /// </summary>
            [Description("S1G SerialBridge Transp")]
            S1GBridgeTprt = 0x81
        }
        #endregion List of known IDs

        /// <summary>
        /// DevTypes store all supported types of projects.
        /// </summary>
        private static readonly ReadOnlyDictionary<byte, string> _projectDictionary;

        /// <summary>
        /// Constructor.
        /// </summary>
        static Project()
        {
            // Every BslProjectID member becomes a key, Unknown (0x00) included. Values missing
            // from the enum, such as 0x0E and 0x16, are unknown ids. ToDictionary would throw if
            // two members shared a value.
            _projectDictionary = new ReadOnlyDictionary<byte, string>(
                Enum.GetValues(typeof(BslProjectID))
                       .Cast<BslProjectID>()
                       .ToDictionary<BslProjectID, byte, string>(k => (byte)k, v => v.GetDescription()));
        }

        /// <summary>
        /// Get the name of the device.
        /// </summary>
        public static string GetName(byte id)
        {
            // The check runs first so an unknown id gives InvalidProjectConstantException rather
            // than a dictionary lookup error.
            ThrowIfUnknown(id);
            return _projectDictionary[id];
        }

        /// <summary>
        /// Checks the given DevType ID.
        /// </summary>
        /// <param name="id">Initial id project.</param>
        /// <exception cref="InvalidProjectConstantException">The <paramref name="id"/> is not defined.</exception>
        internal static void ThrowIfUnknown(byte id)
        {
            // Unknown (0x00) is a dictionary key, so zero has to be rejected explicitly.
            if (id == 0 || !_projectDictionary.ContainsKey(id))
            {
                var ex = new ArgumentOutOfRangeException(
                    "ProjectID",
                    string.Format("ProjectId:[0x{0:X2}] value not in BslProjectID enumeration range.", id));
                throw new InvalidProjectConstantException(string.Format("Unknown [0x{0:X2}]", id), ex);
            }
        }

        /// <summary>
        /// Get list projects.
        /// </summary>
        /// <returns>List projects.</returns>
        public static ReadOnlyDictionary<byte, string> GetList()
        {
            // Every call returns the same read-only instance. Callers see the Unknown entry as
            // well.
            return _projectDictionary;
        }
    }
}
