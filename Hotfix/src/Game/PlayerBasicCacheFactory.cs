using Fantasy;
using Fantasy.Entitas.Interface;

namespace RALRITIA.Game;

public class PlayerBasicCacheFactory
{
    public static PlayerBasicCache Create(Scene scene, long id)
    {
        PlayerBasicCache playerBasic = Fantasy.Entitas.Entity.Create<PlayerBasicCache>(scene, id, true, true);
        return playerBasic;
    }
}
