/*
 * Bridges COM connection-point events to .NET delegates. _DIProgressEvents_EventProvider holds a
 * connection-point container and looks up one connection point only when the first handler is
 * added. Every add_ call creates a fresh _DIProgressEvents_SinkHelper, advises it with the source
 * and records the returned cookie. Every remove_ call finds the first sink holding an equal
 * delegate, unadvises it by that cookie and, if it was the last sink, releases the connection
 * point. The COM source calls methods on the sinks, which forward to whichever delegate field is
 * set; _DIOtaEvents_SinkHelper forwards a larger event set the same way.
 */
using System;

namespace TDAPIOLELib {

	internal sealed partial class _DIProgressEvents_EventProvider : TDAPIOLELib._DIProgressEvents_Event, System.IDisposable {
		/// <summary>
		/// Runs under the lock from any add_ method whenever no connection point is held, both on
		/// first use and after the last remove released it. It asks the container for the
		/// connection point matching the given interface id and starts an empty sink list, so the
		/// two fields become non-null together.
		/// </summary>
		private void Init() {
			System.Runtime.InteropServices.UCOMIConnectionPoint tmp_ConnectionPoint=null;
			System.Guid tmp_uuid=new System.Guid(new byte[16] {136,86,232,244,215,252,212,17,157,138,0,1,2,157,234,245});
			m_ConnectionPointContainer.FindConnectionPoint(ref tmp_uuid,out tmp_ConnectionPoint);
			m_ConnectionPoint=tmp_ConnectionPoint;
			m_aEventSinkHelpers=new System.Collections.ArrayList();
		}
		/// <summary>
		/// Each call advises a separate sink, even for a handler already added. Adding the same
		/// delegate twice therefore makes the source call it twice, and it takes two removes to
		/// withdraw it.
		/// </summary>
		public void add_OnMessage(TDAPIOLELib._DIProgressEvents_OnMessageEventHandler h) {
			// Locking the provider serializes every add and remove, so the sink list, the
			// connection point and their reset to null stay consistent across threads.
			lock(this) {
				if(m_ConnectionPoint==null) Init();
				TDAPIOLELib._DIProgressEvents_SinkHelper tmp_SinkHelper=new TDAPIOLELib._DIProgressEvents_SinkHelper();
				int cookie=0;
				// The cookie returned by Advise identifies this sink's connection and is the key
				// Unadvise takes later. Until the delegate is assigned two lines below, a callback
				// reaching this sink finds a null field and does nothing. If Advise throws, the
				// sink is never added to the list.
				m_ConnectionPoint.Advise(tmp_SinkHelper,out cookie);
				tmp_SinkHelper.m_dwCookie=cookie;
				tmp_SinkHelper.m_OnMessageDelegate=h;
				m_aEventSinkHelpers.Add(tmp_SinkHelper);
			}
		}
		/// <summary>
		/// Removes only the first sink whose OnMessage delegate equals h. A handler never added, or
		/// a null h, matches no sink and leaves everything unchanged.
		/// </summary>
		public void remove_OnMessage(TDAPIOLELib._DIProgressEvents_OnMessageEventHandler h) {
			lock(this) {
				// The list is null before the first add and after the last remove.
				if(m_aEventSinkHelpers==null) return;
				// nCnt counts sinks of all four event kinds, so the connection point is released
				// only when the removed sink was the last of any kind. Example: with one OnMessage
				// and one OnProgress handler added, removing the first sees nCnt 2 and keeps the
				// connection. Removing the second sees nCnt 1, releases it and nulls both fields,
				// so the next add runs Init again.
				int nCnt=m_aEventSinkHelpers.Count;
				for(int index=0;index<nCnt;index++) {
					TDAPIOLELib._DIProgressEvents_SinkHelper tmp_SinkHelper=(TDAPIOLELib._DIProgressEvents_SinkHelper)m_aEventSinkHelpers[index];
					if(tmp_SinkHelper.m_OnMessageDelegate!=null && tmp_SinkHelper.m_OnMessageDelegate.Equals(h)) {
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(tmp_SinkHelper.m_dwCookie);
						if(nCnt==1) {
							// Drops the runtime wrapper's reference to the connection point.
							// Nulling the fields makes later remove_ calls return early and makes
							// the next add_ call Init.
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint=null;
							m_aEventSinkHelpers=null;
						}
						// Leaving after the first match is needed because RemoveAt shifted the
						// later items down while nCnt still holds the old count. Continuing the
						// loop would skip an item and then index past the end.
						break;
					}
				}
			}
		}
		/// <summary>
		/// Same steps as add_OnMessage, with the handler stored in the sink's OnServerProgress
		/// field.
		/// </summary>
		public void add_OnServerProgress(TDAPIOLELib._DIProgressEvents_OnServerProgressEventHandler h) {
			lock(this) {
				if(m_ConnectionPoint==null) Init();
				TDAPIOLELib._DIProgressEvents_SinkHelper tmp_SinkHelper=new TDAPIOLELib._DIProgressEvents_SinkHelper();
				int cookie=0;
				m_ConnectionPoint.Advise(tmp_SinkHelper,out cookie);
				tmp_SinkHelper.m_dwCookie=cookie;
				tmp_SinkHelper.m_OnServerProgressDelegate=h;
				m_aEventSinkHelpers.Add(tmp_SinkHelper);
			}
		}
		public void remove_OnServerProgress(TDAPIOLELib._DIProgressEvents_OnServerProgressEventHandler h) {
			lock(this) {
				if(m_aEventSinkHelpers==null) return;
				int nCnt=m_aEventSinkHelpers.Count;
				for(int index=0;index<nCnt;index++) {
					TDAPIOLELib._DIProgressEvents_SinkHelper tmp_SinkHelper=(TDAPIOLELib._DIProgressEvents_SinkHelper)m_aEventSinkHelpers[index];
					// Only sinks created by add_OnServerProgress have this field set, so sinks for
					// other event kinds never match here.
					if(tmp_SinkHelper.m_OnServerProgressDelegate!=null && tmp_SinkHelper.m_OnServerProgressDelegate.Equals(h)) {
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(tmp_SinkHelper.m_dwCookie);
						if(nCnt==1) {
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint=null;
							m_aEventSinkHelpers=null;
						}
						break;
					}
				}
			}
		}
		/// <summary>
		/// Same steps as add_OnMessage, with the handler stored in the OnDataAvailable field.
		/// </summary>
		public void add_OnDataAvailable(TDAPIOLELib._DIProgressEvents_OnDataAvailableEventHandler h) {
			lock(this) {
				if(m_ConnectionPoint==null) Init();
				TDAPIOLELib._DIProgressEvents_SinkHelper tmp_SinkHelper=new TDAPIOLELib._DIProgressEvents_SinkHelper();
				int cookie=0;
				m_ConnectionPoint.Advise(tmp_SinkHelper,out cookie);
				tmp_SinkHelper.m_dwCookie=cookie;
				tmp_SinkHelper.m_OnDataAvailableDelegate=h;
				m_aEventSinkHelpers.Add(tmp_SinkHelper);
			}
		}
		public void remove_OnDataAvailable(TDAPIOLELib._DIProgressEvents_OnDataAvailableEventHandler h) {
			lock(this) {
				if(m_aEventSinkHelpers==null) return;
				int nCnt=m_aEventSinkHelpers.Count;
				for(int index=0;index<nCnt;index++) {
					TDAPIOLELib._DIProgressEvents_SinkHelper tmp_SinkHelper=(TDAPIOLELib._DIProgressEvents_SinkHelper)m_aEventSinkHelpers[index];
					// Only sinks created by add_OnDataAvailable have this field set.
					if(tmp_SinkHelper.m_OnDataAvailableDelegate!=null && tmp_SinkHelper.m_OnDataAvailableDelegate.Equals(h)) {
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(tmp_SinkHelper.m_dwCookie);
						if(nCnt==1) {
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint=null;
							m_aEventSinkHelpers=null;
						}
						break;
					}
				}
			}
		}
		/// <summary>
		/// Same steps as add_OnMessage, with the handler stored in the OnProgress field.
		/// </summary>
		public void add_OnProgress(TDAPIOLELib._DIProgressEvents_OnProgressEventHandler h) {
			lock(this) {
				if(m_ConnectionPoint==null) Init();
				TDAPIOLELib._DIProgressEvents_SinkHelper tmp_SinkHelper=new TDAPIOLELib._DIProgressEvents_SinkHelper();
				int cookie=0;
				m_ConnectionPoint.Advise(tmp_SinkHelper,out cookie);
				tmp_SinkHelper.m_dwCookie=cookie;
				tmp_SinkHelper.m_OnProgressDelegate=h;
				m_aEventSinkHelpers.Add(tmp_SinkHelper);
			}
		}
		public void remove_OnProgress(TDAPIOLELib._DIProgressEvents_OnProgressEventHandler h) {
			lock(this) {
				if(m_aEventSinkHelpers==null) return;
				int nCnt=m_aEventSinkHelpers.Count;
				for(int index=0;index<nCnt;index++) {
					TDAPIOLELib._DIProgressEvents_SinkHelper tmp_SinkHelper=(TDAPIOLELib._DIProgressEvents_SinkHelper)m_aEventSinkHelpers[index];
					// Only sinks created by add_OnProgress have this field set.
					if(tmp_SinkHelper.m_OnProgressDelegate!=null && tmp_SinkHelper.m_OnProgressDelegate.Equals(h)) {
						m_aEventSinkHelpers.RemoveAt(index);
						m_ConnectionPoint.Unadvise(tmp_SinkHelper.m_dwCookie);
						if(nCnt==1) {
							System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint=null;
							m_aEventSinkHelpers=null;
						}
						break;
					}
				}
			}
		}
		/// <summary>
		/// Only stores the container, cast to the connection-point container interface, and the
		/// cast throws if the object does not implement it. No connection is made until the first
		/// handler is added.
		/// </summary>
		public _DIProgressEvents_EventProvider(object ConnectionPointContainer) {
			m_ConnectionPointContainer=(System.Runtime.InteropServices.UCOMIConnectionPointContainer)ConnectionPointContainer;
		}
		/// <summary>
		/// The class declares no finalizer, so there is no cleanup to run here; handlers are withdrawn
		/// by the remove_ methods. Only suppresses finalization.
		/// </summary>
		public void Dispose() { GC.SuppressFinalize(this); }
		/// <summary>
		/// Set once by the constructor and used by Init each time a connection point is needed.
		/// </summary>
		private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// One sink per successful add, in the order added. It is null before the first add and
		/// after the last remove.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Non-null exactly while the list is non-null, and shared by every sink advised through
		/// this provider.
		/// </summary>
		private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
	}


