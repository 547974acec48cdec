<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.ExcelOverviewFormService, QuanoBex" %>
