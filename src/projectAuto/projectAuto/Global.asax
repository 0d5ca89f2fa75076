<%@ Application Inherits="projectAuto.MvcApplication" Language="C#" %>