	/// <summary>
	/// ClassInterfaceType.None exposes no generated class interface, so COM reaches the sink only
	/// through the _DIProgressEvents interface it implements.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class _DIProgressEvents_SinkHelper : _DIProgressEvents {
		/// <summary>
		/// Each sink carries just the one delegate set by the add_ method that created it. The
		/// source may call any of these methods on any advised sink, and the null checks turn the
		/// unset ones into no-ops.
		/// </summary>
		public void OnMessage(string Message) { if(m_OnMessageDelegate!=null) m_OnMessageDelegate(Message); }
		public void OnServerProgress(int bytesProcessed,string Message) { if(m_OnServerProgressDelegate!=null) m_OnServerProgressDelegate(bytesProcessed,Message); }
		public void OnDataAvailable(int nStatus) { if(m_OnDataAvailableDelegate!=null) m_OnDataAvailableDelegate(nStatus); }
		public void OnProgress(int nPerCent,int nRemainning,string Message) { if(m_OnProgressDelegate!=null) m_OnProgressDelegate(nPerCent,nRemainning,Message); }
		public TDAPIOLELib._DIProgressEvents_OnMessageEventHandler m_OnMessageDelegate;
		public TDAPIOLELib._DIProgressEvents_OnServerProgressEventHandler m_OnServerProgressDelegate;
		public TDAPIOLELib._DIProgressEvents_OnDataAvailableEventHandler m_OnDataAvailableDelegate;
		public TDAPIOLELib._DIProgressEvents_OnProgressEventHandler m_OnProgressDelegate;
		/// <summary>
		/// Holds the cookie from Advise so that remove_ can Unadvise this exact sink. It stays zero
		/// until the provider assigns it.
		/// </summary>
		public int m_dwCookie;
		/// <summary>
		/// Internal, so only code in this assembly, such as the provider's add_ methods, can create
		/// sinks.
		/// </summary>
		internal _DIProgressEvents_SinkHelper() {
			m_dwCookie=0;
			m_OnMessageDelegate=null;
			m_OnServerProgressDelegate=null;
			m_OnDataAvailableDelegate=null;
			m_OnProgressDelegate=null;
		}
	}


	/// <summary>
	/// Forwards each _DIOtaEvents callback to its delegate field. The bool callbacks return the
	/// handler's answer to the source, or false when no handler is set.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class _DIOtaEvents_SinkHelper : _DIOtaEvents {
		public void OnServerErrRecieved(int aID) { if(m_OnServerErrRecievedDelegate!=null) m_OnServerErrRecievedDelegate(aID); }
		public void OnFetchNewList(object pList) { if(m_OnFetchNewListDelegate!=null) m_OnFetchNewListDelegate(pList); }
		/// <summary>
		/// With no handler set, the source receives false.
		/// </summary>
		public bool OnFetchingNewList(object pListToFetch) { return m_OnFetchingNewListDelegate!=null ? m_OnFetchingNewListDelegate(pListToFetch) : false; }
		public void OnUpdateItem(string Name,object pItem) { if(m_OnUpdateItemDelegate!=null) m_OnUpdateItemDelegate(Name,pItem); }
		public bool OnUpdatingItem(string Name,object pItem) { return m_OnUpdatingItemDelegate!=null ? m_OnUpdatingItemDelegate(Name,pItem) : false; }
		/// <summary>
		/// pValue is passed by ref, so a value the handler assigns is what the caller of
		/// OnGetItemValue gets back.
		/// </summary>
		public void OnGetItemValue(string Name,object pItem,string PropName,ref object pValue) { if(m_OnGetItemValueDelegate!=null) m_OnGetItemValueDelegate(Name,pItem,PropName,ref pValue); }
		public bool OnGettingItemValue(string Name,object pItem,string PropName) { return m_OnGettingItemValueDelegate!=null ? m_OnGettingItemValueDelegate(Name,pItem,PropName) : false; }
		public void OnSetItemValue(string Name,object pItem,string PropName,object Value) { if(m_OnSetItemValueDelegate!=null) m_OnSetItemValueDelegate(Name,pItem,PropName,Value); }
		/// <summary>
		/// Value is passed by ref, so the handler can replace it as well as return the bool.
		/// </summary>
		public bool OnSettingItemValue(string Name,object pItem,string PropName,ref object Value) { return m_OnSettingItemValueDelegate!=null ? m_OnSettingItemValueDelegate(Name,pItem,PropName,ref Value) : false; }
		public void OnDeleteItem(string Name) { if(m_OnDeleteItemDelegate!=null) m_OnDeleteItemDelegate(Name); }
		public bool OnDeletingItem(string Name,object pItem) { return m_OnDeletingItemDelegate!=null ? m_OnDeletingItemDelegate(Name,pItem) : false; }
		public void OnAddItem(string Name,object pItem) { if(m_OnAddItemDelegate!=null) m_OnAddItemDelegate(Name,pItem); }
		public bool OnAddingItem(string Name,object pItem) { return m_OnAddingItemDelegate!=null ? m_OnAddingItemDelegate(Name,pItem) : false; }
		/// <summary>
		/// Parameterless callbacks simply invoke their delegate when it is set.
		/// </summary>
		public void OnDisconnectProject() { if(m_OnDisconnectProjectDelegate!=null) m_OnDisconnectProjectDelegate(); }
		public bool OnDisconnectingProject() { return m_OnDisconnectingProjectDelegate!=null ? m_OnDisconnectingProjectDelegate() : false; }
		public void OnDisconnectServer() { if(m_OnDisconnectServerDelegate!=null) m_OnDisconnectServerDelegate(); }
		public bool OnDisconnectingServer() { return m_OnDisconnectingServerDelegate!=null ? m_OnDisconnectingServerDelegate() : false; }
		public void OnConnectProject() { if(m_OnConnectProjectDelegate!=null) m_OnConnectProjectDelegate(); }
		public bool OnConnectingProject(string aDomain,string Project,string UserName) { return m_OnConnectingProjectDelegate!=null ? m_OnConnectingProjectDelegate(aDomain,Project,UserName) : false; }
		public void OnConnectServer() { if(m_OnConnectServerDelegate!=null) m_OnConnectServerDelegate(); }
		public bool OnConnectingServer(string ServerURL,string UserName) { return m_OnConnectingServerDelegate!=null ? m_OnConnectingServerDelegate(ServerURL,UserName) : false; }
		public TDAPIOLELib._DIOtaEvents_OnServerErrRecievedEventHandler m_OnServerErrRecievedDelegate;
		public TDAPIOLELib._DIOtaEvents_OnFetchNewListEventHandler m_OnFetchNewListDelegate;
		public TDAPIOLELib._DIOtaEvents_OnFetchingNewListEventHandler m_OnFetchingNewListDelegate;
		public TDAPIOLELib._DIOtaEvents_OnUpdateItemEventHandler m_OnUpdateItemDelegate;
		public TDAPIOLELib._DIOtaEvents_OnUpdatingItemEventHandler m_OnUpdatingItemDelegate;
		public TDAPIOLELib._DIOtaEvents_OnGetItemValueEventHandler m_OnGetItemValueDelegate;
		public TDAPIOLELib._DIOtaEvents_OnGettingItemValueEventHandler m_OnGettingItemValueDelegate;
		public TDAPIOLELib._DIOtaEvents_OnSetItemValueEventHandler m_OnSetItemValueDelegate;
		public TDAPIOLELib._DIOtaEvents_OnSettingItemValueEventHandler m_OnSettingItemValueDelegate;
		public TDAPIOLELib._DIOtaEvents_OnDeleteItemEventHandler m_OnDeleteItemDelegate;
		public TDAPIOLELib._DIOtaEvents_OnDeletingItemEventHandler m_OnDeletingItemDelegate;
		public TDAPIOLELib._DIOtaEvents_OnAddItemEventHandler m_OnAddItemDelegate;
		public TDAPIOLELib._DIOtaEvents_OnAddingItemEventHandler m_OnAddingItemDelegate;
		public TDAPIOLELib._DIOtaEvents_OnDisconnectProjectEventHandler m_OnDisconnectProjectDelegate;
		public TDAPIOLELib._DIOtaEvents_OnDisconnectingProjectEventHandler m_OnDisconnectingProjectDelegate;
		public TDAPIOLELib._DIOtaEvents_OnDisconnectServerEventHandler m_OnDisconnectServerDelegate;
		public TDAPIOLELib._DIOtaEvents_OnDisconnectingServerEventHandler m_OnDisconnectingServerDelegate;
		public TDAPIOLELib._DIOtaEvents_OnConnectProjectEventHandler m_OnConnectProjectDelegate;
		public TDAPIOLELib._DIOtaEvents_OnConnectingProjectEventHandler m_OnConnectingProjectDelegate;
		public TDAPIOLELib._DIOtaEvents_OnConnectServerEventHandler m_OnConnectServerDelegate;
		public TDAPIOLELib._DIOtaEvents_OnConnectingServerEventHandler m_OnConnectingServerDelegate;
		/// <summary>
		/// Cookie slot that works like the progress sink's and defaults to zero.
		/// </summary>
		public int m_dwCookie;
		/// <summary>
		/// Starts every handler at null, so each callback does nothing, and each bool callback
		/// returns false, until a delegate is assigned.
		/// </summary>
		internal _DIOtaEvents_SinkHelper() {
			m_dwCookie=0;
			m_OnServerErrRecievedDelegate=null;
			m_OnFetchNewListDelegate=null;
			m_OnFetchingNewListDelegate=null;
			m_OnUpdateItemDelegate=null;
			m_OnUpdatingItemDelegate=null;
			m_OnGetItemValueDelegate=null;
			m_OnGettingItemValueDelegate=null;
			m_OnSetItemValueDelegate=null;
			m_OnSettingItemValueDelegate=null;
			m_OnDeleteItemDelegate=null;
			m_OnDeletingItemDelegate=null;
			m_OnAddItemDelegate=null;
			m_OnAddingItemDelegate=null;
			m_OnDisconnectProjectDelegate=null;
			m_OnDisconnectingProjectDelegate=null;
			m_OnDisconnectServerDelegate=null;
			m_OnDisconnectingServerDelegate=null;
			m_OnConnectProjectDelegate=null;
			m_OnConnectingProjectDelegate=null;
			m_OnConnectServerDelegate=null;
			m_OnConnectingServerDelegate=null;
		}
	}
}
