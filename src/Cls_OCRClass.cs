/*
 * Declares the COM coclass for OCR. It forwards ShowTrainDialog and DoOCR through _Cls_OCR to the
 * native object.
 */
namespace OCR
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), Guid("2C4EC3F5-BFCC-4724-9A00-31D5FCCB12D1"), ComImport]
    public class Cls_OCRClass : _Cls_OCR, Cls_OCR
    {
        /// <summary>
        /// This comes before ShowTrainDialog here, but interface mapping goes by name and
        /// signature, not by position.
        /// </summary>
        [DispId(0x60030001)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string DoOCR();
        [DispId(0x60030000)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowTrainDialog();
    }
}
