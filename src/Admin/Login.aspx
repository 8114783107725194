<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Login.aspx.cs" Inherits="Cyvenex.Admin.Login" %>

<%@ Register Src="Topo.ascx" TagName="Topo" TagPrefix="uc1" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml" >
<head runat="server">
    <title>Cyvenex : Administração</title>
</head>
<body>
    <form id="form1" runat="server">
    <div style="text-align:center">
        <uc1:Topo ID="Topo1" runat="server" />
        <br />
        <br />
        <asp:Panel ID="Panel1" runat="server" BackImageUrl="~/Imagens/Password.jpg" BackColor="#FFE0C0"
            BorderColor="#C04000" BorderStyle="Solid" BorderWidth="1px" Height="199px" Width="372px">
            Usu&#225;rio:
            <asp:TextBox ID="txtUsuario" runat="server" Width="127px"></asp:TextBox>
            <br />
            Senha:
            <asp:TextBox ID="txtSenha" runat="server" TextMode="Password" 
                Width="126px"></asp:TextBox>
            <br />
            &nbsp;<asp:Button ID="Button1" runat="server" Text="OK" OnClick="Button1_Click" />
            <asp:Label ID="lblErro" runat="server" ForeColor="Red" 
                Text="Usuário ou Senha incorretos." Visible="False"></asp:Label>
                <br />
                <br />
                <br />
                <br />
                <br />
            <asp:HyperLink ID="hplEGestao" runat="server" NavigateUrl="~/Associada/Default.aspx" Target="_self" ToolTip="Acesse e veja como a E-Gest&#227;o pode ajudar sua empresa." CssClass="paginaAssociada">eGest&#227;o &quot;Automatize seu controle de qualidade e documenta&#231;&#227;o&quot;</asp:HyperLink>
                <br />
        </asp:Panel>
    </div>
    </form>
</body>
</html>
