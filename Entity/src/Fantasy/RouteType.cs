/*
 * Integer ids for the gate, social, game and map route kinds, numbered from 1001.
 */
namespace Fantasy
{
    public static class RouteType
    {
        public const int GateRoute = 1001;
        public const int SocialRoute = 1002;
        public const int GameRoute = 1003;
        public const int MapRoute = 1004;
    }
}
