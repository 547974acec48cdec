<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.ItemProfileFormService, QuanoBex" %>
