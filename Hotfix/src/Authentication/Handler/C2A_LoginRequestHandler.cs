/*
 * Handles a client login on an authentication scene. It throttles the session and attempts a
 * login; if the account does not exist, it registers the account and logs in again. On success it
 * picks a Gate scene by account id modulo the number of gates. It then returns a short-lived JWT
 * that names that gate's public address and scene id.
 */
using System;
using Fantasy;
using Fantasy.Async;
using Fantasy.Network;
using Fantasy.Network.Interface;
using Fantasy.Platform.Net;
using RALRITIA.Authentication;
using RALRITIA.Authentication.Jwt;

namespace RALRITIA.Authentication.Handler;

    public class C2A_LoginRequestHandler : MessageRPC<C2A_LoginRequest, A2C_LoginResponse>
    {

        protected override async FTask Run(Session session, C2A_LoginRequest request, A2C_LoginResponse response,Action reply)
        {
            // When the session's interval check fails, the handler replies with
            // ERR_RequestRepeatedly and never reaches the account logic.
            if (!session.CheckInterval(2000))
            {
                response.ErrorCode = ErrorCode.ERR_RequestRepeatedly;
                return;
            }
            session.SetTimeout(3000);
            var scene = session.Scene;
            Log.Info($"登录服场景 {scene.Id} {scene.RouteId} {scene.SceneConfigId}");

            //1.登录
            var (errorCode,acc,reg) = await AuthenticationHelper.Login(scene,request.Username,request.Password);
            // Only the missing-account result carries acc -1; a wrong password returns 0 and does
            // not lead to registration.
            if (errorCode != ErrorCode.Success && acc == -1)//账户不存在
            {
                // A Region of 0 is treated as unset and defaults to CN.
                if(request.Region == 0) request.Region = RegionDef.CN;
                var regErrorCode = await AuthenticationHelper.Register(session.Scene, request.Username,request.Password,request.Region,"用户注册");
                if (regErrorCode != ErrorCode.Success)
                {
                    errorCode = regErrorCode;
                }
                else
                {
                    Log.Debug($"Register 当前的服务器是:{scene.SceneConfigId}");
                    (errorCode, acc,reg) = await AuthenticationHelper.Login(scene, request.Username,request.Password);//重试登录
                }
            }
            if (errorCode == ErrorCode.Success)
            {
                //登录成功  下行消息体里面Token   七、关于 JwtToken。要用户的多个服标记用户的登录状态  
                //6.登录成功标记Token。账户路由不要给Gate服，给一个Scene容器（这个Scene容器可以有10000个账户同时登录）路由。这样做的好处就是将所有的流量分摊，此刻使用这个Scene即将使用他全部的流量。

                //请求Gate唯一服务器，去掉Gate 服，改为直连网关。得到gateSceneConfigPid
                var gates = SceneConfigData.Instance.GetSceneBySceneType(SceneType.Gate);
                // For example, account id 10 with 3 gates selects gates[1]; the same account keeps
                // landing on the same gate as long as the gate list does not change.
                var gatePosition = acc % gates.Count;
                var gateSceneConfig = gates[(int)gatePosition];

                var outerPort = gateSceneConfig.OuterPort;

                var processConfig = ProcessConfigData.Instance.Get(gateSceneConfig.ProcessConfigId);//先获取进程
                var machineConfig = MachineConfigData.Instance.Get(processConfig.MachineId);//在获取机器Id
                // The address is the gate machine's outer IP plus the gate scene's outer port, in
                // host:port form.
                response.ToKen = AuthenticationJwtHelper.GetToken(scene,acc, $"{machineConfig.OuterIP}:{outerPort}",
                   gateSceneConfig.Id,reg);
            
            }
            response.ErrorCode = errorCode;
            Log.Debug($"Login 当前的服务器是:{scene.SceneConfigId}");
        }
    }
