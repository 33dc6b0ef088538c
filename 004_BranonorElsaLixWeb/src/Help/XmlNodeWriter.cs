/*
 * Builds XmlWriter output directly as DOM nodes, appended under a given node or document rather
 * than serialized to text, so the result of a transform can be walked as an XmlDocument. Each
 * Write call creates a node through the owner document and attaches it where the writer currently
 * stands. Start and end element calls move that position down and back up the tree, and an open
 * attribute temporarily redirects text into its value. The WriteState property only tracks these
 * calls and does not restrict them.
 */
using System;
using System.Xml;

namespace Branonor.ElsaLix.Web.Help
{
	/// <summary>
	/// An XmlWriter that builds its output as nodes of an XmlDocument (or under another node), so
	/// that the result of an XSL transform can be read back through the DOM
	/// </summary>
	public class XmlNodeWriter : XmlWriter
	{
		private XmlDocument document;
		/// <summary>
		/// The node that new elements are appended to; WriteStartElement moves it to the new
		/// element and WriteEndElement moves it back up, so those calls must be balanced.
		/// </summary>
		private XmlNode current;
		/// <summary>
		/// Set only between WriteStartAttribute and WriteEndAttribute; while set, content written
		/// through Append becomes the attribute's value.
		/// </summary>
		private XmlAttribute attribute;
		private WriteState state = WriteState.Start;

		/// <summary>
		/// Creates a writer that appends to the given node
		/// </summary>
		/// <param name="root">The node (usually an XmlDocument) that receives the output</param>
		/// <param name="clear">Whether to remove the node's existing children first</param>
		public XmlNodeWriter(XmlNode root, bool clear)
		{
			this.current = root;
			// A root that is not a document creates its nodes through its owner document, so it
			// must already belong to one.
			this.document = (root is XmlDocument) ? (XmlDocument)root : root.OwnerDocument;
			if (clear)
			{
				// On an element this also removes its attributes.
				root.RemoveAll();
			}
		}

		/// <summary>Appends a node where the writer stands (the current attribute or element)</summary>
		private void Append(XmlNode node)
		{
			if (this.attribute != null)
			{
				this.attribute.AppendChild(node);
			}
			else
			{
				this.current.AppendChild(node);
			}
			// Only the first content leaves Start or Prolog; Attribute and Element states are left
			// as they are.
			if (this.state == WriteState.Start || this.state == WriteState.Prolog)
			{
				this.state = WriteState.Content;
			}
		}

		public override WriteState WriteState
		{
			get { return this.state; }
		}

		public override void WriteStartDocument()
		{
			// Only the state changes; no XML declaration node is added.
			this.state = WriteState.Prolog;
		}

		public override void WriteStartDocument(bool standalone)
		{
			this.state = WriteState.Prolog;
		}

		public override void WriteEndDocument()
		{
			this.state = WriteState.Closed;
		}

		public override void WriteDocType(string name, string pubid, string sysid, string subset)
		{
			this.current.AppendChild(this.document.CreateDocumentType(name, pubid, sysid, subset));
		}

		public override void WriteStartElement(string prefix, string localName, string ns)
		{
			XmlElement element = this.document.CreateElement(prefix, localName, ns);
			this.current.AppendChild(element);
			this.current = element;
			this.state = WriteState.Element;
		}

		public override void WriteEndElement()
		{
			this.current = this.current.ParentNode;
			this.state = WriteState.Content;
		}

		public override void WriteFullEndElement()
		{
			WriteEndElement();
		}

		public override void WriteStartAttribute(string prefix, string localName, string ns)
		{
			// Current must be an element, since it is cast to XmlElement, and SetAttributeNode
			// replaces any attribute with the same name.
			this.attribute = this.document.CreateAttribute(prefix, localName, ns);
			((XmlElement)this.current).SetAttributeNode(this.attribute);
			this.state = WriteState.Attribute;
		}

		public override void WriteEndAttribute()
		{
			this.attribute = null;
			this.state = WriteState.Element;
		}

		public override void WriteCData(string text)
		{
			Append(this.document.CreateCDataSection(text));
		}

		public override void WriteComment(string text)
		{
			Append(this.document.CreateComment(text));
		}

		public override void WriteProcessingInstruction(string name, string text)
		{
			Append(this.document.CreateProcessingInstruction(name, text));
		}

		public override void WriteEntityRef(string name)
		{
			Append(this.document.CreateEntityReference(name));
		}

		public override void WriteCharEntity(char ch)
		{
			WriteString(ch.ToString());
		}

		public override void WriteSurrogateCharEntity(char lowChar, char highChar)
		{
			WriteString(new string(new char[] { highChar, lowChar }));
		}

		public override void WriteWhitespace(string ws)
		{
			Append(this.document.CreateWhitespace(ws));
		}

		public override void WriteString(string text)
		{
			Append(this.document.CreateTextNode(text));
		}

		public override void WriteChars(char[] buffer, int index, int count)
		{
			WriteString(new string(buffer, index, count));
		}

		public override void WriteRaw(char[] buffer, int index, int count)
		{
			// Raw markup is stored as a plain text node, so it is escaped on output rather than
			// parsed.
			WriteString(new string(buffer, index, count));
		}

		public override void WriteRaw(string data)
		{
			WriteString(data);
		}

		public override void WriteBase64(byte[] buffer, int index, int count)
		{
			// Example: bytes 1, 2, 3 become the text "AQID".
			WriteString(Convert.ToBase64String(buffer, index, count));
		}

		/// <summary>
		/// Nothing to flush, because every write already lands in the DOM.
		/// </summary>
		public override void Flush()
		{
		}

		public override string LookupPrefix(string ns)
		{
			// Resolved from the namespace declarations in scope at the current node.
			return this.current.GetPrefixOfNamespace(ns);
		}
	}
}
