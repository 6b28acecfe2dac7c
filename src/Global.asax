<%@ Application Codebehind="Global.asax.cs" Inherits="PurchaseOrderApp112916.MvcApplication" Language="C#" %>
