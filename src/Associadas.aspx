<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Associadas.aspx.cs" Inherits="Cyvenex.Associadas" %>

<%@ Register Src="~/topopadao.ascx" TagName="TopoPadrao" TagPrefix="uc1" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title>Cyvenex : Associadas</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div style="text-align: center">
        <uc1:TopoPadrao ID="Topo1" runat="server" />
        <asp:Label ID="lblTitulo" runat="server" Font-Bold="True" Font-Size="Large" Text="Empresas Associadas"></asp:Label>
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <asp:Panel ID="Panel1" runat="server" BorderColor="#C04000" BackColor="#FFC080" BorderStyle="Solid"
                    BorderWidth="1px" Width="99%">
                    <asp:Button ID="btnAroma" runat="server" Text="Aromas" OnClick="btnAroma_Click" />
                    <asp:Button ID="btnFragrancia" runat="server" Text="Fragr&#226;ncias" OnClick="btnFragrancia_Click" />
                    <asp:Button ID="btnOleoEssencial" runat="server" Text="&#211;leos Essenciais" OnClick="btnOleoEssencial_Click" />
                    <asp:Button ID="btnProdutoQuimicoAromatico" runat="server" Text="Produtos Qu&#237;micos Arom&#225;ticos"
                        OnClick="btnProdutoQuimicoAromatico_Click" />
                </asp:Panel>
                <asp:Panel ID="Panel2" runat="server" BorderColor="#C04000" BackColor="#FFFFC0" BorderStyle="Solid"
                    BorderWidth="1px" Width="99%" DefaultButton="btnPesquisar">
                    <asp:TextBox ID="txtPesquisa" runat="server" Width="50%"></asp:TextBox>
                    <asp:Button ID="btnPesquisar" runat="server" Text="Pesquisar" OnClick="btnPesquisar_Click" />
                    <br />
                    <asp:Label ID="lblHelp" runat="server" Font-Size="Small"
                        Text="Pesquise pelo nome fantasia ou pela raz&#227;o social, ou escolha um segmento."></asp:Label>
                </asp:Panel>
                <asp:Panel ID="pnlLogos" runat="server" Width="99%">
                    <asp:Table ID="tblLogos" runat="server" HorizontalAlign="Center"></asp:Table>
                </asp:Panel>
                <asp:Panel ID="pnlEmpresa" runat="server" Width="99%" HorizontalAlign="Left"></asp:Panel>
            </ContentTemplate>
        </asp:UpdatePanel>
        <asp:HyperLink ID="hplEGestao" runat="server" NavigateUrl="~/Associada/Default.aspx"
            Target="_self" ToolTip="Acesse e veja como a E-Gest&#227;o pode ajudar sua empresa." CssClass="paginaAssociada">eGest&#227;o &quot;Automatize seu controle de qualidade e documenta&#231;&#227;o&quot;</asp:HyperLink>
    </div>
    </form>
</body>
</html>
