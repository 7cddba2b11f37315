namespace OCR
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The control's event source. It declares no events.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("F5F09BFF-76E8-47E2-A130-F85B6671A91B")]
    public interface __LANTERIA
    {
    }
}
