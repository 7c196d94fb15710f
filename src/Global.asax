<%@ Application Inherits="IslamicPorta.MvcApplication" Language="C#" %>
