<%@ Control Language="C#" Inherits="BRILAVIO.BriroVio.Client.AccessWeb.Controls.EdtSpecIdentifikator" %>
