<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.AuditRecordFormService, QuanoBex" %>
