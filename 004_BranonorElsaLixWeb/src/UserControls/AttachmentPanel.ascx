<%@ Control Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.UserControls.AttachmentPanel" %>
<%@ Register TagPrefix="cc" Namespace="Branonor.ElsaLix.Web.ServerControls" Assembly="Branonor.ElsaLix.Web" %>
<cc:DataGridEx id="grdAttachments" runat="server" CssClass="Grid" AutoGenerateColumns="False" DataSource='<%# attachmentDataSet %>' DataMember="Attachment">
	<HeaderStyle CssClass="Header" />
	<AlternatingItemStyle CssClass="AlternatingItem" />
	<Columns>
		<asp:HyperLinkColumn DataTextField="Filename" HeaderText="Filename" DataNavigateUrlField="AttachmentId" DataNavigateUrlFormatString="~/AttachmentDownload.aspx?attachmentId={0}" />
		<asp:BoundColumn DataField="Description" HeaderText="Description" />
		<asp:BoundColumn DataField="AuthorName" HeaderText="Uploaded By" />
		<asp:BoundColumn DataField="UploadDate" HeaderText="Uploaded On" DataFormatString="{0:d-MMM-yyyy}" />
		<asp:BoundColumn DataField="Size" HeaderText="Size (bytes)" />
		<asp:TemplateColumn>
			<ItemTemplate>
				<asp:LinkButton id="btnDelete" runat="server" CommandName="Delete" CommandArgument='<%# DataBinder.Eval(Container.DataItem, "AttachmentId") %>' CausesValidation="False" Text="Delete" />
			</ItemTemplate>
		</asp:TemplateColumn>
	</Columns>
</cc:DataGridEx>
<p>
	Upload a file: <input id="filAttachment" type="file" runat="server" />
	Description: <cc:TextBoxEx id="txtAttachmentDescription" runat="server" CssClass="TextBox" MaxLength="255" />
	<cc:ImageButtonEx id="btnUpload" runat="server" ImageUrl="~/Images/ButtonUpload.gif" AlternateText="Upload" CausesValidation="False" />
</p>
