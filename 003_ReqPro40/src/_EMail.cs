/*
 * Declares a COM interface for an email object whose only declared member is Refresh, with
 * DefaultMember naming ClassName for late-bound callers.
 */
#pragma warning disable CS1591

namespace ReqPro40
{
    using System;
    using System.Runtime.InteropServices;
    using System.Reflection;
    
    
    /// <summary>
    /// _EMail Interface
    /// </summary>
    [ComImport()]
    [TypeLibType(((short)(4304)))]
    [Guid("E48829C1-3D7E-4527-811A-4FC908214F08")]
    [DefaultMember("ClassName")]
    public interface _EMail
    {
        
        [DispId(1610809361)]
        void Refresh();
    }
}

#pragma warning restore CS1591
