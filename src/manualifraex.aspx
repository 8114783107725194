<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="manualifraex.aspx.cs" Inherits="Cyvenex.ManualIFRA" %>

<%@ Register Src="~/Admin/Topo.ascx" TagName="Topo" TagPrefix="uc1" %>
<!DOCTYPE html PUBLIC "-//W3C//DTD XHTML 1.0 Transitional//EN" "http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd">
<html xmlns="http://www.w3.org/1999/xhtml">
<head runat="server">
    <title>Cyvenex : Manual IFRA</title>
</head>
<body>
    <form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div style="text-align: center">
        <uc1:Topo ID="Topo1" runat="server" />
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <asp:Panel ID="Panel2" runat="server" BorderColor="#C04000" BackColor="#FFC080" BorderStyle="Solid"
                    BorderWidth="1px" Width="99%" DefaultButton="Button1">
                    <asp:TextBox ID="TextBox1" runat="server" Width="60%"></asp:TextBox>
                    <asp:Button ID="Button1" runat="server" Text="Buscar" OnClick="Button1_Click1" />
                    <br />
                    <asp:Label ID="lblHelp" runat="server" Font-Size="Small"
                        Text="Busque pelo nome IFRA, CAS, INCI, sin&#244;nimo ou produto, ou escolha a letra inicial."></asp:Label>
                </asp:Panel>
                <asp:Panel ID="Panel1" runat="server" BorderColor="#C04000" BackColor="#FFFFC0" BorderStyle="Solid"
                    BorderWidth="1px" Width="99%">
                    <asp:LinkButton ID="lnkA" runat="server" OnClick="lnkA_Click">A</asp:LinkButton>
                    <asp:LinkButton ID="lnkB" runat="server" OnClick="lnkB_Click">B</asp:LinkButton>
                    <asp:LinkButton ID="lnkC" runat="server" OnClick="lnkC_Click">C</asp:LinkButton>
                    <asp:LinkButton ID="lnkD" runat="server" OnClick="lnkD_Click">D</asp:LinkButton>
                    <asp:LinkButton ID="lnkE" runat="server" OnClick="lnkE_Click">E</asp:LinkButton>
                    <asp:LinkButton ID="lnkF" runat="server" OnClick="lnkF_Click">F</asp:LinkButton>
                    <asp:LinkButton ID="lnkG" runat="server" OnClick="lnkG_Click">G</asp:LinkButton>
                    <asp:LinkButton ID="lnkH" runat="server" OnClick="lnkH_Click">H</asp:LinkButton>
                    <asp:LinkButton ID="lnkI" runat="server" OnClick="lnkI_Click">I</asp:LinkButton>
                    <asp:LinkButton ID="lnkJ" runat="server" OnClick="lnkJ_Click">J</asp:LinkButton>
                    <asp:LinkButton ID="lnkK" runat="server" OnClick="lnkK_Click">K</asp:LinkButton>
                    <asp:LinkButton ID="lnkL" runat="server" OnClick="lnkL_Click">L</asp:LinkButton>
                    <asp:LinkButton ID="lnkM" runat="server" OnClick="lnkM_Click">M</asp:LinkButton>
                    <asp:LinkButton ID="lnkN" runat="server" OnClick="lnkN_Click">N</asp:LinkButton>
                    <asp:LinkButton ID="lnkO" runat="server" OnClick="lnkO_Click">O</asp:LinkButton>
                    <asp:LinkButton ID="lnkP" runat="server" OnClick="lnkP_Click">P</asp:LinkButton>
                    <asp:LinkButton ID="lnkQ" runat="server" OnClick="lnkQ_Click">Q</asp:LinkButton>
                    <asp:LinkButton ID="lnkR" runat="server" OnClick="lnkR_Click">R</asp:LinkButton>
                    <asp:LinkButton ID="lnkS" runat="server" OnClick="lnkS_Click">S</asp:LinkButton>
                    <asp:LinkButton ID="lnkT" runat="server" OnClick="lnkT_Click">T</asp:LinkButton>
                    <asp:LinkButton ID="lnkU" runat="server" OnClick="lnkU_Click">U</asp:LinkButton>
                    <asp:LinkButton ID="lnkV" runat="server" OnClick="lnkV_Click">V</asp:LinkButton>
                    <asp:LinkButton ID="lnkW" runat="server" OnClick="lnkW_Click">W</asp:LinkButton>
                    <asp:LinkButton ID="lnkX" runat="server" OnClick="lnkX_Click">X</asp:LinkButton>
                    <asp:LinkButton ID="lnkY" runat="server" OnClick="lnkY_Click">Y</asp:LinkButton>
                    <asp:LinkButton ID="lnkZ" runat="server" OnClick="lnkZ_Click">Z</asp:LinkButton>
                </asp:Panel>
                <br />
                <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="False" DataSourceID="AccessDataSource1"
                    Width="99%" AllowPaging="True" AllowSorting="True" HorizontalAlign="Center"
                    OnSorting="GridView1_Sorting" OnRowCommand="GridView1_RowCommand" OnRowDataBound="GridView1_RowDataBound"
                    OnPageIndexChanging="GridView1_PageIndexChanging">
                    <Columns>
                        <asp:BoundField DataField="cd_cas" HeaderText="Cas" SortExpression="cd_cas">
                            <ItemStyle Wrap="False" />
                        </asp:BoundField>
                        <asp:BoundField DataField="ds_nome_inci" HeaderText="INCI" SortExpression="ds_nome_inci" />
                        <asp:BoundField DataField="ds_nome_ifra" HeaderText="Programa IFRA Guidelines - 49&#186; Aditamento"
                            SortExpression="ds_nome_ifra_ordena" />
                        <asp:BoundField DataField="ind_recomendacao" HeaderText="Recomenda&#231;&#227;o" SortExpression="ind_recomendacao">
                            <ItemStyle Wrap="False" />
                        </asp:BoundField>
                        <asp:TemplateField HeaderText="&#218;ltimo Aditamento">
                            <ItemTemplate><%# Eval("dt_ultimo_aditamento") is DBNull ? "" : Convert.ToDateTime(Eval("dt_ultimo_aditamento")).ToString("MM/yyyy") %></ItemTemplate>
                        </asp:TemplateField>
                        <asp:TemplateField>
                            <ItemTemplate>
                                <asp:LinkButton ID="lnkNorma" runat="server" CommandName="Norma" CommandArgument='<%# Eval("ds_arquivo") %>'
                                    Visible='<%# !string.IsNullOrEmpty(Convert.ToString(Eval("ds_arquivo"))) %>'>Norma</asp:LinkButton>
                            </ItemTemplate>
                        </asp:TemplateField>
                    </Columns>
                    <PagerSettings Mode="NumericFirstLast" />
                    <EmptyDataTemplate>
                        Nenhum Ingrediente foi encontrado.
                    </EmptyDataTemplate>
                </asp:GridView>
            </ContentTemplate>
            <Triggers>
                <%-- Um arquivo não pode ser enviado num postback parcial: a grade (Norma) posta a página inteira. --%>
                <asp:PostBackTrigger ControlID="GridView1" />
            </Triggers>
        </asp:UpdatePanel>
        <asp:HyperLink ID="hplEGestao" runat="server" NavigateUrl="~/Associada/Default.aspx"
            Target="_self" ToolTip="Acesse e veja como a E-Gest&#227;o pode ajudar sua empresa." CssClass="paginaAssociada">eGest&#227;o &quot;Automatize seu controle de qualidade e documenta&#231;&#227;o&quot;</asp:HyperLink>
        <asp:AccessDataSource ID="AccessDataSource1" runat="server"></asp:AccessDataSource>
    </div>
    </form>
</body>
</html>
