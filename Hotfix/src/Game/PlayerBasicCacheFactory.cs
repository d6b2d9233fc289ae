/*
 * Creates a PlayerBasicCache entity in the scene, with the given id as its entity id.
 */
using Fantasy;
using Fantasy.Entitas;
using Fantasy.Entitas.Interface;

namespace RALRITIA.Game;

public class PlayerBasicCacheFactory
{
    public static PlayerBasicCache Create(Scene scene, long id)
    {
        return Entity.Create<PlayerBasicCache>(scene, id, true, true);
    }
}
