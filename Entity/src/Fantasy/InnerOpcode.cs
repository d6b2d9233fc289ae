/*
 * Defines the opcodes of messages sent between servers, whose request values serve as keys in the
 * response table.
 */
namespace Fantasy
{
    public static class InnerOpcode
    {
        public const uint G2Common_EnterRequest = 1073751825;
        /// <summary>
        /// Each response is its request plus 134217728, so 1073751825 + 134217728 = 1207969553.
        /// </summary>
        public const uint G2Common_EnterResponse = 1207969553;
        public const uint G2Common_ExitRequest = 1073751826;
        public const uint Common2G_ExitResponse = 1207969554;
        public const uint S2G_GetPlayerBasicInfoRequest = 1073751827;
        public const uint G2S_GetPlayerBasicInfoResponse = 1207969555;
        /// <summary>
        /// These two have no response constant and sit in a lower range than the request constants.
        /// </summary>
        public const uint S2G_ChatMessage = 939534097;
        public const uint Club2Chat_CreateChannel = 939534098;
        public const uint G2Map_EnterMapRequest = 1073751828;
        public const uint Map2G_EnterMapResponse = 1207969556;
        public const uint G2Map_ExitRoomRequest = 1073751829;
        public const uint Map2G_ExiRoomResponse = 1207969557;
    }
}
