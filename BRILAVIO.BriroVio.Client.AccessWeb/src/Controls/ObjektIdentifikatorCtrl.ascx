<%@ Control Language="C#" LinePragmas="false" Inherits="BRILAVIO.BriroVio.Client.AccessWeb.Controls.ObjektIdentifikatorCtrl" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxEditors" TagPrefix="dxe" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxGridView" TagPrefix="dxwgv" %>
<%@ Register Assembly="DevExpress.Web" Namespace="DevExpress.Web.ASPxMenu" TagPrefix="dxm" %>
<dxm:ASPxMenu ID="menuDataPack" runat="server" />
<dxe:ASPxButton ID="btnRefreshCinnosti" runat="server" ClientInstanceName="btnRefreshCinnosti" ClientVisible="false" />
<dxwgv:ASPxGridView ID="gridDataPack" runat="server" Width="100%">
<Columns>
<dxwgv:GridViewCommandColumn Name="CHECKS" ShowSelectCheckbox="True" />
<dxwgv:GridViewDataTextColumn Name="EvidencniCislo" FieldName="EvidencniCislo" />
<dxwgv:GridViewDataComboBoxColumn Name="Technologie" FieldName="Technologie" />
<dxwgv:GridViewDataTextColumn Name="InterniCislo" FieldName="InterniCislo" />
<dxwgv:GridViewDataComboBoxColumn Name="Typ" FieldName="Typ" />
<dxwgv:GridViewDataDateColumn Name="PlatnostOd" FieldName="PlatnostOd" />
<dxwgv:GridViewDataDateColumn Name="PlatnostDo" FieldName="PlatnostDo" />
<dxwgv:GridViewDataTextColumn Name="Blokace" FieldName="Blokace" />
<dxwgv:GridViewDataTextColumn Name="Poznamka" FieldName="Poznamka" />
</Columns>
</dxwgv:ASPxGridView>