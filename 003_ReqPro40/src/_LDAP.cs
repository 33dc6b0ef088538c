/*
 * Declares a COM interface with one method that configures a project given as a path string.
 */
#pragma warning disable CS1591

namespace ReqPro40
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// _LDAP Interface
    /// </summary>
    [ComImport()]
    [TypeLibType(((short)(4304)))]
    [Guid("E5F3A2DE-D06A-427A-B443-217A5B6081F9")]
    public interface _LDAP
    {
        
        /// <summary>
        /// sPath is marshalled as a BSTR.
        /// </summary>
        [DispId(1610809362)]
        void ConfigureProject([In()] [MarshalAs(UnmanagedType.BStr)] string sPath);
    }
}

#pragma warning restore CS1591
