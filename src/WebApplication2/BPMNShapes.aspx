<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="BPMNShapes.aspx.cs" Inherits="WebApplication2.BPMNShapes" %>
<%@ Register Assembly="Syncfusion.EJ.Web" Namespace="Syncfusion.JavaScript.DataVisualization" TagPrefix="ej" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>BPMN Shapes</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
        <ej:Diagram ID="dgrMap" runat="server"></ej:Diagram>
    </form>
</body>
</html>
