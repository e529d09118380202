namespace Sellezo.MBee.BootloaderCore.Bootstrap
{ 
    using System;

    /// <summary>
    /// Describes each MCU ommunication sub-family. The value associated with each sub-family is the tableId_dbt table referes.
    /// More conceretly: The values for Cc1110 subfamily means the columns in the table id_dbt referes to
    /// are 0x00, 0x01 and so on.
    /// </summary>
    public enum McuFamily
    {
        /// <summary>
        /// The numeric values are fixed column indexes, so reordering or renumbering members shifts
        /// which column each family reads.
        /// </summary>
        CC1110  = 0,
        CC1310  = 1,
        CC1350  = 2,
        CC2530  = 3,
        CC430   = 4,
        Tm4c    = 5
    };

    /// <summary>
    /// Specifies, what device build time settings the Bootstraps supports. 
    /// </summary>
    [Flags]
    public enum DbtSettings : int
    {
        /// <summary>
        /// No device build-time settings supported by current Bootstrap.
        /// </summary>
        None = 0x0,

        /// <summary>
        /// Current Bootstrap supports device build-time settings of the Network Address.
        /// </summary>
        NetworkAddress = 0x01,
      
        /// <summary>
        /// Current Bootstrap supports device build-time settings of the Tx Power.
        /// </summary>
        TxPower = 0x02,
      
        /// <summary>
        /// Current Bootstrap supports device build-time settings oh the Uart parameters.
        /// </summary>
        Uart = 0x04,
        
        /// <summary>
        /// Current Bootstrap supports the complete set of device building seetings.
        /// </summary>
        All = 0x07
    };    
}
