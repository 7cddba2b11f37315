/*
 * Dual COM interface carrying BlobAnalysis. Its DispId must match the one on Cls_BlobAnalyseClass,
 * and the int result passes through unchanged.
 */
namespace OCR
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("715F9196-F7C1-4A54-8B87-1455596AC806")]
    public interface _Cls_BlobAnalyse
    {
        [DispId(0x60030000)]
        int BlobAnalysis();
    }
}
