<%@ Control Language="C#" LinePragmas="false" Inherits="BRILAVIO.BriroVio.Client.AccessWeb.Controls.HlaseniPolozkaCtrl" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxGridView" TagPrefix="dxwgv" %>
<dxwgv:ASPxGridView ID="gridInformace" runat="server" Width="100%">
<Columns>
<dxwgv:GridViewCommandColumn Name="CONTROLS" />
<dxwgv:GridViewDataComboBoxColumn Name="Klavesa" FieldName="Klavesa" ReadOnly="true" />
<dxwgv:GridViewDataTextColumn Name="Popis" FieldName="Popis" />
<dxwgv:GridViewDataComboBoxColumn Name="Typ" FieldName="Typ" />
</Columns>
</dxwgv:ASPxGridView>
<dxwgv:ASPxGridView ID="gridPreruseni" runat="server" Width="100%">
<Columns>
<dxwgv:GridViewCommandColumn Name="CONTROLS" />
<dxwgv:GridViewDataComboBoxColumn Name="Klavesa" FieldName="Klavesa" ReadOnly="true" />
<dxwgv:GridViewDataTextColumn Name="Popis" FieldName="Popis" />
<dxwgv:GridViewDataComboBoxColumn Name="Typ" FieldName="Typ" />
</Columns>
</dxwgv:ASPxGridView>
