/*
 * Picks an item config id's basic type from the quotient of the id divided by 10000.
 */
namespace RALRITIA.Game
{
    public static class ItemHelper
    {
        public static ItemBasicType GetType(uint id)
        {
            // This is integer division: 210001 / 10000 = 21 gives FishingGear, 10001 gives 1 and
            // Currency, and any other quotient gives Item.
            int type = (int)(id / 10000);
            switch (type)
            {
                case 1: return ItemBasicType.Currency;
                case 21: return ItemBasicType.FishingGear;
                default: return ItemBasicType.Item;
            }
        }
    }
}
