<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AdminManualIFRA.aspx.cs" Inherits="Cyvenex.Admin.AdminManualIFRA" ValidateRequest="false" %>

<%@ Register Src="Topo.ascx" TagName="Topo" TagPrefix="uc1" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Cyvenex - Manual IFRA : Administra&#231;&#227;o</title>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data" defaultbutton="Button1">
    <div style="text-align: center">
        <uc1:Topo ID="Topo1" runat="server" />
    </div>
    <div style="text-align: center">
        <asp:Panel ID="Panel1" runat="server" BorderColor="#C04000" BackColor="#FFC080"
            BorderStyle="Solid" BorderWidth="1px" Width="99%">
            <asp:TextBox ID="TextBox1" runat="server" Width="60%"></asp:TextBox>
            <asp:Button ID="Button1" runat="server" OnClick="Button1_Click" Text="Buscar" /><asp:Button
                ID="Button2" runat="server" Text="Incluir" OnClick="Button2_Click" />
            <asp:HyperLink ID="hplEGestao" runat="server" NavigateUrl="~/Associada/Default.aspx"
                    Target="_self" ToolTip="Acesse e veja como a E-Gest&#227;o pode ajudar sua empresa." CssClass="paginaAssociada">eGest&#227;o &quot;Automatize seu controle de qualidade e documenta&#231;&#227;o&quot;</asp:HyperLink>
        </asp:Panel>
        <br />
        <asp:Panel ID="Panel2" runat="server" BorderColor="#C04000" BackColor="#FFFFC0" BorderStyle="Solid"
            BorderWidth="1px" Width="99%">
            <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataKeyNames="cd_ingrediente"
                DataSourceID="AccessDataSource1" Width="100%" AllowPaging="True" AllowSorting="True"
                OnRowCommand="GridView1_RowCommand" OnSorting="GridView1_Sorting" OnRowDataBound="GridView1_RowDataBound"
                OnPageIndexChanging="GridView1_PageIndexChanging">
                <Columns>
                    <asp:BoundField DataField="cd_cas" HeaderText="Cas" SortExpression="cd_cas" ItemStyle-Wrap="false">
                        <ItemStyle Wrap="False" />
                    </asp:BoundField>
                    <asp:BoundField DataField="ds_nome_inci" HeaderText="INCI" SortExpression="ds_nome_inci">
                        <ItemStyle Wrap="False" />
                    </asp:BoundField>
                    <asp:BoundField DataField="ds_nome_ifra" HeaderText="Programa IFRA Guidelines - 49&#186; Aditamento"
                        SortExpression="ds_nome_ifra_ordena"></asp:BoundField>
                    <asp:BoundField DataField="ind_recomendacao" HeaderText="Recomenda&#231;&#227;o" SortExpression="ind_recomendacao">
                        <ItemStyle Wrap="False" />
                    </asp:BoundField>
                    <asp:ButtonField ButtonType="Image" CommandName="Editar" ImageUrl="~/Imagens/edit.gif"
                        Text="Editar">
                        <ItemStyle Width="20px" Wrap="False" />
                    </asp:ButtonField>
                    <asp:ButtonField ButtonType="Image" CommandName="Excluir" ImageUrl="~/Imagens/delete.gif"
                        Text="Apagar">
                        <ItemStyle Width="20px" Wrap="False" />
                    </asp:ButtonField>
                </Columns>
                <PagerSettings Mode="NumericFirstLast" />
                <EmptyDataTemplate>
                    <div style="display:table">
                        <div style="display:table-row">
                            <div style="display:table-cell">
                                Nenhum Ingrediente foi encontrado.
                            </div>
                        </div>
                    </div>
                </EmptyDataTemplate>
            </asp:GridView>
        </asp:Panel>
        <br />
        <asp:Panel ID="Panel3" runat="server" BorderColor="#C04000" BackColor="#FFC080" BorderStyle="Solid"
            BorderWidth="1px" Visible="False">
            <asp:Label ID="Label1" runat="server" Text="CAS:"></asp:Label>
            <asp:TextBox ID="txtCas" runat="server" Width="146px"></asp:TextBox>
            <asp:Label ID="Label2" runat="server" Text="INCI:"></asp:Label>
            <asp:TextBox ID="txtNomeInci" runat="server" Width="305px"></asp:TextBox>
            <br />
            <asp:Label ID="Label4" runat="server" Text="IFRA:"></asp:Label>
            <asp:TextBox ID="txtNomeIfra" runat="server" Width="675px"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtNomeIfra"
                ErrorMessage="Informe o nome da matéria-prima!">*</asp:RequiredFieldValidator>
            <br />
            <asp:Label ID="Label7" runat="server" Text="IFRA Ordenação:"></asp:Label>
            <asp:TextBox ID="txtNomeIfraOrdenacao" runat="server" Width="675px"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtNomeIfraOrdenacao"
                ErrorMessage="Informe a ordenação!">*</asp:RequiredFieldValidator>
            <br />
            <asp:Label ID="Label5" runat="server" Text="Recomendação:"></asp:Label>
            <asp:TextBox ID="txtRecomendacao" runat="server" Width="480px"></asp:TextBox>
            <br />
            <asp:Label ID="Label6" runat="server" Text="Sinônimos:"></asp:Label>
            <asp:TextBox ID="txtSinonimos" runat="server" Width="786px"></asp:TextBox>
            <br />
            <asp:Label ID="Label3" runat="server" Text="Descrição:"></asp:Label>
            <asp:TextBox ID="txtDescricao" runat="server" Width="739px"></asp:TextBox>
            <br />
            <asp:Label ID="Label9" runat="server" Text="Data do último Aditamento:"></asp:Label>
            <asp:TextBox ID="txtDataAditamento" runat="server" Width="80px"></asp:TextBox>
            <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtDataAditamento"
                ErrorMessage="Data inválida! Formato válido: mm/aaaa" ValidationExpression="(0[0-9]|[1][0-2])\/([12][0-9][0-9][0-9])">*</asp:RegularExpressionValidator>
            <br />
            <asp:Label ID="Label10" runat="server" Text="Arquivo Anexo:"></asp:Label>
            <asp:Label ID="lblArquivo" runat="server" Text="Atual: !Vazio!"></asp:Label>
            <asp:FileUpload ID="fupArquivo" runat="server" />
            <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
        </asp:Panel>
        <br />
        <asp:Panel ID="Panel4" runat="server" BorderColor="#C04000" BackColor="#FFFFC0" BorderStyle="Solid"
            BorderWidth="1px" Visible="False">
            <asp:Button ID="Button3" runat="server" OnClick="Button3_Click" Text="Confirmar" /><asp:Button
                ID="Button4" runat="server" OnClick="Button4_Click" Text="Cancelar" CausesValidation="False" />
        </asp:Panel>
        <asp:AccessDataSource ID="AccessDataSource1" runat="server" DataFile="~/BancoDados/CYVENEX.MDB"
            SelectCommand="SELECT [cd_ingrediente], [cd_cas], [ds_nome_ifra], [ind_recomendacao], [dt_alteracao], [ds_nome_inci], ds_nome_ifra_ordena FROM [tb_ingrediente] WHERE fg_excluido = 0 ORDER BY ds_nome_ifra_ordena">
        </asp:AccessDataSource>
    </div>
    </form>
</body>
</html>
