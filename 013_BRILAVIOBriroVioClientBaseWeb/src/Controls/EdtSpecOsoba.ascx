<%@ Control Language="C#" Inherits="BRILAVIO.BriroVio.Client.BaseWeb.Controls.EdtSpecOsoba" %>
