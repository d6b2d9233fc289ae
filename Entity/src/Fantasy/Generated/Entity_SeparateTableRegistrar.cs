/*
 * Reports no separate tables: Register and UnRegister both return the same list instance, which
 * nothing here fills, so any item a caller adds shows up in the result of both methods.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Fantasy;
using Fantasy.Database;
using Fantasy.Assembly;
#pragma warning disable CS8625

#pragma warning disable CS0219

namespace Fantasy.Generated
{
    sealed class Entity_SeparateTableRegistrar : ISeparateTableRegistrar
    {
        private readonly List<ISeparateTableRegistrar.SeparateTableInfo> _separateTableInfos = new List<ISeparateTableRegistrar.SeparateTableInfo>();
    
        public List<ISeparateTableRegistrar.SeparateTableInfo> Register()
        {
            return _separateTableInfos;
        }
    
        public List<ISeparateTableRegistrar.SeparateTableInfo> UnRegister()
        {
            return _separateTableInfos;
        }
    }
}
