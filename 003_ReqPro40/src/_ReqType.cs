/*
 * Declares a COM interface with one call, Revert, whose optional flag is passed by reference and
 * defaults to false.
 */
namespace ReqPro40
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, Guid("E5C67EB6-1696-4E0C-B4A3-7481F918670A"), TypeLibType((short) 0x10d0)]
    public interface _ReqType
    {
        [DispId(0x6003002A)]
        void Revert([Optional, DefaultParameterValue(false), In, Out] ref bool bRevertAll);
    }
}
