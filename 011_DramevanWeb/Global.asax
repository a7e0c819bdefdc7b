<%@ Application Codebehind="Global.asax.cs" Inherits="Dramevan.Web.MvcApplication" Language="C#" %>
