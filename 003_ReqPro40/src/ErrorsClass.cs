/*
 * Exposes a COM error object to .NET; each extern member is forwarded through COM to the object
 * with this class GUID, letting callers clear errors and read or set ShowCallStack.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ReqPro40
{
    [ComImport, Guid("81A80693-8FEE-485E-B9A2-0934CB86AB6A"), ClassInterface(ClassInterfaceType.None)]
    public class ErrorsClass : _Errors, Errors
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809363)]
        public virtual extern void clear();
        /// <summary>
        /// Getter and setter share dispatch ID 1745027073, so they are the two sides of one COM
        /// property; the setter takes the flag by reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(1745027073)]
        public virtual extern bool get_ShowCallStack();
        [TypeLibFunc(TypeLibFuncFlags.FHidden), MethodImpl(MethodImplOptions.InternalCall), DispId(1745027073)]
        public virtual extern void set_ShowCallStack([In, Out] ref bool p0);
    }
}
