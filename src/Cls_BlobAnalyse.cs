namespace OCR
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The coclass interface: `new Cls_BlobAnalyse()` creates a Cls_BlobAnalyseClass.
    /// </summary>
    [ComImport, CoClass(typeof(Cls_BlobAnalyseClass)), Guid("715F9196-F7C1-4A54-8B87-1455596AC806")]
    public interface Cls_BlobAnalyse : _Cls_BlobAnalyse
    {
    }
}
