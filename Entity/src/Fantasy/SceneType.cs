/*
 * Integer ids for six scene kinds, the same numbers that GetSceneTypeDictionary pairs with their
 * names.
 */
namespace Fantasy
{
    public static class SceneType
    {
        public const int Authentication = 1;
        public const int Addressable = 2;
        public const int Gate = 3;
        public const int Game = 4;
        public const int Social = 5;
        public const int Map = 6;
    }
}
