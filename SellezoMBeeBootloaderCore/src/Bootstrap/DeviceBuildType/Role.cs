namespace Sellezo.MBee.BootloaderCore.Bootstrap.DeviceBuildType
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;

    /// <summary>
    /// Represents a single DevType logically distincted "bundle" of Project-related constants. 
    /// </summary>
    public class RoleDescriptor
    {
        /// <summary>
        /// Internal so that descriptors are only created by the static tables in Role, keeping each
        /// DevType ID bound to one name and settings set.
        /// </summary>
        internal RoleDescriptor(byte devTypeID, string name, DbtSettings settings)
        {
            Name = name;
            DevTypeID = devTypeID;
            Settings = settings;
        }

        public string Name { get; }

        public byte DevTypeID { get; }

        public DbtSettings Settings { get; }
    }

    /// <summary>
    /// Provides definition of String constants (well-known 8-bit constants and associated Role Names) and exposes public API to acquire it.
    /// </summary>
    public static class Role
    {
        /// <summary>
        /// Collection of project-specific "subsets" of constants.
        /// </summary>
        private static readonly Table[] _tables;

        /// <summary>
        /// Initializes static part of the <see cref="Role"/> class.
        /// </summary>
        static Role()
        {
            // Each Project ID must appear in at most one table, since the lookups use
            // SingleOrDefault and throw InvalidOperationException when two tables both list the
            // same project.
            _tables = new[] {
                                InitTable_Metering868(),
                                InitTable_RemoteControl(),
                                InitTable_SensorNetwork(),
                                InitTable_SerialExtander(),
                                InitTable_SerialStar868(),
                                InitTable_SimpliciTi(),
                                InitTable_SimpliciTiWithHub(),
                                InitTable_Skybee(),
                                InitTable_ZigBee(),
                                InitTable_UniNet(),
                                InitTable_UniStar()
                            };
        }

        /// <summary>
        /// Gets (looks up on well-known constants table) the RoleDescriptor for a given well-known Role-type pair.
        /// </summary>
        /// <param name="projectId">The Project-ID constant valie.</param>
        /// <param name="devTypeId">The DevType-ID constant value.</param>
        /// <returns>Role descriptor instance.</returns>
        public static RoleDescriptor GetDescriptor(byte projectId, byte devTypeId)
        {
            // ThrowIfUnknown throws for an unknown project before the DevType search runs. A
            // DevType ID repeated within one table would make SingleOrDefault throw
            // InvalidOperationException instead of returning null.
            var typeDesc = ThrowIfUnknown(projectId, devTypeId).Values.SingleOrDefault(m => m.DevTypeID == devTypeId);

            if (typeDesc == null)
            {
                // For example, projectId 0x05 and devTypeId 0x0A give "DevType ID:[0x0A] is not
                // defined for Project ID:[0x05]."
                var msg = $"DevType ID:[0x{devTypeId:X2}] is not defined for Project ID:[0x{projectId:X2}].";
                var inner = new ArgumentOutOfRangeException("ProjectId/DevTypeId", msg);
                // The outer message carries only the DevType ID; the project detail is in the
                // inner exception.
                throw new InvalidProjectConstantException($"Unknown [0x{devTypeId:X2}]", inner);
            }

            return typeDesc;
        }

        /// <summary>
        /// Gets (looks up on well-known constants table) the Role table for for a given well-known Role-type pair.
        /// </summary>
        /// <param name="projectId">The Project-ID constant valie.</param>
        /// <param name="devTypeId">The DevType-ID constant value.</param>
        /// <returns>Role table with exclusively the given well-Role-type pair.</returns>
        internal static Table ThrowIfUnknown(byte projectId, byte devTypeId)
        {
            // The byte is cast to the project enum without a range check, so any byte value is
            // accepted and simply matches no table when it is not listed.
            var table = _tables.SingleOrDefault(t => t.Projects.Contains((Project.BslProjectID)projectId));

            if (table == null)
            {
                var msg = $"Project ID:[0x{projectId:X2}] is undefined in Role tables.";
                var inner = new ArgumentOutOfRangeException("ProjectId/DevTypeId", msg);
                // devTypeId is only used for the message here; the returned table holds every role
                // of the project, not just the requested pair.
                throw new InvalidProjectConstantException($"Unknown [0x{projectId:X2}:[0x{devTypeId:X2}]", inner);
            }

            return table;
        }

        /// <summary>
        /// Gets the list of DevType vussegments acessible within the given, spevific Project.
        /// </summary>
        /// <param name="projectId">The Project-ID constant value.</param>
        /// <returns>Table-like data structure containing mapping DecType-ID to respective DevType names.</returns>
        public static ReadOnlyDictionary<byte, string> GetList(byte projectId)
        {
            // Project.ThrowIfUnknown runs before the table search, so the null return below is
            // reached only for a project accepted there but listed in no Role table.
            Project.ThrowIfUnknown(projectId);
            var table = _tables.Where(t => t.Projects.Contains((Project.BslProjectID)projectId)).SingleOrDefault();
            // ToDictionary throws ArgumentException if a table holds the same DevType ID twice, so
            // IDs must stay unique within each table.
            return table == null ? null : new ReadOnlyDictionary<byte, string>(table.Values.ToDictionary(k => k.DevTypeID, v => v.Name));
        }

        /// <summary>
        /// Initializes the table for ZigBee Project and all projects inheriting from it.
        /// </summary>
        /// <returns>DevType table.</returns>
        private static Table InitTable_ZigBee()
        {
            // Every project listed here shares the same ZigBee roles; adding a project to a second
            // table as well breaks all lookups for it.
            var projects = new Project.BslProjectID[]
            {
                Project.BslProjectID.UnknownMBee,
                Project.BslProjectID.MBeeKit,
                Project.BslProjectID.IttBridge,
                Project.BslProjectID.MzepEsm,
                Project.BslProjectID.IttChgr,
                Project.BslProjectID.RitaAnchor,
                Project.BslProjectID.RenomeKit,
                Project.BslProjectID.ZigBridgeTprt,
                Project.BslProjectID.MBeeKitPro,
                Project.BslProjectID.Eris,
                Project.BslProjectID.ZigBeeMB,
                Project.BslProjectID.ZigBeeRadel
            };

            // The DevType IDs here are 0x00, 0x01, 0x02 and 0x04, with 0x03 skipped.
            var roles = new[]
            {
                new RoleDescriptor(0x00, "Any ZigBee", DbtSettings.None),
                new RoleDescriptor(0x01, "Coordinator", DbtSettings.None),
                new RoleDescriptor(0x02, "Router", DbtSettings.None),
                new RoleDescriptor(0x04, "EndDevice", DbtSettings.None)
            };

            return new Table(projects, roles);
        }

        /// <summary>
        /// Initializes the table for SimpliciTi Project and all projects inheriting from it.
        /// </summary>
        /// <returns>DevType table.</returns>
        private static Table InitTable_SimpliciTi()
        {
            var projects = new Project.BslProjectID[]
            {
                Project.BslProjectID.S1GRfBridge,
                Project.BslProjectID.S1GBridgeTprt,
                Project.BslProjectID.S1GMBeeModem
            };

            // DevType IDs may repeat across tables, as 0x00, 0x05 and 0x06 do here and in the hub
            // table; only the pair with the project is unique.
            var roles = new[]
           {
                new RoleDescriptor(0x00, "Access Point", DbtSettings.None),
                new RoleDescriptor(0x01, "LinkTo", DbtSettings.All),
                new RoleDescriptor(0x02, "LinkListen", DbtSettings.All),
                new RoleDescriptor(0x05, "EndDevice", DbtSettings.All),
                new RoleDescriptor(0x06, "Range Extender", DbtSettings.All),
            };
            return new Table(projects, roles);
        }

        /// <summary>
        /// Initializes the table for SimpliciTiWithHub Project and all projects inheriting from it.
        /// </summary>
        /// <returns>DevType table.</returns>
        private static Table InitTable_SimpliciTiWithHub()
        {
            var projects = new Project.BslProjectID[]
            {
                Project.BslProjectID.S1GSerialHubSyn,
                Project.BslProjectID.S1GSerialHub
            };

            // Same IDs as SimpliciTi, but with no build-time settings, so settings depend on the
            // project as well as on the DevType ID.
            var roles = new[]
            {
                new RoleDescriptor(0x00, "Access Point", DbtSettings.None),
                new RoleDescriptor(0x05, "EndDevice", DbtSettings.None),
                new RoleDescriptor(0x06, "Range Extender", DbtSettings.None)
            };

            return new Table(projects, roles);
        }

        /// <summary>
        /// Initializes the table for RemoteControl Project and all projects inheriting from it.
        /// </summary>
        /// <returns>DevType table.</returns>
        private static Table InitTable_RemoteControl()
        {
            var projects = new Project.BslProjectID[]
            {
                Project.BslProjectID.S1GRemoteCtrl
            };

            var roles = new[]
            {
                new RoleDescriptor(0x03, "Remote Pult", DbtSettings.None),
                new RoleDescriptor(0x04, "Remote Target", DbtSettings.None)
            };

            return new Table(projects, roles);
        }

        /// <summary>Initializes the table for Skybee Project and all projects inheriting from it.</summary>
        /// <returns>DevType table.</returns>
        private static Table InitTable_Skybee()
        {
            var projects = new Project.BslProjectID[]
            {
                Project.BslProjectID.S1GSkybee
            };

            // 0x06 also appears as Range Extender in the SimpliciTi tables; the name returned
            // depends on the project.
            var roles = new[]
            {
                new RoleDescriptor(0x06, "Reserves", DbtSettings.None),
                new RoleDescriptor(0x07, "Skybee Coordinator", DbtSettings.NetworkAddress | DbtSettings.Uart),
                new RoleDescriptor(0x08, "Skybee EndDevice", DbtSettings.NetworkAddress | DbtSettings.Uart)
            };

            return new Table(projects, roles);
        }

        /// <summary>
        /// Initializes the table for Serial Extender Project and all projects inheriting from it.
        /// </summary>
        /// <returns>DevType table.</returns>
        private static Table InitTable_SerialExtander()
        {
            var projects = new Project.BslProjectID[]
            {
                Project.BslProjectID.SerialExtndr232,
                Project.BslProjectID.SerialExtndr485
            };

            var roles = new[]
            {
                new RoleDescriptor(0x09, "Master", DbtSettings.TxPower | DbtSettings.Uart),
                new RoleDescriptor(0x0A, "Slave", DbtSettings.TxPower | DbtSettings.Uart)
            };

            return new Table(projects, roles);
        }

        /// <summary>
        /// Initializes the table for SensorNetwork Project and all projects inheriting from it.
        /// </summary>
        /// <returns>DevType table.</returns>
        private static Table InitTable_SensorNetwork()
        {
            var projects = new Project.BslProjectID[]
            {
                Project.BslProjectID.SensorNetwork
            };

            var roles = new[]
            {
                new RoleDescriptor(0x0B, "Coordinator", DbtSettings.NetworkAddress | DbtSettings.Uart),
                new RoleDescriptor(0x0C, "EndDevice", DbtSettings.NetworkAddress | DbtSettings.Uart)
            };

            return new Table(projects, roles);
        }

        /// <summary>
        /// Initializes the table for UniStar Project.
        /// </summary>
        /// <returns>DevType table.</returns>
        private static Table InitTable_UniStar()
        {
            var projects = new Project.BslProjectID[]
            {
                Project.BslProjectID.UniStar
            };

            var roles = new[]
            {
                new RoleDescriptor(0x0D, "Access Point", DbtSettings.NetworkAddress | DbtSettings.Uart),
                new RoleDescriptor(0x0E, "Data Source", DbtSettings.NetworkAddress | DbtSettings.Uart)
            };

            return new Table(projects, roles);
        }

        /// <summary>
        /// Initializes the table for UniNet Project and all projects inheriting from it.
        /// </summary>
        /// <returns>DevType table.</returns>
        private static Table InitTable_UniNet()
        {
            var projects = new Project.BslProjectID[]
            {
                Project.BslProjectID.UniNet
            };

            // The repeaters omit Uart, unlike the other UniNet roles.
            var roles = new[]
            {
                new RoleDescriptor(0x0F, "Access Point", DbtSettings.All),
                new RoleDescriptor(0x10, "Data Source", DbtSettings.All),
                new RoleDescriptor(0x11, "Mobile Terminal", DbtSettings.All),
                new RoleDescriptor(0x12, "Repeater Down", DbtSettings.NetworkAddress | DbtSettings.TxPower),
                new RoleDescriptor(0x13, "Repeater Up", DbtSettings.NetworkAddress | DbtSettings.TxPower)
            };

            return new Table(projects, roles);
        }

        /// <summary>
        /// Initializes the table for Metering868 Project and all projects inheriting from it.
        /// </summary>
        /// <returns>DevType table.</returns>
        private static Table InitTable_Metering868()
        {
            var projects = new Project.BslProjectID[]
            {
                Project.BslProjectID.Metering868
            };

            var roles = new[]
            {
                new RoleDescriptor(0x14, "Coordinator", DbtSettings.All),
                new RoleDescriptor(0x15, "Meter", DbtSettings.All),
                new RoleDescriptor(0x16, "Mobile Terminal", DbtSettings.All),
                new RoleDescriptor(0x17, "Repeater", DbtSettings.All)
            };

            return new Table(projects, roles);
        }

        /// <summary>
        /// Initializes the table for SerialStar868 Project and all projects inheriting from it.
        /// </summary>
        /// <returns>DevType table.</returns>
        private static Table InitTable_SerialStar868()
        {
            var projects = new Project.BslProjectID[]
            {
                Project.BslProjectID.SerialStar868
            };

            var roles = new[]
            {
                new RoleDescriptor(0x18, "Modem", DbtSettings.All)
            };

            return new Table(projects, roles);
        }

        /// <summary>
        /// Represents a single table of Project-related constants. Internal utility class.
        /// </summary>
        internal class Table
        {
            /// <summary>
            /// The arrays are stored by reference, not copied.
            /// </summary>
            internal Table(Project.BslProjectID[] projects, RoleDescriptor[] values)
            {
                Projects = projects;
                Values = values;
            }

            internal Project.BslProjectID[] Projects { get; }

            internal RoleDescriptor[] Values { get; }
        }
    }
}
