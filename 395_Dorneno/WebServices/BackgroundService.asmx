<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.BackgroundService, QuanoBex" %>
