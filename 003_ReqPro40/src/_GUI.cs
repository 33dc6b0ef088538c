/*
 * Declares a COM interface that opens a display for a project object found by lookup. The object
 * is found through a VARIANT value and an enumREIObjectLookups kind, and shown in the chosen mode
 * and type. Both methods return a late-bound IDispatch object rather than a typed interface.
 */
#pragma warning disable CS1591

namespace ReqPro40
{
    using System;
    using System.Runtime.InteropServices;
    using System.Reflection;
    
    
    /// <summary>
    /// _GUI Interface
    /// </summary>
    [ComImport()]
    [Guid("1DA5BE77-0493-4D69-9325-72C68B9813D2")]
    [TypeLibType(((short)(4304)))]
    [DefaultMember("ClassName")]
    public interface _GUI
    {
        
        /// <summary>
        /// All arguments are input only. vGUILookupValue, eGUILookupType and vData may be left out,
        /// which lets the display itself be found by a second lookup.
        /// </summary>
        [DispId(1610809354)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object DisplayGUI([In()] [MarshalAs(UnmanagedType.Interface)] Project oProject, [In()] [MarshalAs(UnmanagedType.Struct)] object vREIObjectLookupValue, [In()] enumREIObjectLookups eREIObjectLookupType, [In()] enumDisplayModes eDisplayMode, [In()] enumDisplayTypes eDisplayType, [In()] [MarshalAs(UnmanagedType.Struct)] [Optional()] object vGUILookupValue, [In()] [Optional()] enumREIObjectLookups eGUILookupType, [In()] [MarshalAs(UnmanagedType.Struct)] [Optional()] object vData);
        
        /// <summary>
        /// Unlike DisplayGUI, every argument is passed by reference. After the call, the caller's
        /// project, lookup, mode, type and data variables may hold values written back by the COM
        /// side.
        /// </summary>
        [DispId(1610809355)]
        [TypeLibFunc(((short)(64)))]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Display([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref Project oProject, [In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object vREIObjectLookupValue, [In()] [Out()] ref enumREIObjectLookups eREIObjectLookupType, [In()] [Out()] ref enumDisplayModes eDisplayMode, [In()] [Out()] ref enumDisplayTypes eDisplayType, [In()] [Out()] [MarshalAs(UnmanagedType.Struct)] [Optional()] ref object vData);
    }
}

#pragma warning restore CS1591
