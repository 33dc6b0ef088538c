<%@ Control Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.UserControls.GlobalFooter" %>
<p class="Footer">ElsaLix v<asp:Label id="lblVersionNumber" runat="server" /> &copy; <asp:Label id="lblCopyrightYear" runat="server" /></p>
