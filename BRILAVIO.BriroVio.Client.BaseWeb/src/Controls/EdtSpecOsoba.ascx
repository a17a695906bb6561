<%@ Control Language="C#" LinePragmas="false" Inherits="BRILAVIO.BriroVio.Client.BaseWeb.Controls.EdtSpecOsoba" %>
