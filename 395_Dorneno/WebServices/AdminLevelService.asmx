<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.AdminLevelService, QuanoBex" %>
