/*
 * Declares the two COM calls of a related project context: OpenProject returns a Project interface
 * and CloseProject takes no arguments.
 */
namespace ReqPro40
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, Guid("CCB5B4D0-5550-4D95-9CDC-F2F76ED6329A"), TypeLibType((short) 0x10d0)]
    public interface _RelatedProjectContext
    {
        /// <summary>
        /// Both credentials are optional BSTRs and may be left out.
        /// </summary>
        [DispId(0x60030032)][return: MarshalAs(UnmanagedType.Interface)]
        Project OpenProject([Optional, In, MarshalAs(UnmanagedType.BStr)] string sUID, [Optional, In, MarshalAs(UnmanagedType.BStr)] string sPWD);
        [DispId(0x60030034)]
        void CloseProject();
    }
}
