/*
 * Declares the COM coclass for blob analysis. The runtime forwards each BlobAnalysis call through
 * _Cls_BlobAnalyse to the native object.
 */
namespace OCR
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), Guid("26AD9614-AF12-4CCE-B8AF-CBFBB1684D75"), ComImport]
    public class Cls_BlobAnalyseClass : _Cls_BlobAnalyse, Cls_BlobAnalyse
    {
        [DispId(0x60030000)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int BlobAnalysis();
    }
}
