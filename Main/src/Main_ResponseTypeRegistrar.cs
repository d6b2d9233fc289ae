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

namespace Fantasy.Generated;
internal sealed partial class Main_ResponseTypeRegistrar : IResponseTypeRegistrar
{
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public int GetRequestCount()
    {
        return 0;
    }
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public void FillResponseType(uint[] opCodes, Type[] types)
    {
    }
}
