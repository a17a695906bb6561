<%@ Control Language="C#" LinePragmas="false" Inherits="BRILAVIO.BriroVio.Client.AccessWeb.Controls.EdtSpecKomunikacniLinka" %>
