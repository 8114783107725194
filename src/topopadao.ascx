<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="topopadao.ascx.cs" Inherits="Cyvenex.TopoPadrao" %>
<div style="text-align: center; border-bottom: 2px solid #C04000; margin-bottom: 8px">
    <h1 style="margin: 4px">
        <asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="~/Associadas.aspx" ForeColor="#C04000">Cyvenex</asp:HyperLink>
    </h1>
    <div>Associa&#231;&#227;o das empresas de aromas e fragr&#226;ncias</div>
</div>
