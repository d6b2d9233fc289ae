/*
 * Lists every network message type declared here, so a caller can register them as protocols. Each
 * call builds a new list, so the caller owns it and may change it. The list mixes client requests
 * with their responses, server-to-server requests with their responses, and one-way notices that
 * have no reply. A request type usually sits just before its response type, as C2A_LoginRequest is
 * followed by A2C_LoginResponse.
 */
using Fantasy;
using Fantasy.Assembly;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
#pragma warning disable CS8625
#pragma warning disable CS0219

namespace Fantasy.Generated
{
    sealed class Entity_NetworkProtocolRegistrar : INetworkProtocolRegistrar
    {
        /// <summary>
        /// Only the types added below appear in the result; nothing is looked up or scanned at run
        /// time.
        /// </summary>
        public List<Type> GetNetworkProtocolTypes()
        {
            // The capacity 82 equals the number of Add calls below, so the list never has to grow;
            // adding or removing a type without changing this number only costs a resize or leaves
            // spare room.
            var networkProtocolTypeList = new List<Type>(82);
            // Item and fish requests with their responses; Game2C_ItemChange and Game2C_FishChange
            // have no request partner.
            networkProtocolTypeList.Add(typeof(C2Game_GetItemsRequest));
            networkProtocolTypeList.Add(typeof(Game2C_GetItemsResponse));
            networkProtocolTypeList.Add(typeof(C2Game_UseItemRequest));
            networkProtocolTypeList.Add(typeof(Game2C_UseItemResponse));
            networkProtocolTypeList.Add(typeof(Game2C_ItemChange));
            networkProtocolTypeList.Add(typeof(C2Game_RigChangeRequest));
            networkProtocolTypeList.Add(typeof(Game2C_RigChangeResponse));
            networkProtocolTypeList.Add(typeof(C2Game_GetFishsRequest));
            networkProtocolTypeList.Add(typeof(Game2C_GetFishsResponse));
            networkProtocolTypeList.Add(typeof(Game2C_FishChange));
            networkProtocolTypeList.Add(typeof(C2Game_SellFishRequest));
            networkProtocolTypeList.Add(typeof(Game2C_SellFishResponse));
            networkProtocolTypeList.Add(typeof(C2Game_BuyRequest));
            networkProtocolTypeList.Add(typeof(Game2C_BuyResponse));
            // These twelve types have their opcodes in InnerOpcode: G2Common_EnterRequest is
            // 1073751825 and G2Common_EnterResponse is 1207969553.
            networkProtocolTypeList.Add(typeof(G2Common_EnterRequest));
            networkProtocolTypeList.Add(typeof(G2Common_EnterResponse));
            networkProtocolTypeList.Add(typeof(G2Common_ExitRequest));
            networkProtocolTypeList.Add(typeof(Common2G_ExitResponse));
            networkProtocolTypeList.Add(typeof(S2G_GetPlayerBasicInfoRequest));
            networkProtocolTypeList.Add(typeof(G2S_GetPlayerBasicInfoResponse));
            // S2G_ChatMessage and Club2Chat_CreateChannel have no response type, matching
            // InnerOpcode, which has no response constant for either.
            networkProtocolTypeList.Add(typeof(S2G_ChatMessage));
            networkProtocolTypeList.Add(typeof(Club2Chat_CreateChannel));
            networkProtocolTypeList.Add(typeof(G2Map_EnterMapRequest));
            networkProtocolTypeList.Add(typeof(Map2G_EnterMapResponse));
            networkProtocolTypeList.Add(typeof(G2Map_ExitRoomRequest));
            networkProtocolTypeList.Add(typeof(Map2G_ExiRoomResponse));
            // C2Map_CreateRoomRequest is answered by Map2C_CreateRoomResponse, which the response
            // table holds at slot 11.
            networkProtocolTypeList.Add(typeof(C2Map_CreateRoomRequest));
            networkProtocolTypeList.Add(typeof(Map2C_CreateRoomResponse));
            networkProtocolTypeList.Add(typeof(C2G_ExitRoomRequest));
            networkProtocolTypeList.Add(typeof(G2C_ExitRoomResponse));
            networkProtocolTypeList.Add(typeof(C2G_EnterMapRequest));
            networkProtocolTypeList.Add(typeof(G2C_EnterMapResponse));
            networkProtocolTypeList.Add(typeof(Map2C_ChangeMap));
            // Login request and response pairs; G2C_RepeatLogin follows them and has no request of
            // its own.
            networkProtocolTypeList.Add(typeof(C2A_LoginRequest));
            networkProtocolTypeList.Add(typeof(A2C_LoginResponse));
            networkProtocolTypeList.Add(typeof(C2G_LoginRequest));
            networkProtocolTypeList.Add(typeof(G2C_LoginResponse));
            networkProtocolTypeList.Add(typeof(G2C_RepeatLogin));
            networkProtocolTypeList.Add(typeof(C2Game_GetRoleInfoRequest));
            networkProtocolTypeList.Add(typeof(Game2C_GetRoleInfoResponse));
            // From here through Map2C_LookeNotify no type has a response partner, so these are
            // one-way messages in both directions.
            networkProtocolTypeList.Add(typeof(Map2C_RoleEnterRoomNotify));
            networkProtocolTypeList.Add(typeof(Map2C_RoleExitRoomNotify));
            networkProtocolTypeList.Add(typeof(C2Map_RolePropertyChange));
            networkProtocolTypeList.Add(typeof(Map2C_RoleStateNotify));
            networkProtocolTypeList.Add(typeof(Map2C_RoleGearChangeNotify));
            networkProtocolTypeList.Add(typeof(Map2C_RolePropertyChangeNotify));
            networkProtocolTypeList.Add(typeof(C2Map_Move));
            networkProtocolTypeList.Add(typeof(C2Map_Look));
            networkProtocolTypeList.Add(typeof(Map2C_MoveNotify));
            networkProtocolTypeList.Add(typeof(Map2C_LookeNotify));
            // Mail and chat: each C2S request is followed by its S2C response, while S2C_HaveMail,
            // S2C_MailState and S2C_Message are sent without any request.
            networkProtocolTypeList.Add(typeof(C2S_GetConversationsRequest));
            networkProtocolTypeList.Add(typeof(S2C_GetConversationsResponse));
            networkProtocolTypeList.Add(typeof(C2S_SendMailRequest));
            networkProtocolTypeList.Add(typeof(S2C_SendMailResponse));
            networkProtocolTypeList.Add(typeof(C2S_DeleteMailRequest));
            networkProtocolTypeList.Add(typeof(S2C_DeleteMailResponse));
            networkProtocolTypeList.Add(typeof(S2C_HaveMail));
            networkProtocolTypeList.Add(typeof(S2C_MailState));
            networkProtocolTypeList.Add(typeof(C2S_CreateChannelRequest));
            networkProtocolTypeList.Add(typeof(S2C_CreateChannelResponse));
            networkProtocolTypeList.Add(typeof(C2S_JoinChannelRequest));
            networkProtocolTypeList.Add(typeof(S2C_JoinChannelResponse));
            networkProtocolTypeList.Add(typeof(C2S_SendMessageRequest));
            networkProtocolTypeList.Add(typeof(S2C_SendMessageResponse));
            networkProtocolTypeList.Add(typeof(S2C_Message));
            // Club requests and responses; each response type here also appears in the response
            // table, at slots 23 to 30.
            networkProtocolTypeList.Add(typeof(C2S_CreateClubRequest));
            networkProtocolTypeList.Add(typeof(S2C_CreateClubResponse));
            networkProtocolTypeList.Add(typeof(C2S_GetClubInfoRequest));
            networkProtocolTypeList.Add(typeof(S2C_GetClubInfoResponse));
            networkProtocolTypeList.Add(typeof(C2S_GetMemberListRequest));
            networkProtocolTypeList.Add(typeof(S2C_GetMemberListResponse));
            networkProtocolTypeList.Add(typeof(C2S_GetClubListRequest));
            networkProtocolTypeList.Add(typeof(S2C_GetClubListResponse));
            networkProtocolTypeList.Add(typeof(C2S_JoinClubRequest));
            networkProtocolTypeList.Add(typeof(S2C_JoinClubResponse));
            networkProtocolTypeList.Add(typeof(C2S_LeaveClubRequest));
            networkProtocolTypeList.Add(typeof(S2C_LeaveClubResponse));
            networkProtocolTypeList.Add(typeof(C2S_DissolveClubRequest));
            networkProtocolTypeList.Add(typeof(S2C_DissolveClubResponse));
            networkProtocolTypeList.Add(typeof(C2S_DisposeJoinRequest));
            networkProtocolTypeList.Add(typeof(S2C_DisposeJoinResponse));
            // S2C_ClubChange is the last of the 82 entries and, like the other change notices, has
            // no request.
            networkProtocolTypeList.Add(typeof(S2C_ClubChange));
            return networkProtocolTypeList;
        }
    }
}
