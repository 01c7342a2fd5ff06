<%@ Application Inherits="RAD.Global" Language="C#" %>
