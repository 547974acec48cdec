<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.CleanDirService, QuanoBex" %>
