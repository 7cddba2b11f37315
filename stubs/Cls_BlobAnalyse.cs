// Stand-in for the OCR component, which runs only on Windows: its blob analysis.
namespace OCR.Server
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Counts the black groups of the current picture.
    /// </summary>
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class Cls_BlobAnalyse : _Cls_BlobAnalyse
    {
        public int BlobAnalysis() => LANTERIA.Groups(LANTERIA.Blacks(), true).Count;
    }
}
