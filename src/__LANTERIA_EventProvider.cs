/*
 * Wraps a COM object's connection-point container for event subscription: the constructor stores
 * the container, Init looks up one connection point by a fixed GUID and creates a list for sink
 * helpers, and Dispose runs cleanup then suppresses finalization.
 */
namespace OCR
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class __LANTERIA_EventProvider : __LANTERIA_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Stays null until Init runs; FindConnectionPoint fills it through the out parameter.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        private void Init()
        {
            Guid g = new Guid(new byte[]
            {
                0xff,
                0x9b,
                0xf0,
                0xf5,
                0xe8,
                0x76,
                0xe2,
                0x47,
                0xa1,
                0x30,
                0xf8,
                0x5b,
                0x66,
                0x71,
                0xa9,
                0x1b
            });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public __LANTERIA_EventProvider(object rcw)
        {
            // A non-null object lacking this COM interface throws InvalidCastException here.
            this.m_ConnectionPointContainer = (IConnectionPointContainer)rcw;
        }

        public void Dispose()
        {
            this.Finalize();
            // Cleanup has already run, so the garbage collector skips the finalizer.
            GC.SuppressFinalize(this);
        }
    }
}
