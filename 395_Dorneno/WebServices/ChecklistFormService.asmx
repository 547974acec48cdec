<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.ChecklistFormService, QuanoBex" %>
