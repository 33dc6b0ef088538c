/*
 * Exposes a single Post call on an unmanaged rule object through a COM dual interface, holding no
 * managed state.
 */
namespace TDAPIOLELib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(4160)]
    [Guid("5186B0F4-DAC2-4ABD-B248-8ED6E852C40D")]
    [ComImport()]
    public interface IRule {
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Post();
    }
}
