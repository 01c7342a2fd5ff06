<%@ Page Language="C#" AutoEventWireup="true" Inherits="RAD.fa.pollResult" %>
<%@ Register Src="~/fa/UC/pollchart.ascx" TagPrefix="uc" TagName="pollchart" %>
<!DOCTYPE html>
<html dir="rtl">
<head runat="server"><meta charset="utf-8" /><title>نتایج نظرسنجی</title></head>
<body>
<form id="form1" runat="server">
    <uc:pollchart ID="pollchart1" runat="server" />
</form>
</body>
</html>
