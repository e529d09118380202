namespace Sellezo.MBee.BootloaderCore
{
    /// <summary>
    /// Команды загрузчика.
    /// Ответ на запрос отличается установленным старшим битом.
    /// </summary>
    public enum BlpCommand : byte 
    {
        /// <summary>
        /// Вопрос загрузчику кто ты.
        /// Параметры запроса:
        /// - WALO: версия протокола загрузчика <c>TalkVersion</c>.
        /// - WAHI: параметр алгоритма расчета контрольной суммы.
        /// Ответ:
        /// - WALO: версия протокола загрузчика.
        /// - WAHI: состояние перемычки загрузки.
        /// - Поле данных: <c>BSL_Defs</c>.
        /// </summary>
        PingReq = 0x10,
        /// <summary>
        /// Each response value is its request value with bit 0x80 set, e.g. 0x10 becomes 0x90;
        /// EnumExtensionsBlpCommand relies on this pairing.
        /// </summary>
        PingRsp = 0x90,

        /// <summary>Запись блока данных. Размер данных 64 байта. WA - номер блока, умноженный на 16.</summary>
        SbWriteReq = 0x11,
        /// <summary>
        /// WA counts 4-byte words, so block 3 gives WA 48 and starts at byte 192 of the image.
        /// </summary>
        SbWriteRsp = 0x91,

        /// <summary>Чтение блока данных. WA - номер блока, умноженный на 16. Ответ с данными.</summary>
        SbReadReq = 0x12,
        SbReadRsp = 0x92,

        /// <summary>Установка скорости UART и управления потоком.</summary>
        SetParamReq = 0x14,
        SetParamRsp = 0x94,

        /// <summary>Запись блока данных в приватный байтовый регион.</summary>
        IpWriteReq = 0x17,
        IpWriteRsp = 0x97,

        /// <summary>Чтение блока данных из приватного байтового региона.</summary>
        IpReadReq = 0x16,
        /// <summary>
        /// IpRead is 0x16 and IpWrite is 0x17, the reverse of their declared order; the response
        /// pairing still holds by value.
        /// </summary>
        IpReadRsp = 0x96,

        /// <summary>Окончание загрузки образа. Отправляется последним. WA - адрес последнего блока, поле данных - признак выхода из загрузчика.</summary>
        SbFinalizeReq = 0x13,
        SbFinalizeRsp = 0x93,

        /// <summary>Стирание флеш-памяти.</summary>
        FlashEraseReq = 0x15,
        FlashEraseRsp = 0x95,

        /// <summary>Запись мощности передатчика.</summary>
        WriteTxPowerReq = 0x18,
        WriteTxPowerRsp = 0x98,
    }
}
