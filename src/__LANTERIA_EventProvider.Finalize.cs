/*
 * Detaches event sinks under a lock on the provider: each helper's cookie is unadvised, the list
 * is dropped and the connection point's COM reference is released.
 */
namespace OCR
{
    using System.Runtime.InteropServices;

    internal sealed partial class __LANTERIA_EventProvider
    {
        /// <summary>
        /// Unadvises every sink and releases the connection point, where Init ran.
        /// </summary>
        public void Finalize()
        {
            lock (this)
            {
                // A null list means nothing is attached, which also makes a repeated call return
                // here.
                if (this.m_aEventSinkHelpers == null)
                {
                    return;
                }
                foreach (__LANTERIA_SinkHelper sink in this.m_aEventSinkHelpers)
                {
                    this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                }
                this.m_aEventSinkHelpers = null;
                Marshal.ReleaseComObject(this.m_ConnectionPoint);
            }
        }
    }
}
