/*
 * Supplies separate-table entries through ISeparateTableRegistrar; the list starts empty and
 * nothing in this class adds to it.
 */
using System.Collections.Generic;
using Fantasy.Assembly;
using RALRITIA;
namespace Fantasy.Generated
{
    #pragma warning disable CS0219
    #pragma warning disable CS8763
    #pragma warning disable CS1591
    internal sealed class Hotfix_SeparateTableRegistrar : ISeparateTableRegistrar
    {
        private readonly List<ISeparateTableRegistrar.SeparateTableInfo> _separateTableInfos = new List<ISeparateTableRegistrar.SeparateTableInfo>();
        public List<ISeparateTableRegistrar.SeparateTableInfo> Register()
        {
            return _separateTableInfos;
        }

        /// <summary>
        /// Returns the same list instance as Register, so registering and unregistering see
        /// identical entries.
        /// </summary>
        public List<ISeparateTableRegistrar.SeparateTableInfo> UnRegister()
        {
            return _separateTableInfos;
        }

    }
    #pragma warning restore CS0219  
    #pragma warning restore CS8763
    #pragma warning restore CS1591  
}
