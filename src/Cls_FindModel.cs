namespace OCR
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface: `new Cls_FindModel()` creates a Cls_FindModelClass.
    /// </summary>
    [ComImport, CoClass(typeof(Cls_FindModelClass)), Guid("C623189C-D096-47D8-A600-06FD6B292E3F")]
    public interface Cls_FindModel : _Cls_FindModel
    {
    }
}
