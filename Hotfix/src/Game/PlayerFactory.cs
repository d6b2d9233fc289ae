/*
 * Creates a Player entity in the scene, passing the account id as its id, so account id and player
 * Id are used interchangeably elsewhere.
 */
using Fantasy;
using Fantasy.Entitas;

namespace RALRITIA.Game
{
    public static class PlayerFactory
    {
        public static Player Create(Scene scene, long aId)
        {
            return Entity.Create<Player>(scene, aId, true, true);
        }
    }
}
