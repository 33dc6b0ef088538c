/*
 * Exposes a COM list item value whose one member is Revert; bRevertAll is optional, defaults to
 * false and is passed by reference.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ReqPro40
{
    [ComImport, Guid("42323811-212A-47CE-96A7-B625CA1D65B6"), ClassInterface(ClassInterfaceType.None)]
    public class ListItemValueClass : _ListItemValue, ListItemValue
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809378)]
        public virtual extern void Revert([In, Out, Optional, DefaultParameterValue(false)] ref bool bRevertAll);
    }
}
