<%@ Application Codebehind="Global.asax.cs" Inherits="projEAD.MvcApplication" Language="C#" %>
