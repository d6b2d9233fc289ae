/*
 * Holds the numeric result codes that responses carry in their uint ErrorCode fields, grouped by
 * area. The groups are 0 for success, 10001–10003 for general errors, then the 11xxx account and
 * register codes, 12xxx chat and mail codes, and 13xxx map room codes. The ERR_ names at the end
 * are aliases that reuse these values.
 */
namespace Fantasy
{
    /// <summary>
    /// Has only const members. Constant values are copied into each assembly that reads them, so
    /// changing a number here reaches that code only after it is rebuilt.
    /// </summary>
    public class ErrorCode
    {
        // 成功    
        public const uint Success = 0;
        
        // 服务器加载失败
        public const uint OnlineSceneFailed = 1;
        
        //参数不正确
        public const uint ErrArgs = 10001;
        
        //服务器错误
        public const uint ErrServer = 10002;
    
        //操作过于频繁
        public const uint ErrFrequent = 10003;
    
        //Account
        //账号已存在
        public const uint ErrAccountHave = 11001;
        //账号或者密码错误
        public const uint ErrAccountOrPass = 11002;
    
        //Register
        //该区服不允许注册
        public const uint RegisterNotRegion= 11011;
    
        //Chat
        //该频道不允许聊天
        public const uint ChatNotChannel = 12011;
        
        //Mail
        //该邮箱不允许回复
        public const uint MailNotReply = 12021;
        
        //创建房间 玩家未进入
        public const uint MapCreateRoomNotEnter = 13001;
        //已到达最大值
        public const uint MapCreateRoomMax = 13002;
        //房间号错误
        public const uint MapRoomIdError = 13003;
        //房间已存在
        public const uint MapRoomHave = 13004;
        //进入房间失败
        public const uint MapRoomEnterError = 13005;
        //重复进入房间
        public const uint MapRoomEnterRepeated = 13006;
        //地图Id错误
        public const uint MapIdError = 13007;

        // 登录、注册、上线的错误码，与上面同类的错误码取同一个值
        public const uint ERR_LoginInfoNull = ErrArgs;
        public const uint ERR_RegisterInfoNull = ErrArgs;
        /// <summary>
        /// Aliases add no new value: ERR_LoginInfoIsNull is 11002, the same as ErrAccountOrPass, so
        /// a receiver cannot tell the two apart by code.
        /// </summary>
        public const uint ERR_LoginInfoIsNull = ErrAccountOrPass;
        public const uint ERR_LoginRouteIdError = RegisterNotRegion;
        public const uint ERR_RegisterRouteIdError = RegisterNotRegion;
        public const uint ERR_AccountAlreadyRegistered = ErrAccountHave;
        public const uint ERR_RequestRepeatedly = ErrFrequent;
        public const uint ERR_GameRoomNotFound = ErrServer;
        public const uint ERR_AccountOnlineError = OnlineSceneFailed;
    }
}
