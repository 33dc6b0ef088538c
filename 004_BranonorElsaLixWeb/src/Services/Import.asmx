<%@ WebService Language="c#" Class="Branonor.ElsaLix.Web.Services.Import" %>
