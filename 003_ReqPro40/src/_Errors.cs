/*
 * Declares a COM interface for an error collection that lets callers clear it and read or set the
 * ShowCallStack flag.
 */
#pragma warning disable CS1591

namespace ReqPro40
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// _Errors Interface
    /// </summary>
    [ComImport()]
    [TypeLibType(((short)(4304)))]
    [Guid("A579209A-F9E7-47D2-BAB9-99AA925A1517")]
    public interface _Errors
    {
        
        [DispId(1610809363)]
        void clear();
        
        /// <summary>
        /// ShowCallStack is one COM property split into a getter and a setter that share this
        /// DispId.
        /// </summary>
        [DispId(1745027073)]
        [TypeLibFunc(((short)(64)))]
        bool get_ShowCallStack();
        
        /// <summary>
        /// The flag is passed by reference, so the COM side may change the caller's variable.
        /// </summary>
        [DispId(1745027073)]
        [TypeLibFunc(((short)(64)))]
        void set_ShowCallStack([In()] [Out()] ref bool p0);
    }
}

#pragma warning restore CS1591
