<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.OptionsService, QuanoBex" %>
