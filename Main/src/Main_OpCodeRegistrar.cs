#pragma warning disable CS9113
#pragma warning disable CS8625
using Fantasy.Assembly;
using System;
using System.Runtime.CompilerServices;
#if FANTASY_NET
using Fantasy.Analyzer;
#endif

// ReSharper disable InconsistentNaming
// ReSharper disable RedundantNameQualifier
// ReSharper disable RedundantUsingDirective
// ReSharper disable PartialTypeWithSinglePart
// ReSharper disable CheckNamespace
// ReSharper disable DoNotCallOverridableMethodsInConstructor
// ReSharper disable RedundantNullableDirective
// ReSharper disable InvalidXmlDocComment
// ReSharper disable BuiltInTypeReferenceStyle
// ReSharper disable SuggestVarOrType_SimpleTypes

namespace Fantasy.Generated
{
    internal sealed partial class Main_OpCodeRegistrar : IOpCodeRegistrar
    {
        public int GetOpCodeCount()
        {
            return 0;
        }

        public int GetCustomRouteTypeCount()
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void FillOpCodeType(uint[] opCodes, Type[] types)
        {
        }

        public void FillCustomRouteType(uint[] opCodes, int[] routeTypes)
        {
        }
    }
}
