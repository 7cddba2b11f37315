namespace OCR
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The .NET event interface of __LANTERIA, served by __LANTERIA_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(__LANTERIA), typeof(__LANTERIA_EventProvider))]
    public interface __LANTERIA_Event
    {
    }
}
