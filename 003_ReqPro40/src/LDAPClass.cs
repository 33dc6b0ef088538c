/*
 * Exposes a COM object with one call, ConfigureProject, which passes sPath to COM as a BSTR
 * string.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ReqPro40
{
    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("6BD6D971-2BE7-448E-83FA-FA4BBBBACA35")]
    public class LDAPClass : _LDAP, LDAP
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809362)]
        public virtual extern void ConfigureProject([In, MarshalAs(UnmanagedType.BStr)] string sPath);
    }
}
