<%@ Application Inherits="BRILAVIO.BriroVio.Client.Web.Global" Language="C#" %>
