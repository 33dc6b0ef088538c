/*
 * Exposes the COM collection of list item values. foreach enumeration goes through COM, and Revert
 * takes an optional by-reference bRevertAll flag that defaults to false.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ReqPro40
{
    [ComImport, Guid("64EB52F9-0B2E-461B-911D-E6A3B2882885"), ClassInterface(ClassInterfaceType.None)]
    public class ListItemValuesClass : _ListItemValues, ListItemValues, IEnumerable
    {
        /// <summary>
        /// Dispatch ID -4 marks the COM new-enumerator; the custom marshaler adapts its
        /// IEnumVARIANT to IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-4)][return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(1610809360), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Revert([In, Optional, Out, DefaultParameterValue(false)] ref bool bRevertAll);
        /// <summary>
        /// Sweep is hidden from type-library browsers but remains callable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1610809361)]
        public virtual extern void Sweep();
    }
}
