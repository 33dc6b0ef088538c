/*
 * Adds search to a COM factory. CreateSearchOptions returns an options object as IDispatch, which
 * can be passed to Search together with a query string to get a List back. IsSearchable reports a
 * bool.
 */
namespace TDAPIOLELib {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    [TypeLibType(4160)]
    [Guid("03986C41-712B-4A6F-8C65-B50CBF7FC640")]
    [ComImport()]
    public interface ISearchableFactory {
        
        [DispId(1001)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateSearchOptions();
        
        [DispId(1002)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        List Search([In()] [MarshalAs(UnmanagedType.BStr)] string Query, [Optional()] [In()] [MarshalAs(UnmanagedType.IDispatch)] object pSearchOptions);
        
        [DispId(1003)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsSearchable();
    }
}
