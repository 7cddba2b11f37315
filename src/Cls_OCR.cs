namespace OCR
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface: `new Cls_OCR()` creates a Cls_OCRClass.
    /// </summary>
    [ComImport, CoClass(typeof(Cls_OCRClass)), Guid("B92C74B4-A4FE-4819-AC41-D75A92D1AF17")]
    public interface Cls_OCR : _Cls_OCR
    {
    }
}
