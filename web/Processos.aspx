<%@ Page Language="C#" Inherits="PROJETO.UserInterface.Processos" %>
<html><head><meta charset="utf-8" /><title>Processos</title></head><body><form runat="server">
<p>Turma <asp:TextBox ID="Turma" runat="server" /> <asp:Button runat="server" Text="Inscrever no curso" OnClick="Inscrever" /></p>
<p><asp:Button runat="server" Text="Reabrir mês vigente" OnClick="Reabrir" /></p>
<p><asp:Label ID="Resultado" runat="server" /></p>
</form></body></html>
