/*
 * Declares the classes that XmlSerializer maps to and from the SOAP-encoded messages of a remote
 * issue-tracking service, with one public-field class per remote type. Each class is tagged with
 * the type name and namespace it has on the wire. The classes reference one another to form the
 * graph a response carries: issues hold versions, components and custom field values; projects
 * hold schemes, whose permission variant maps permissions to users or groups; role actors hold
 * roles and users. Two inheritance roots carry SoapInclude lists naming their subclasses, so a
 * field declared with a base type can be read or written when the message holds a derived one. No
 * class has methods or validation, so whatever arrives is stored as it is.
 */
using System;
using System.Xml.Serialization;

namespace Branonor.ElsaLix.ElsaLixService.JiraSoapService
{

    /// <summary>
    /// A comment on an issue, with its author and the user who last changed it. The two DateTime
    /// fields are value types, so if a response leaves out their element they hold
    /// DateTime.MinValue instead of null, unlike the string fields.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("RemoteComment","http://beans.soap.rpc.jira.atlassian.com")]
    public class RemoteComment
    {
        
        public string author;
        
        public string body;
        
        public System.DateTime created;
        
        public string groupLevel;
        
        public string id;
        
        public string roleLevel;
        
        public string updateAuthor;
        
        public System.DateTime updated;
    }
    
    /// <summary>
    /// One actor assigned to a project role. It carries its role together with a users array, so a
    /// single actor entry can bring several users.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("RemoteRoleActor","http://beans.soap.rpc.jira.atlassian.com")]
    public class RemoteRoleActor
    {
        
        public string descriptor;
        
        public string parameter;
        
        public RemoteProjectRole projectRole;
        
        public string type;
        
        public RemoteUser[] users;
    }
    
    /// <summary>
    /// The id here is a long, while AbstractRemoteEntity keeps its id as a string, so ids from the
    /// two families need converting before they can be compared or stored in one field.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("RemoteProjectRole","http://beans.soap.rpc.jira.atlassian.com")]
    public class RemoteProjectRole
    {
        
        public string description;
        
        public long id;
        
        public string name;
    }
    
