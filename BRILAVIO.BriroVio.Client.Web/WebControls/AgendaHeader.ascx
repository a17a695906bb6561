<%@ Control Language="C#" Inherits="BRILAVIO.BriroVio.Client.Web.AgendaHeader" %>
