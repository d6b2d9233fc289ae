namespace RALRITIA
{
    /// <summary>
    /// 区服ID定义
    /// 区标：1=国服 2=亚服 3=欧服 4=美服 5=独联体
    /// </summary>
    public static class RegionDef
    {
        public const int CN = 1;
        public const int Asia = 2;
        public const int Europe = 3;
        public const int America = 4;
        public const int CIS = 5;
    }
}
