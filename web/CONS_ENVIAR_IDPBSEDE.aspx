<%@ Page Language="C#" Inherits="PROJETO.UserInterface.CONS_ENVIAR_IDPBSEDE" %>
<html><head><meta charset="utf-8" /><title>Totais mensais para a sede</title></head><body>
<form runat="server"><asp:GridView ID="Grid" runat="server" /></form>
</body></html>
