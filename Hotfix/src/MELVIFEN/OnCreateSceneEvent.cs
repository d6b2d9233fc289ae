/*
 * Handles the scene-created event by logging the scene and branching on its type to attach that
 * type's components. Authentication, gate, map, social and game scenes each get their manager
 * components. Addressable scenes only log, after their runtime id is recorded in a static field.
 * Scene types not listed fall through the switch with just the creation log. Every initializer
 * finishes synchronously, awaiting only an already-completed task. For map scenes, a room is also
 * created right after the room manager is added, and its code is kept as the test room code.
 */
using Fantasy;
using Fantasy.Async;
using Fantasy.Event;

namespace MELVIFEN
{
    //  场景创建完成事件,AI参考模板
    public sealed class OnCreateSceneEvent : AsyncEventSystem<OnCreateScene>
    {
        // 静态字段：跨场景唯一，方便其他模块获取
        private static long _addressableSceneRuntimeId;

        protected override async FTask Handler(OnCreateScene self)
        {
            var scene = self.Scene;

            Fantasy.Log.Info($"Scene created: SceneType={scene.SceneType}, SceneId={scene.Id} SceneConfigId={scene.SceneConfigId}");

            switch (scene.SceneType)
            {
                case SceneType.Addressable:
                    // Recorded before initialization so the id is set even while the addressable
                    // setup runs; because the field is static, a later addressable scene
                    // overwrites it.
                    _addressableSceneRuntimeId = scene.RuntimeId;
                    await InitializeAddressableScene(scene);
                    break;
                case SceneType.Authentication:
                    await InitializeAuthenticationScene(scene);
                    break;
                case SceneType.Gate:
                    await InitializeGateScene(scene);
                    break;
                case SceneType.Map:
                    await InitializeMapScene(scene);
                    break;
                case SceneType.Social:
                    await InitializeSocialScene(scene);
                    break;
                case SceneType.Game:
                    await InitializeGameScene(scene);
                    break;
            }
            // Each branch has already awaited its initializer, so this final await adds no work.
            await FTask.CompletedTask;
        }
        private async FTask InitializeAuthenticationScene(Scene scene)
        {
            // 这里统一 把 JwtComponen的更新放在后面执行
            // 让所有Component都能优先完成自己的生命周期的执行
            RALRITIA.Authentication.AuthenticationComponentSystem.UpdatePosition(scene.AddComponent<RALRITIA.AuthenticationComponent>());
            scene.AddComponent<RALRITIA.AuthenticationJwtComponent>();

            await FTask.CompletedTask;
        }

        private async FTask InitializeGateScene(Scene scene)
        {
            Fantasy.Log.Info($"初始化 Gate 场景: {scene.Id}");
            
            // 添加认证相关组件
            scene.AddComponent<RALRITIA.Gate.GateUnitManageComponent>();
            scene.AddComponent<RALRITIA.Gate.GateJWTComponent>();
            await FTask.CompletedTask;
        }

        private async FTask InitializeMapScene(Scene scene)
        {
            Fantasy.Log.Info($"初始化 Map 场景: {scene.Id}");
            // 添加地图场景相关组件
            Fantasy.Log.Info($"创建地图场景===");
            
            scene.AddComponent<RALRITIA.Map.MapUnitManageComponent>();
            // The room manager is kept in a variable because the test room below is created
            // through it.
            var roomManage = scene.AddComponent<RALRITIA.Map.RoomManageComponent>();
            scene.AddComponent<RALRITIA.Map.MapManageComponent>();

            // The result is null-checked, so the test room code is left unchanged when no room
            // comes back.
            var room = RALRITIA.Map.RoomManageComponentSystem.Create(roomManage, 361499030775398402);
            if (room != null)
            {
                roomManage.TestRoomCode = room.Code; // 房间代码是从1开始，适合放在模拟测试中
                Fantasy.Log.Info($"测试房间代码 = {room.Code}");
            }
            await FTask.CompletedTask;

        }

        private async FTask InitializeSocialScene(Scene scene)
        {
            Fantasy.Log.Info($"初始化 Social 场景: {scene.Id}");
            // 添加社交场景相关组件
            scene.AddComponent<RALRITIA.Chat.SocialUnitManageComponent>();
            scene.AddComponent<RALRITIA.Chat.ChatChannelCenterComponent>();
            scene.AddComponent<RALRITIA.Chat.MailManageComponent>();
            await FTask.CompletedTask;
  
        }

        private async FTask InitializeGameScene(Scene scene)
        {
            Fantasy.Log.Info($"初始化 Game 场景: {scene.Id}");
            // 添加游戏场景相关组件
            scene.AddComponent<RALRITIA.Game.PlayerManageComponent>();
            // Game scenes get both the player manager and the basic-cache manager, whose awake and
            // destroy systems clear its maps.
            scene.AddComponent<RALRITIA.Game.PlayerBasicCacheManageComponent>();
            await FTask.CompletedTask;
 
        }

        private async FTask InitializeAddressableScene(Scene scene)
        {
            Fantasy.Log.Info($"初始化 Addressable 场景: {scene.Id}");
            // 通用场景初始化
            await FTask.CompletedTask;
        }
    }
}
