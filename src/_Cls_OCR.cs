/*
 * Dual COM interface for the OCR object. Declaration order sets vtable slots, so ShowTrainDialog
 * stays first and DoOCR second; DoOCR's BSTR arrives as a string.
 */
namespace OCR
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("B92C74B4-A4FE-4819-AC41-D75A92D1AF17")]
    public interface _Cls_OCR
    {
        [DispId(0x60030000)]
        void ShowTrainDialog();
        [DispId(0x60030001)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string DoOCR();
    }
}
