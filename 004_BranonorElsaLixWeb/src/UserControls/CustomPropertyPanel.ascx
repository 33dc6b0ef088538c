<%@ Control Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.UserControls.CustomPropertyPanel" %>
<%@ Register TagPrefix="cc" Namespace="Branonor.ElsaLix.Web.ServerControls" Assembly="Branonor.ElsaLix.Web" %>
<%-- One row per custom property of the project: a text box (type 1, Text) or a drop-down list (type 2,
     List) whose MetaData names the property's column; the values of a list are filtered by the
     repeater's ItemCreated handler. --%>
<asp:Repeater id="rptCustomProperties" runat="server" DataSource='<%# customPropertyDataSet %>' DataMember="ProjectCustomProperty">
	<ItemTemplate>
		<cc:LabelEx id="lblCustomProperty" runat="server" Text='<%# DataBinder.Eval(Container.DataItem, "Alias") + ":" %>' MetaData='<%# GetPropertyName((string)DataBinder.Eval(Container.DataItem, "CustomPropertyName")) %>' />
		<cc:TextBoxEx id="txtCustomProperty" runat="server" CssClass="TextBox" MaxLength="255" Visible='<%# (int)DataBinder.Eval(Container.DataItem, "CustomPropertyTypeId") == 1 %>' MetaData='<%# ((int)DataBinder.Eval(Container.DataItem, "CustomPropertyTypeId") == 1) ? GetPropertyName((string)DataBinder.Eval(Container.DataItem, "CustomPropertyName")) : "" %>' />
		<cc:DropDownListEx id="ddlCustomProperty" runat="server" CssClass="DropDownList" Visible='<%# (int)DataBinder.Eval(Container.DataItem, "CustomPropertyTypeId") == 2 %>' MetaData='<%# ((int)DataBinder.Eval(Container.DataItem, "CustomPropertyTypeId") == 2) ? GetPropertyName((string)DataBinder.Eval(Container.DataItem, "CustomPropertyName")) : "" %>' DataSource='<%# customPropertyDataSet.CustomPropertyValue.DefaultView %>' DataTextField="Name" DataValueField="CustomPropertyValueId" NoValueItem="True" NoValueItemText="-- None --" />
		<asp:RequiredFieldValidator id="rfvCustomProperty" runat="server" ControlToValidate="txtCustomProperty" Enabled="False" ErrorMessage='<%# "You need to enter a value for " + DataBinder.Eval(Container.DataItem, "Alias") %>' Text="*" />
		<br />
	</ItemTemplate>
</asp:Repeater>
<p>
	<cc:ImageButtonEx id="btnUpdate" runat="server" ImageUrl="~/Images/ButtonUpdate.gif" AlternateText="Update" />
	<cc:ImageButtonEx id="btnCancel" runat="server" ImageUrl="~/Images/ButtonCancel.gif" AlternateText="Cancel" CausesValidation="False" />
</p>
