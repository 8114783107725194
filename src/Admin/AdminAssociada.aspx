<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="AdminAssociada.aspx.cs" Inherits="Cyvenex.Admin.AdminAssociada" %>

<%@ Register Src="~/topopadao.ascx" TagName="TopoPadrao" TagPrefix="uc1" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head id="Head1" runat="server">
    <title>Cyvenex - Associadas : Administra&#231;&#227;o</title>
</head>
<body>
    <form id="form1" runat="server" enctype="multipart/form-data">
    <div style="text-align: center">
        <uc1:TopoPadrao ID="Topo1" runat="server" />
        <asp:Panel ID="pnlSuperior" runat="server" BorderColor="#C04000" BackColor="#FFC080" BorderStyle="Solid"
            BorderWidth="1px" Width="99%">
            <asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="~/Admin/AdminMenu.aspx">[Menu]</asp:HyperLink>
            <asp:HyperLink ID="hplEGestao" runat="server" NavigateUrl="~/Associada/Default.aspx"
                Target="_self" ToolTip="Acesse e veja como a E-Gest&#227;o pode ajudar sua empresa." CssClass="paginaAssociada">eGest&#227;o &quot;Automatize seu controle de qualidade e documenta&#231;&#227;o&quot;</asp:HyperLink>
            <asp:Label ID="lblErro" runat="server" ForeColor="Red"></asp:Label>
        </asp:Panel>
        <br />
        <asp:Panel ID="pnlBusca" runat="server" BorderColor="#C04000" BackColor="#FFC080" BorderStyle="Solid"
            BorderWidth="1px" Width="99%" DefaultButton="btnBuscar">
            <asp:TextBox ID="txtBusca" runat="server" Width="60%"></asp:TextBox>
            <asp:Button ID="btnBuscar" runat="server" Text="Buscar" OnClick="btnBuscar_Click" CausesValidation="False" />
            <asp:Button ID="btnIncluir" runat="server" Text="Incluir" OnClick="btnIncluir_Click" CausesValidation="False" />
        </asp:Panel>
        <br />
        <asp:Panel ID="pnlGradeAssociados" runat="server" BorderColor="#C04000" BackColor="#FFFFC0" BorderStyle="Solid"
            BorderWidth="1px" Width="99%">
            <asp:GridView ID="grdAssociados" runat="server" AutoGenerateColumns="False" Width="100%"
                AllowPaging="True" AllowSorting="True" OnRowCommand="grdAssociados_RowCommand"
                OnSorting="grdAssociados_Sorting" OnPageIndexChanging="grdAssociados_PageIndexChanging">
                <Columns>
                    <asp:BoundField DataField="ds_nome_fantasia" HeaderText="Nome Fantasia" SortExpression="ds_nome_fantasia" />
                    <asp:BoundField DataField="ds_razao_social" HeaderText="Raz&#227;o Social" SortExpression="ds_razao_social" />
                    <asp:BoundField DataField="ds_site" HeaderText="Site" SortExpression="ds_site" />
                    <asp:BoundField DataField="ds_email" HeaderText="E-mail" SortExpression="ds_email" />
                    <asp:BoundField DataField="dt_alteracao" HeaderText="Altera&#231;&#227;o" SortExpression="dt_alteracao"
                        DataFormatString="{0:dd/MM/yyyy}" />
                    <asp:TemplateField>
                        <ItemTemplate>
                            <asp:LinkButton ID="lnkEditar" runat="server" CommandName="Editar" CausesValidation="False"
                                CommandArgument='<%# Eval("cd_associada") %>'>Editar</asp:LinkButton>
                        </ItemTemplate>
                    </asp:TemplateField>
                    <asp:TemplateField>
                        <ItemTemplate>
                            <asp:LinkButton ID="lnkExcluir" runat="server" CommandName="Excluir" CausesValidation="False"
                                CommandArgument='<%# Eval("cd_associada") %>'>Excluir</asp:LinkButton>
                        </ItemTemplate>
                    </asp:TemplateField>
                </Columns>
                <PagerSettings Mode="NumericFirstLast" />
                <EmptyDataTemplate>
                    Nenhuma empresa associada foi encontrada.
                </EmptyDataTemplate>
            </asp:GridView>
        </asp:Panel>
        <asp:Panel ID="pnlDetalhesAssociado" runat="server" BorderColor="#C04000" BackColor="#FFC080" BorderStyle="Solid"
            BorderWidth="1px" Width="99%" HorizontalAlign="Left">
            Raz&#227;o Social:
            <asp:TextBox ID="txtRazaoSocial" runat="server" Width="500px"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidatorRazaoSocial" runat="server" ControlToValidate="txtRazaoSocial"
                ErrorMessage="Informe a raz&#227;o social!">*</asp:RequiredFieldValidator>
            <br />
            Nome Fantasia:
            <asp:TextBox ID="txtNomeFantasia" runat="server" Width="500px"></asp:TextBox>
            <asp:RequiredFieldValidator ID="RequiredFieldValidatorNomeFantasia" runat="server" ControlToValidate="txtNomeFantasia"
                ErrorMessage="Informe o nome fantasia!">*</asp:RequiredFieldValidator>
            <br />
            Endere&#231;o:
            <asp:TextBox ID="txtEndereco1" runat="server" Width="500px"></asp:TextBox>
            <br />
            Complemento:
            <asp:TextBox ID="txtEndereco2" runat="server" Width="500px"></asp:TextBox>
            <br />
            Telefone 1: (<asp:TextBox ID="txtDddTelefone1" runat="server" Width="30px"></asp:TextBox>)
            <asp:TextBox ID="txtTelefone1" runat="server" Width="120px"></asp:TextBox>
            Fax 1: (<asp:TextBox ID="txtDddFax1" runat="server" Width="30px"></asp:TextBox>)
            <asp:TextBox ID="txtFax1" runat="server" Width="120px"></asp:TextBox>
            <br />
            Telefone 2: (<asp:TextBox ID="txtDddTelefone2" runat="server" Width="30px"></asp:TextBox>)
            <asp:TextBox ID="txtTelefone2" runat="server" Width="120px"></asp:TextBox>
            Fax 2: (<asp:TextBox ID="txtDddFax2" runat="server" Width="30px"></asp:TextBox>)
            <asp:TextBox ID="txtFax2" runat="server" Width="120px"></asp:TextBox>
            <br />
            Segmentos:
            <asp:CheckBoxList ID="cblArea" runat="server" RepeatDirection="Horizontal">
                <asp:ListItem Value="A" Text="Aromas" />
                <asp:ListItem Value="F" Text="Fragr&#226;ncias" />
                <asp:ListItem Value="OE" Text="&#211;leos Essenciais" />
                <asp:ListItem Value="PQA" Text="Produtos Qu&#237;micos Arom&#225;ticos" />
            </asp:CheckBoxList>
            Site:
            <asp:TextBox ID="txtSite" runat="server" Width="300px"></asp:TextBox>
            E-mail:
            <asp:TextBox ID="txtEmail" runat="server" Width="300px"></asp:TextBox>
            <br />
            &#218;ltima altera&#231;&#227;o:
            <asp:Label ID="lblDataAlteracao" runat="server"></asp:Label>
            <br />
            Logotipo atual:
            <asp:Label ID="lblArquivo" runat="server"></asp:Label>
            <asp:FileUpload ID="fupArquivo" runat="server" />
            <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
        </asp:Panel>
        <br />
        <asp:Panel ID="pnlInferior" runat="server" BorderColor="#C04000" BackColor="#FFFFC0" BorderStyle="Solid"
            BorderWidth="1px" Width="99%">
            <asp:Button ID="btnConfirmar" runat="server" Text="Confirmar" OnClick="btnConfirmar_Click" />
            <asp:Button ID="btnCancelar" runat="server" Text="Cancelar" OnClick="btnCancelar_Click" CausesValidation="False" />
        </asp:Panel>
    </div>
    </form>
</body>
</html>
