/*
 * Declares a COM interface for a single list item whose only declared method is Revert, with
 * DefaultMember naming ClassName.
 */
#pragma warning disable CS1591

namespace ReqPro40
{
    using System;
    using System.Runtime.InteropServices;
    using System.Reflection;
    
    
    /// <summary>
    /// _ListItem Interface
    /// </summary>
    [ComImport()]
    [DefaultMember("ClassName")]
    [Guid("33397866-96AD-4695-9A04-A39D69FCC3A2")]
    [TypeLibType(((short)(4304)))]
    public interface _ListItem
    {
        
        /// <summary>
        /// bRevertAll is passed by reference and defaults to false when omitted, so the COM side
        /// may write to it.
        /// </summary>
        [DispId(1610809378)]
        void Revert([In()] [Out()] [Optional()] [DefaultParameterValue(false)] ref bool bRevertAll);
    }
}

#pragma warning restore CS1591
