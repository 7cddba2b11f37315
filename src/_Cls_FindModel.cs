/*
 * Dual COM interface for FindModel and Train. Declaration order fixes vtable slots, so FindModel
 * must stay ahead of Train.
 */
namespace OCR
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("C623189C-D096-47D8-A600-06FD6B292E3F")]
    public interface _Cls_FindModel
    {
        [DispId(0x60030000)]
        int FindModel();
        [DispId(0x60030001)]
        void Train();
    }
}
