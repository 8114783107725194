<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AssociadasDetalhe.aspx.cs" Inherits="Cyvenex.AssociadasDetalhe" %>

<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title>Cyvenex : Associada</title>
</head>
<body>
    <form id="form1" runat="server">
    <div style="text-align: center">
        <asp:Label ID="lblTitulo" runat="server" Font-Bold="True" Font-Size="Large" Text="Empresa Associada"></asp:Label>
        <asp:Panel ID="pnlDetalhes" runat="server" BorderColor="#C04000" BackColor="#FFFFC0" BorderStyle="Solid"
            BorderWidth="1px" Width="99%" HorizontalAlign="Left">
            Raz&#227;o Social: <asp:Label ID="lblRazaoSocial" runat="server"></asp:Label><br />
            Nome Fantasia: <asp:Label ID="lblNomeFantasia" runat="server"></asp:Label><br />
            Endere&#231;o: <asp:Label ID="lblEndereco1" runat="server"></asp:Label>
            <asp:Label ID="lblEndereco2" runat="server"></asp:Label><br />
            Telefone: (<asp:Label ID="lblDddTelefone1" runat="server"></asp:Label>)
            <asp:Label ID="lblTelefone1" runat="server"></asp:Label>
            Fax: (<asp:Label ID="lblDddFax1" runat="server"></asp:Label>)
            <asp:Label ID="lblFax1" runat="server"></asp:Label><br />
            Telefone: (<asp:Label ID="lblDddTelefone2" runat="server"></asp:Label>)
            <asp:Label ID="lblTelefone2" runat="server"></asp:Label>
            Fax: (<asp:Label ID="lblDddFax2" runat="server"></asp:Label>)
            <asp:Label ID="lblFax2" runat="server"></asp:Label><br />
            E-mail: <asp:Label ID="lblEmail" runat="server"></asp:Label><br />
            Site: <asp:HyperLink ID="hplSite" runat="server" Target="_blank"></asp:HyperLink><br />
            Segmentos:
            <asp:CheckBoxList ID="cblArea" runat="server" RepeatDirection="Horizontal" Enabled="False">
                <asp:ListItem Value="A" Text="Aromas" />
                <asp:ListItem Value="F" Text="Fragr&#226;ncias" />
                <asp:ListItem Value="OE" Text="&#211;leos Essenciais" />
                <asp:ListItem Value="PQA" Text="Produtos Qu&#237;micos Arom&#225;ticos" />
            </asp:CheckBoxList>
        </asp:Panel>
        <asp:HyperLink ID="hplEGestao" runat="server" NavigateUrl="~/Associada/Default.aspx"
            Target="_self" ToolTip="Acesse e veja como a E-Gest&#227;o pode ajudar sua empresa." CssClass="paginaAssociada">eGest&#227;o &quot;Automatize seu controle de qualidade e documenta&#231;&#227;o&quot;</asp:HyperLink>
    </div>
    </form>
</body>
</html>
