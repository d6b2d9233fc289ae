/*
 * Supplies the table that links each request opcode to the type of its response, written into two
 * parallel arrays. GetRequestCount tells the caller how many slots to allocate, and
 * FillResponseType then writes entry i into opCodes[i] and types[i]. Both arrays must hold at
 * least 31 elements, or the first write past the end throws IndexOutOfRangeException.
 */
using Fantasy.Assembly;
using System;
using System.Runtime.CompilerServices;
#pragma warning disable CS8625
#pragma warning disable CS0219

namespace Fantasy.Generated
{
    sealed class Entity_ResponseTypeRegistrar : IResponseTypeRegistrar
    {
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public int GetRequestCount()
        {
            // Must equal the number of index pairs written in FillResponseType, which run from 0
            // to 30.
            return 31;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void FillResponseType(uint[] opCodes, Type[] types)
        {
            // The key is the request opcode, not the response one: slot 6 uses 1073751825, which
            // InnerOpcode defines as G2Common_EnterRequest, while G2Common_EnterResponse itself is
            // 1207969553.
            opCodes[0] = 2281711377u;
            types[0] = typeof(Game2C_GetItemsResponse);
            opCodes[1] = 2281711378u;
            types[1] = typeof(Game2C_UseItemResponse);
            opCodes[2] = 2281711379u;
            types[2] = typeof(Game2C_RigChangeResponse);
            opCodes[3] = 2281711380u;
            types[3] = typeof(Game2C_GetFishsResponse);
            opCodes[4] = 2281711381u;
            types[4] = typeof(Game2C_SellFishResponse);
            opCodes[5] = 2281711382u;
            types[5] = typeof(Game2C_GetFishsResponse);
            // Slots 6 to 10 match the five request constants in InnerOpcode in order, from
            // G2Common_EnterRequest to G2Map_ExitRoomRequest.
            opCodes[6] = 1073751825u;
            types[6] = typeof(G2Common_EnterResponse);
            opCodes[7] = 1073751826u;
            types[7] = typeof(Common2G_ExitResponse);
            opCodes[8] = 1073751827u;
            types[8] = typeof(G2S_GetPlayerBasicInfoResponse);
            opCodes[9] = 1073751828u;
            types[9] = typeof(Map2G_EnterMapResponse);
            opCodes[10] = 1073751829u;
            types[10] = typeof(Map2G_ExiRoomResponse);
            opCodes[11] = 2281711383u;
            types[11] = typeof(Map2C_CreateRoomResponse);
            // Slots 12 to 15 use a third opcode range, starting at 268445457, for the exit-room,
            // enter-map and two login requests.
            opCodes[12] = 268445457u;
            types[12] = typeof(G2C_ExitRoomResponse);
            opCodes[13] = 268445458u;
            types[13] = typeof(G2C_EnterMapResponse);
            opCodes[14] = 268445459u;
            types[14] = typeof(A2C_LoginResponse);
            opCodes[15] = 268445460u;
            types[15] = typeof(G2C_LoginResponse);
            opCodes[16] = 2281711384u;
            types[16] = typeof(Game2C_GetRoleInfoResponse);
            opCodes[17] = 2281711385u;
            types[17] = typeof(S2C_GetConversationsResponse);
            opCodes[18] = 2281711386u;
            types[18] = typeof(S2C_SendMailResponse);
            opCodes[19] = 2281711387u;
            types[19] = typeof(S2C_DeleteMailResponse);
            opCodes[20] = 2281711388u;
            types[20] = typeof(S2C_CreateChannelResponse);
            opCodes[21] = 2281711389u;
            types[21] = typeof(S2C_JoinChannelResponse);
            opCodes[22] = 2281711390u;
            types[22] = typeof(S2C_SendMessageResponse);
            opCodes[23] = 2281711391u;
            types[23] = typeof(S2C_CreateClubResponse);
            opCodes[24] = 2281711392u;
            types[24] = typeof(S2C_GetClubInfoResponse);
            opCodes[25] = 2281711393u;
            types[25] = typeof(S2C_GetMemberListResponse);
            opCodes[26] = 2281711394u;
            types[26] = typeof(S2C_GetClubListResponse);
            opCodes[27] = 2281711395u;
            types[27] = typeof(S2C_JoinClubResponse);
            opCodes[28] = 2281711396u;
            types[28] = typeof(S2C_LeaveClubResponse);
            opCodes[29] = 2281711397u;
            types[29] = typeof(S2C_DissolveClubResponse);
            opCodes[30] = 2281711398u;
            types[30] = typeof(S2C_DisposeJoinResponse);
        }
    }
}
