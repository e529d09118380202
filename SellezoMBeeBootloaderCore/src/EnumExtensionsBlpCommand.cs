/*
 * Pairs requests with responses for BlpCommand: a response code is the request code with bit 0x80
 * (BlpFrame.SB_RESPONSE_BIT) set, so SbWriteReq 0x11 maps to SbWriteRsp 0x91.
 */
using Sellezo.MBee.BootloaderCore.Frame;
using System;

namespace Sellezo.MBee.BootloaderCore
{
    public static class EnumExtensionsBlpCommand
    {
        public static BlpCommand ToResponse(this BlpCommand item)
        {
            // Throws if the bit was already set, and also if the resulting code has no named
            // member.
            var r = (BlpCommand)(((byte)item) | BlpFrame.SB_RESPONSE_BIT);
            if (r == item)
                throw new ArgumentException("Значение параметра уже является ответом на запрос.", nameof(item));

            if (!Enum.IsDefined(typeof(BlpCommand), r))
                throw new ArgumentException("Преобразуемое значение не содержит ответной пары.", nameof(item));
            return r;
        }
        

        public static bool IsResponse(this BlpCommand response, BlpCommand request)
        {
            // Compares as bytes, so PingRsp 0x90 matches PingReq 0x10 and no other request.
            var expected = (byte)request | BlpFrame.SB_RESPONSE_BIT;
            return ((byte)response) == expected;
        }
    }
}