    /// <summary>
    /// Root of the principals a permission mapping can name; it has no fields of its own. Its two
    /// SoapInclude entries let the RemoteEntity[] in RemotePermissionMapping hold RemoteUser and
    /// RemoteGroup items. A new principal type must be added to this list, or the serializer throws
    /// when it meets that type.
    /// </summary>
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteUser))]
    [System.Xml.Serialization.SoapTypeAttribute("RemoteEntity","http://beans.soap.rpc.jira.atlassian.com")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteGroup))]
    public class RemoteEntity
    {
    }
    
    [System.Xml.Serialization.SoapTypeAttribute("RemoteUser","http://beans.soap.rpc.jira.atlassian.com")]
    public class RemoteUser : RemoteEntity
    {
        
        public string email;
        
        public string fullname;
        
        public string name;
    }
    
    /// <summary>
    /// A group with its member users embedded. It sits under RemoteEntity, not
    /// AbstractRemoteEntity, so it carries a name but no id.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("RemoteGroup","http://beans.soap.rpc.jira.atlassian.com")]
    public class RemoteGroup : RemoteEntity
    {
        
        public string name;
        
        public RemoteUser[] users;
    }
    
    /// <summary>
    /// Role actors for one role, holding both the actor entries and a flat users array. The
    /// SoapInclude lets a RemoteProjectRoleActors, which adds the project, appear wherever this
    /// base type is declared.
    /// </summary>
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteProjectRoleActors))]
    [System.Xml.Serialization.SoapTypeAttribute("RemoteRoleActors","http://beans.soap.rpc.jira.atlassian.com")]
    public class RemoteRoleActors
    {
        
        public RemoteProjectRole projectRole;
        
        public RemoteRoleActor[] roleActors;
        
        public RemoteUser[] users;
    }
    
    [System.Xml.Serialization.SoapTypeAttribute("RemoteProjectRoleActors","http://beans.soap.rpc.jira.atlassian.com")]
    public class RemoteProjectRoleActors : RemoteRoleActors
    {
        
        public RemoteProject project;
    }
    
    /// <summary>
    /// Root of the id-bearing types. Its SoapInclude list names every descendant, not only the
    /// direct subclasses; RemotePriority, for example, is reached through AbstractNamedRemoteEntity
    /// and AbstractRemoteConstant. A new subclass anywhere below must be added here and on each
    /// base in between, or it cannot pass through a field declared with a base type. The class is
    /// abstract, so the message must name a concrete type.
    /// </summary>
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteVersion))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(AbstractRemoteConstant))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemotePriority))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteProject))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteNamedObject))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteComponent))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteStatus))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteIssueType))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteResolution))]
    [System.Xml.Serialization.SoapTypeAttribute("AbstractRemoteEntity","http://beans.soap.rpc.jira.atlassian.com")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteAttachment))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteIssue))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(AbstractNamedRemoteEntity))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteFilter))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteField))]
    public abstract class AbstractRemoteEntity
    {
        
        /// <summary>
        /// Kept as a string, unlike the long ids of RemoteScheme, RemoteProjectRole and
        /// RemotePermission.
        /// </summary>
        public string id;
    }
    
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteProject))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteComponent))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteVersion))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteStatus))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteNamedObject))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteField))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(AbstractRemoteConstant))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteFilter))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteIssueType))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteResolution))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemotePriority))]
    [System.Xml.Serialization.SoapTypeAttribute("AbstractNamedRemoteEntity","http://beans.soap.rpc.jira.atlassian.com")]
    public abstract class AbstractNamedRemoteEntity : AbstractRemoteEntity
    {
        
        public string name;
    }
    
    /// <summary>
    /// Inherits its id and name. Its schemes are embedded objects: permissionScheme is declared
    /// with the derived RemotePermissionScheme type so its mappings come through, while the other
    /// two scheme fields use the base RemoteScheme.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("RemoteProject","http://beans.soap.rpc.jira.atlassian.com")]
    public class RemoteProject : AbstractNamedRemoteEntity
    {
        
        public string description;
        
        public RemoteScheme issueSecurityScheme;
        
        public string key;
        
        public string lead;
        
        public RemoteScheme notificationScheme;
        
        public RemotePermissionScheme permissionScheme;
        
        public string projectUrl;
        
        public string url;
    }
    
    /// <summary>
    /// The SoapInclude for RemotePermissionScheme lets a permission scheme also appear where
    /// RemoteScheme is declared, such as in the issueSecurityScheme and notificationScheme fields
    /// of RemoteProject.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("RemoteScheme","http://beans.soap.rpc.jira.atlassian.com")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemotePermissionScheme))]
    public class RemoteScheme
    {
        
        public string description;
        
        public long id;
        
        public string name;
        
        public string type;
    }
    
    [System.Xml.Serialization.SoapTypeAttribute("RemotePermissionScheme","http://beans.soap.rpc.jira.atlassian.com")]
    public class RemotePermissionScheme : RemoteScheme
    {
        
        public RemotePermissionMapping[] permissionMappings;
    }
    
    /// <summary>
    /// Links one permission to the principals that hold it. The remoteEntities array is typed by
    /// the base RemoteEntity, so each element is built as a RemoteUser or a RemoteGroup according
    /// to the type the message names.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("RemotePermissionMapping","http://beans.soap.rpc.jira.atlassian.com")]
    public class RemotePermissionMapping
    {
        
        public RemotePermission permission;
        
        public RemoteEntity[] remoteEntities;
    }
    
    [System.Xml.Serialization.SoapTypeAttribute("RemotePermission","http://beans.soap.rpc.jira.atlassian.com")]
    public class RemotePermission
    {
        
        public string name;
        
        /// <summary>
        /// The numeric value of the permission, stored next to its name.
        /// </summary>
        public long permission;
    }
    
    [System.Xml.Serialization.SoapTypeAttribute("RemoteAttachment","http://beans.soap.rpc.jira.atlassian.com")]
    public class RemoteAttachment : AbstractRemoteEntity
    {
        
        public string author;
        
        public System.DateTime created;
        
        public string filename;
        
        public long filesize;
        
        public string mimetype;
    }
    
    /// <summary>
    /// An issue as the service sends it. Priority, status, type, resolution and project are plain
    /// strings, not RemotePriority, RemoteStatus or similar objects, so any matching against those
    /// objects is left to the caller. Versions and components are embedded as objects, while
    /// attachments appear only as names.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("RemoteIssue","http://beans.soap.rpc.jira.atlassian.com")]
    public class RemoteIssue : AbstractRemoteEntity
    {
        
        public RemoteVersion[] affectsVersions;
        
        public string assignee;
        
        public string[] attachmentNames;
        
        public RemoteComponent[] components;
        
        public System.DateTime created;
        
        /// <summary>
        /// Each entry pairs a custom field id with a string array, so a field with several values
        /// arrives as one entry holding all of them.
        /// </summary>
        public RemoteCustomFieldValue[] customFieldValues;
        
        public string description;
        
        /// <summary>
        /// A value type like created and updated, so an issue whose message has no due date element
        /// reads as DateTime.MinValue. Code must test for that value instead of null.
        /// </summary>
        public System.DateTime duedate;
        
        public string environment;
        
        public RemoteVersion[] fixVersions;
        
        public string key;
        
        public string priority;
        
        public string project;
        
        public string reporter;
        
        public string resolution;
        
        public string status;
        
        public string summary;
        
        public string type;
        
        public System.DateTime updated;
        
        public long votes;
    }
    
    [System.Xml.Serialization.SoapTypeAttribute("RemoteVersion","http://beans.soap.rpc.jira.atlassian.com")]
    public class RemoteVersion : AbstractNamedRemoteEntity
    {
        
        public bool archived;
        
        public System.DateTime releaseDate;
        
        public bool released;
        
        public long sequence;
    }

    [System.Xml.Serialization.SoapTypeAttribute("RemoteComponent","http://beans.soap.rpc.jira.atlassian.com")]
    public class RemoteComponent : AbstractNamedRemoteEntity
    {
    }
    
    [System.Xml.Serialization.SoapTypeAttribute("RemoteCustomFieldValue","http://beans.soap.rpc.jira.atlassian.com")]
    public class RemoteCustomFieldValue
    {
        
        public string customfieldId;
        
        public string key;
        
        public string[] values;
    }
    
    [System.Xml.Serialization.SoapTypeAttribute("RemoteFilter","http://beans.soap.rpc.jira.atlassian.com")]
    public class RemoteFilter : AbstractNamedRemoteEntity
    {
        
        public string author;
        
        public string description;
        
        public string project;
        
        /// <summary>
        /// The filter's definition, kept as an unparsed XML string.
        /// </summary>
        public string xml;
    }
    
    [System.Xml.Serialization.SoapTypeAttribute("RemoteField","http://beans.soap.rpc.jira.atlassian.com")]
    public class RemoteField : AbstractNamedRemoteEntity
    {
    }

    /// <summary>
    /// Middle base for the constant-like types. Its four subclasses are listed here and again on
    /// both bases above it, which lets each one pass through a field declared with any of the
    /// three.
    /// </summary>
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteIssueType))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteStatus))]
    [System.Xml.Serialization.SoapTypeAttribute("AbstractRemoteConstant","http://beans.soap.rpc.jira.atlassian.com")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemotePriority))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(RemoteResolution))]
    public abstract class AbstractRemoteConstant : AbstractNamedRemoteEntity
    {
        
        public string description;
        
        public string icon;
    }
    
    [System.Xml.Serialization.SoapTypeAttribute("RemoteStatus","http://beans.soap.rpc.jira.atlassian.com")]
    public class RemoteStatus : AbstractRemoteConstant
    {
    }
    
    [System.Xml.Serialization.SoapTypeAttribute("RemoteIssueType","http://beans.soap.rpc.jira.atlassian.com")]
    public class RemoteIssueType : AbstractRemoteConstant
    {
    }
     
    [System.Xml.Serialization.SoapTypeAttribute("RemoteResolution","http://beans.soap.rpc.jira.atlassian.com")]
    public class RemoteResolution : AbstractRemoteConstant
    {
    }
    
    [System.Xml.Serialization.SoapTypeAttribute("RemotePriority","http://beans.soap.rpc.jira.atlassian.com")]
    public class RemotePriority : AbstractRemoteConstant
    {
        
        public string color;
    }
    
    [System.Xml.Serialization.SoapTypeAttribute("RemoteNamedObject","http://beans.soap.rpc.jira.atlassian.com")]
    public class RemoteNamedObject : AbstractNamedRemoteEntity
    {
    }
    
    /// <summary>
    /// Server-wide switches, one bool per feature. A bool cannot be null, so a missing element
    /// reads as false.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("RemoteConfiguration","http://beans.soap.rpc.jira.atlassian.com")]
    public class RemoteConfiguration
    {
        
        public bool allowAttachments;
        
        public bool allowExternalUserManagment;
        
        public bool allowIssueLinking;
        
        public bool allowSubTasks;
        
        public bool allowTimeTracking;
        
        public bool allowUnassignedIssues;
        
        public bool allowVoting;
        
        public bool allowWatching;
    }
    
    /// <summary>
    /// A field id with its string values. Unlike RemoteCustomFieldValue, it has no key.
    /// </summary>
    [System.Xml.Serialization.SoapTypeAttribute("RemoteFieldValue","http://beans.soap.rpc.jira.atlassian.com")]
    public class RemoteFieldValue
    {
        
        public string id;
        
        public string[] values;
    }
    
    [System.Xml.Serialization.SoapTypeAttribute("RemoteServerInfo","http://beans.soap.rpc.jira.atlassian.com")]
    public class RemoteServerInfo
    {
        
        public string baseUrl;
        
        public System.DateTime buildDate;
        
        public string buildNumber;
        
        public string edition;
        
        public string version;
    }
}
