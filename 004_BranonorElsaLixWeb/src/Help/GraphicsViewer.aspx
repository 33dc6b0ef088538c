<%@ Page Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.Help.GraphicsViewer" %>
