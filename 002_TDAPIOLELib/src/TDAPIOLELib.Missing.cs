namespace TDAPIOLELib
{
	using System;

	/// <summary>
	/// Types the other files of this library name but no file declares: base interfaces, coclass
	/// interfaces, the event interfaces and the event delegates. They are declared in their plainest
	/// form so the library compiles; the type library's GUIDs and members for them are not known
	/// here, so they carry none. A coclass interface extends the default interface its class lists
	/// first. The delegate signatures are those of the SinkHelper methods that invoke them.
	/// </summary>
	public interface IErrorInfo { }
	public interface IBaseField { }
	public interface IBaseField2 { }
	public interface IBaseFieldEx { }
	public interface IBaseFieldExMail { }
	public interface _IBaseField { }
	public interface IBaseFactory { }
	public interface IBaseFactoryEx { }
	public interface IBaseParam { }
	public interface ICoverageFactory { }
	public interface IReqFactory { }
	public interface ITest { }
	public interface ITDFilter { }
	public interface ITDProgressNotify { }
	public interface IUnitTestSupport { }
	public interface _ITreeNode { }

	public interface List { }
	public interface StepParams : IStepParams { }
	public interface SubjectNode : ISubjectNode { }
	public interface SysTreeNode : ISysTreeNode { }
	public interface TDChat : ITDChat { }
	public interface TDConnection : ITDConnection2 { }
	public interface TDErrorInfo : ITDErrorInfo { }
	public interface TDField : ITDField { }

	public interface _DIProgressEvents { }
	public interface _DIProgressEvents_Event { }
	public delegate void _DIProgressEvents_OnMessageEventHandler(string Message);
	public delegate void _DIProgressEvents_OnServerProgressEventHandler(int bytesProcessed, string Message);
	public delegate void _DIProgressEvents_OnDataAvailableEventHandler(int nStatus);
	public delegate void _DIProgressEvents_OnProgressEventHandler(int nPerCent, int nRemainning, string Message);

	public interface _DIOtaEvents { }
	public interface _DIOtaEvents_Event { }
	public delegate void _DIOtaEvents_OnServerErrRecievedEventHandler(int aID);
	public delegate void _DIOtaEvents_OnFetchNewListEventHandler(object pList);
	public delegate bool _DIOtaEvents_OnFetchingNewListEventHandler(object pListToFetch);
	public delegate void _DIOtaEvents_OnUpdateItemEventHandler(string Name, object pItem);
	public delegate bool _DIOtaEvents_OnUpdatingItemEventHandler(string Name, object pItem);
	public delegate void _DIOtaEvents_OnGetItemValueEventHandler(string Name, object pItem, string PropName, ref object pValue);
	public delegate bool _DIOtaEvents_OnGettingItemValueEventHandler(string Name, object pItem, string PropName);
	public delegate void _DIOtaEvents_OnSetItemValueEventHandler(string Name, object pItem, string PropName, object Value);
	public delegate bool _DIOtaEvents_OnSettingItemValueEventHandler(string Name, object pItem, string PropName, ref object Value);
	public delegate void _DIOtaEvents_OnDeleteItemEventHandler(string Name);
	public delegate bool _DIOtaEvents_OnDeletingItemEventHandler(string Name, object pItem);
	public delegate void _DIOtaEvents_OnAddItemEventHandler(string Name, object pItem);
	public delegate bool _DIOtaEvents_OnAddingItemEventHandler(string Name, object pItem);
	public delegate void _DIOtaEvents_OnDisconnectProjectEventHandler();
	public delegate bool _DIOtaEvents_OnDisconnectingProjectEventHandler();
	public delegate void _DIOtaEvents_OnDisconnectServerEventHandler();
	public delegate bool _DIOtaEvents_OnDisconnectingServerEventHandler();
	public delegate void _DIOtaEvents_OnConnectProjectEventHandler();
	public delegate bool _DIOtaEvents_OnConnectingProjectEventHandler(string aDomain, string Project, string UserName);
	public delegate void _DIOtaEvents_OnConnectServerEventHandler();
	public delegate bool _DIOtaEvents_OnConnectingServerEventHandler(string ServerURL, string UserName);
}
