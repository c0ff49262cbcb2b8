using System;

namespace csLPG
{
    class Constants
    {
        /// <summary>
        /// Service name attribute identifier in SDP service record
        /// </summary>
        public const ushort SdpServiceNameAttributeId = 0x0100;

        /// <summary>
        /// Service name attribute type (type string, size-index 5 (User Element Size determined by the next byte), length in bytes)
        /// </summary>
        public const byte SdpServiceNameAttributeType = (4 << 3) | 5;

        public static readonly Guid RfcommChatServiceUuid = Guid.Parse("00001101-0000-1000-8000-00805F9B34FB");
        public const string SdpServiceName = "Bluetooth Rfcomm Chat Service";
    }
}
