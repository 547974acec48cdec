<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.UpgradeDatabaseService, QuanoBex" %>
