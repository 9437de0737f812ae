<%@ Application Codebehind="Global.asax.cs" Inherits="DeleteUpdateItemsDb.MvcApplication" Language="C#" %>
