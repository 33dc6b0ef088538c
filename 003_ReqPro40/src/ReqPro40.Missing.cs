namespace ReqPro40
{
	using System;

	/// <summary>
	/// Types the other files of this library name but no file declares: coclass interfaces, a few
	/// class interfaces, the event interfaces and delegate, and three enums. They are declared in
	/// their plainest form so the library compiles; the type library's GUIDs, members and enum
	/// values for them are not known here, so they carry none. A coclass interface extends the
	/// interface its class lists first. The delegate signature is that of
	/// __Application_SinkHelper.Action, which invokes it.
	/// </summary>
	public interface _Catalog { }
	public interface _ReqTypes { }
	public interface _iPackageable { }

	public interface Application : _Application { }
	public interface Attr : _Attr { }
	public interface AttrValue : _AttrValue { }
	public interface AttrValues : _AttrValues { }
	public interface Attrs : _Attrs { }
	public interface Catalog : _Catalog { }
	public interface CatalogItem : _CatalogItem { }
	public interface Context { }
	public interface CustomType : _CustomType { }
	public interface CustomTypes : _CustomTypes { }
	public interface Discussion : _Discussion { }
	public interface DiscussionLinks : _DiscussionLinks { }
	public interface Discussions : _Discussions { }
	public interface DocType : _DocType { }
	public interface DocTypes { }
	public interface Document : _Document { }
	public interface Documents : _Documents { }
	public interface EMail : _EMail { }
	public interface Errors : _Errors { }
	public interface GUI : _GUI { }
	public interface Group : _Group { }
	public interface Groups : _Groups { }
	public interface LDAP : _LDAP { }
	public interface ListItem : _ListItem { }
	public interface ListItemValue : _ListItemValue { }
	public interface ListItemValues : _ListItemValues { }
	public interface ListItems : _ListItems { }
	public interface Package : _Package { }
	public interface Permission : _Permission { }
	public interface Permissions : _Permissions { }
	public interface Project : _Project { }
	public interface Projects : _Projects { }
	public interface Properties : _Properties { }
	public interface Property { }
	public interface Queries : _Queries { }
	public interface Query : _Query { }
	public interface RelatedProjectContext : _RelatedProjectContext { }
	public interface RelatedProjectContexts : _RelatedProjectContexts { }
	public interface Relationship : _Relationship { }
	public interface Relationships : _Relationships { }
	public interface ReqProCollection : _ReqProCollection { }
	public interface ReqType : _ReqType { }
	public interface ReqTypes : _ReqTypes { }
	public interface Requirement : _Requirement { }
	public interface RequirementBucket : _RequirementBucket { }
	public interface Requirements { }
	public interface Response { }
	public interface Responses { }
	public interface Revision { }
	public interface Revisions { }
	public interface RootPackage : _RootPackage { }
	public interface RoseItem : _RoseItem { }
	public interface RoseItems : _RoseItems { }
	public interface ServerInformation : _ServerInformation { }
	public interface User : _User { }
	public interface Users { }
	public interface View { }
	public interface Views : _Views { }
	public interface iPackage : _iPackage { }

	public interface __Application { }
	public interface __Application_Event { }
	public delegate void __Application_ActionEventHandler(enumEventTypes eEventType, enumInterfaceIdentifiers eObjectType, string sGUID, object vEventData, enumEventDataTypes eEventDataType, enumEventSubTypes eEventSubType, string sExtraData);

	/// <summary>
	/// Only the members the other files use are declared; their real values are not known here.
	/// </summary>
	public enum enumInterfaceIdentifiers { }
	public enum enumListItemLookups { eListItemLookups_Key }
	public enum enumListItemValueLookups { eListItemValueLookup_Key }
}
