<%@ Control Language="C#" LinePragmas="false" Inherits="BRILAVIO.BriroVio.Client.AccessWeb.Controls.PristupovyKalendarPolozkaCtrl" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxGridView" TagPrefix="dxwgv" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxMenu" TagPrefix="dxm" %>
<dxm:ASPxMenu ID="menuDataPack" runat="server" />
<dxwgv:ASPxGridView ID="gridSvatek" runat="server" Width="100%">
<Columns>
<dxwgv:GridViewCommandColumn Name="CONTROLS" />
<dxwgv:GridViewDataDateColumn Name="Datum" FieldName="Datum" />
<dxwgv:GridViewDataTextColumn Name="Popis" FieldName="Popis" />
<dxwgv:GridViewDataComboBoxColumn Name="Typ" FieldName="Typ" />
<dxwgv:GridViewDataTextColumn Name="PriznakKod" FieldName="PriznakKod" />
</Columns>
</dxwgv:ASPxGridView>
