<%@ Control Language="C#" Inherits="BRILAVIO.BriroVio.Client.CoreWeb.Controls.EdtSpecUzivatel" %>
