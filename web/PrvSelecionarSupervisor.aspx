<%@ Page Language="C#" Inherits="PROJETO.UserInterface.PrvSelecionarSupervisor" %>
<%@ Register Assembly="PROJETO" Namespace="Telerik.Web.UI" TagPrefix="telerik" %>
<html><head><meta charset="utf-8" /><title>Selecionar supervisor</title></head><body><form runat="server">
<p>Distrito <telerik:RadComboBox ID="ComboBox3" runat="server" AutoPostBack="true" /></p>
<p>Coordenação <telerik:RadComboBox ID="ComboBox2" runat="server" AutoPostBack="true" /></p>
<p>Supervisão <telerik:RadComboBox ID="ComboBox1" runat="server" AutoPostBack="true" /></p>
<p><asp:Button runat="server" Text="Filtrar" /> Supervisor: <asp:Label ID="Supervisor" runat="server" /></p>
</form></body></html>
