<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.UserFormService, QuanoBex" %>
