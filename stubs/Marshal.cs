// 替身：代替 COM 类注册表（Mono 的 Marshal.GetTypeFromCLSID 不支持）。
// 只认 Excel.Application 的 CLSID，返回 stubs/Excel.cs 中的 Excel 替身；别的 CLSID 返回 null。
namespace System.Runtime.InteropServices
{
    static class Marshal
    {
        public static Type GetTypeFromCLSID(Guid clsid)
        {
            Type excel = typeof(Microsoft.Office.Interop.Excel.Application);
            return excel.GUID == clsid ? excel : null;
        }
    }
}
