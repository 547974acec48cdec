<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="DirectConfig.aspx.cs" Inherits="Dorneno.SydaFen.DirectConfig" EnableTheming="false" Theme="" SmartNavigation="true" %>
