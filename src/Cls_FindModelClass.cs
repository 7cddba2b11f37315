/*
 * Declares the COM coclass for FindModel and Train. The runtime routes each extern call through
 * _Cls_FindModel to the native object, and the DispIds must match those on the interface.
 */
namespace OCR
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("0556B593-E0F6-4CBC-B0BE-5B9A5959FAD0")]
    public class Cls_FindModelClass : _Cls_FindModel, Cls_FindModel
    {
        [DispId(0x60030000)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int FindModel();
        [DispId(0x60030001)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Train();
    }
}
