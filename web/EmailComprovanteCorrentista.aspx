<%@ Page Language="C#" Inherits="PROJETO.UserInterface.EmailComprovanteCorrentista" %>
<html><head><meta charset="utf-8" /><title>Comprovante ao correntista</title></head><body><form runat="server">
<p>Tipo da contribuição <asp:TextBox ID="Tipo" runat="server" /></p>
<p>Data da contribuição <asp:TextBox ID="Data" runat="server" /></p>
<p>ID do correntista <asp:TextBox ID="Correntista" runat="server" /></p>
<p>Valor <asp:TextBox ID="Valor" runat="server" /></p>
<p>Forma da contribuição <asp:TextBox ID="Forma" runat="server" /></p>
<p>Situação da contribuição <asp:TextBox ID="Situacao" runat="server" /></p>
<p><asp:Button runat="server" Text="Enviar" OnClick="Enviar" /> <asp:Label ID="Resultado" runat="server" /></p>
</form></body></html>
