<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.UserRolesFormService, QuanoBex" %>
