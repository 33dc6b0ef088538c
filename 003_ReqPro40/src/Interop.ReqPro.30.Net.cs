/*
 * Connects .NET event handlers to a COM event source through its connection point. The constructor
 * casts the source to a connection-point container, and the first add_Action looks up the
 * connection point lazily. Each added handler gets its own sink helper, advised on that point, and
 * the helper keeps the cookie for later. remove_Action unadvises the first helper whose delegate
 * equals the handler. When that was the last helper, it releases the connection point so the next
 * add starts over. Both methods lock on the instance.
 */
namespace ReqPro40 {
    internal sealed class __Application_EventProvider : __Application_Event, System.IDisposable {
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Fills the connection point and a fresh helper list. It is called only while
        /// m_ConnectionPoint is null, and it relies on the container set by the constructor.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.UCOMIConnectionPoint tempConnectionPoint = null;
            System.Guid tempGuid = new System.Guid(new byte[16] {0x74, 0x23, 0xFD, 0x81, 0x6B, 0x59, 0x87, 0x47, 0x87, 0x65, 0xBF, 0x69, 0xA0, 0x0C, 0x93, 0x31});
            m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            m_ConnectionPoint = (System.Runtime.InteropServices.UCOMIConnectionPoint)tempConnectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        public void add_Action(__Application_ActionEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if (m_ConnectionPoint == null) {
                    Init();
                }
                __Application_SinkHelper eventSinkHelper = new __Application_SinkHelper();
                System.Int32 tempInt = 0;
                // Advise hands back a cookie that identifies this one subscription, and Unadvise
                // in remove_Action needs it.
                m_ConnectionPoint.Advise(eventSinkHelper, out tempInt);
                eventSinkHelper.m_dwCookie = tempInt;
                eventSinkHelper.m_ActionDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void remove_Action(__Application_ActionEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                // Null means no handler was ever added, or the last one was already removed, so
                // there is nothing to unadvise.
                if (m_aEventSinkHelpers == null) {
                    return;
                }
                System.Int32 numEventSinkHelpers = m_aEventSinkHelpers.Count;
                for (System.Int32 index = 0; index < numEventSinkHelpers; index++) {
                    __Application_SinkHelper eventSinkHelper = (__Application_SinkHelper)m_aEventSinkHelpers[index];
                    if ((eventSinkHelper.m_ActionDelegate != null) && (eventSinkHelper.m_ActionDelegate.Equals(handler) == true)) {
                        m_aEventSinkHelpers.RemoveAt(index);
                        m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        // The count was read before RemoveAt, so 1 means the list is now empty.
                        // For example, with two handlers added, the first removal keeps the
                        // connection and the second releases it.
                        if (numEventSinkHelpers == 1) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        // Stopping after one match means a handler added twice needs two removals;
                        // it also keeps the loop from indexing past the shortened list.
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        public __Application_EventProvider(System.Object EventSource)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.UCOMIConnectionPointContainer)EventSource;
        }
        public void Dispose()
        {
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
