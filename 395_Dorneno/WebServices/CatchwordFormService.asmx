<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.CatchwordFormService, QuanoBex" %>
