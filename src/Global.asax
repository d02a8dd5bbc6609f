<%@ Application Inherits="ClotheWear.MvcApplication" Language="C#" %>
