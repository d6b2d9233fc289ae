using Fantasy;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;

namespace RALRITIA.Game
{
    #region 销毁

    public class PlayerBasicCacheDestroySystem : DestroySystem<PlayerBasicCache>
    {

        protected override void Destroy(PlayerBasicCache self)
        {
            self.Country = string.Empty;
            self.NickName = string.Empty;
            self.Head = string.Empty;
            self.Level = 0;
            self.Vip = 0;
            self.ExpirationTime = 0;
        }
    }

    #endregion

    public static class PlayerBasicCacheSystem
    {
        public static RoleSimpleInfo ToInfo(this PlayerBasicCache player)
        {
            return new RoleSimpleInfo()
            {
                RoleId = player.Id,
                NickName = player.NickName,
                Head = player.Head,
                Country = player.Country,
                Level = player.Level,
                Vip = player.Vip
            };
        }
    }
}
