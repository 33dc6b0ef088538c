<%@ Page Language="c#" AutoEventWireup="false" Inherits="Branonor.ElsaLix.Web.AttachmentDownload" %>
