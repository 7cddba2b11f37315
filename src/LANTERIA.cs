namespace OCR
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The control's coclass interface: `new LANTERIA()` creates a LANTERIAClass.
    /// </summary>
    [ComImport, CoClass(typeof(LANTERIAClass)), Guid("AE50C48E-6CEF-4816-A01C-8B22E65DCF1D")]
    public interface LANTERIA : _LANTERIA, __LANTERIA_Event
    {
    }
}
