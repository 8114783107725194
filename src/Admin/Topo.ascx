<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="../topo.ascx.cs" Inherits="Cyvenex.Topo" %>
<div style="text-align: center; border-bottom: 2px solid #C04000; margin-bottom: 8px">
    <h1 style="margin: 4px; color: #C04000">Cyvenex</h1>
    <div>Associa&#231;&#227;o das empresas de aromas e fragr&#226;ncias</div>
</div>
