/*
 * Exposes a COM list item whose one member, Revert, takes bRevertAll by reference; the flag
 * defaults to false when omitted, and the COM side may write it back.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ReqPro40
{
    [ComImport, Guid("1B3E22FD-D686-48A9-905D-9D7E1BF70491"), DefaultMember("ClassName"), ClassInterface(ClassInterfaceType.None)]
    public class ListItemClass : _ListItem, ListItem
    {
        [DispId(1610809378), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Revert([In, Out, Optional, DefaultParameterValue(false)] ref bool bRevertAll);
    }
}
