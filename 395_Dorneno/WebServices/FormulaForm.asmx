<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.FormulaFormService, QuanoBex" %>
