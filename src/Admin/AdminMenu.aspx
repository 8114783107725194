<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AdminMenu.aspx.cs" Inherits="Cyvenex.Admin.AdminMenu" %>

<%@ Register Src="Topo.ascx" TagName="Topo" TagPrefix="uc1" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml" >
<head id="Head1" runat="server">
    <title>Cyvenex : Administração</title>
</head>
<body>
    <form id="form1" runat="server">
        <div style="text-align: center">
            <asp:Panel ID="Panel2" runat="server">
                <uc1:Topo ID="Topo1" runat="server" />
            </asp:Panel>
            <asp:Panel ID="Panel1" runat="server" BackImageUrl="~/Imagens/Menu.jpg" BackColor="#C0C0FF"
                BorderColor="#C04000" BorderStyle="Solid" BorderWidth="1px" Width="362px">
                <br />
                <br />
                &nbsp;<asp:HyperLink ID="HyperLink1" runat="server" Font-Bold="True" Font-Italic="False"
                    NavigateUrl="~/Admin/AdminManualIFRA.aspx">[Manual IFRA]</asp:HyperLink>&nbsp;
                 <asp:HyperLink ID="HyperLink2" runat="server" Font-Bold="True"
                     Font-Italic="False" NavigateUrl="~/Admin/AdminAssociada.aspx">[Associadas]</asp:HyperLink><br />                
                <br />
                <asp:HyperLink ID="hplEGestao" runat="server" NavigateUrl="~/Associada/Default.aspx" Target="_self" ToolTip="Acesse e veja como a E-Gest&#227;o pode ajudar sua empresa." CssClass="paginaAssociada">eGest&#227;o &quot;Automatize seu controle de qualidade e documenta&#231;&#227;o&quot;</asp:HyperLink>
                <br />
            </asp:Panel> 
            <asp:Panel ID="Panel3" runat="server">
            </asp:Panel>
        </div>
    </form>
</body>
</html>
