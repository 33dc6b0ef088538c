<%@ Control Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.UserControls.HistoryPanel" %>
<%@ Register TagPrefix="cc" Namespace="Branonor.ElsaLix.Web.ServerControls" Assembly="Branonor.ElsaLix.Web" %>
<cc:DataGridEx id="grdHistory" runat="server" CssClass="Grid" AutoGenerateColumns="False">
	<HeaderStyle CssClass="Header" />
	<AlternatingItemStyle CssClass="AlternatingItem" />
	<Columns>
		<asp:BoundColumn DataField="ChangeDate" HeaderText="Changed On" DataFormatString="{0:G}" />
		<asp:BoundColumn DataField="FieldCaption" HeaderText="Field" />
		<asp:BoundColumn DataField="OldValue" HeaderText="Old Value" />
		<asp:BoundColumn DataField="NewValue" HeaderText="New Value" />
		<asp:BoundColumn DataField="ChangerName" HeaderText="Changed By" />
	</Columns>
</cc:DataGridEx>
