using System;
using System.Runtime.InteropServices;

namespace Jaltavia.MsOffice
{
    /// <summary>
    /// The file format that MsExcelAdapter opens or writes.
    /// </summary>
    public enum msOfficeFileFormat { office2003, office2007, csv, txt, html }

    /// <summary>
    /// The Visual FoxPro column types of a DBF export (vfpField.typeKey gives the letter).
    /// </summary>
    public enum vfpTypeEnum { vfpDouble, vfpGuid, vfpSring, vfpTime, vftInt, vfpText }

    public static class systemTools
    {
        /// <summary>
        /// Windows: the id of the process that owns the window hWnd.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern int GetWindowThreadProcessId(IntPtr hWnd, out int processId);
    }
}
