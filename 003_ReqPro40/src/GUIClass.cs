/*
 * Wraps a COM object that opens user-interface views for a Project. Calls go straight through COM
 * dispatch: object parameters travel as VARIANTs, and results come back as IDispatch objects.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ReqPro40
{
    [ComImport, Guid("CEA43918-3225-4BDC-AC84-C9A66F646BE9")]
    [ClassInterface(ClassInterfaceType.None), DefaultMember("ClassName")]
    public class GUIClass : _GUI, GUI
    {
        /// <summary>
        /// Takes its arguments by value; the three trailing optional parameters let a second lookup
        /// value and type, plus extra data, be passed only when needed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809354), TypeLibFunc(TypeLibFuncFlags.FHidden)][return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object DisplayGUI([In, MarshalAs(UnmanagedType.Interface)] Project oProject, [In, MarshalAs(UnmanagedType.Struct)] object vREIObjectLookupValue, [In] enumREIObjectLookups eREIObjectLookupType, [In] enumDisplayModes eDisplayMode, [In] enumDisplayTypes eDisplayType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vGUILookupValue, [In, Optional] enumREIObjectLookups eGUILookupType, [In, Optional, MarshalAs(UnmanagedType.Struct)] object vData);
        /// <summary>
        /// Unlike DisplayGUI, passes every argument by reference so the COM side can write back to
        /// them, and it takes no second lookup pair.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1610809355), MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Display([In, Out, MarshalAs(UnmanagedType.Interface)] ref Project oProject, [In, Out, MarshalAs(UnmanagedType.Struct)] ref object vREIObjectLookupValue, [In, Out] ref enumREIObjectLookups eREIObjectLookupType, [In, Out] ref enumDisplayModes eDisplayMode, [In, Out] ref enumDisplayTypes eDisplayType, [In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object vData);
    }
}
