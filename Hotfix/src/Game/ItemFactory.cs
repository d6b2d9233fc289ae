/*
 * Creates an Item entity in the given scene and sets its config id and its count, which defaults
 * to one.
 */
using Fantasy;
using Fantasy.Entitas;

namespace RALRITIA.Game
{
    public static class ItemFactory
    {
        public static Item Create(Scene scene, uint configId, int count = 1)
        {
            Item item = Entity.Create<Item>(scene, true, true);
            item.ConfigId = configId;
            item.Count = count;
            return item;
        }
    }
}
