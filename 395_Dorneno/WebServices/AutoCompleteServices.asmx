<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.AutoCompleteServices, QuanoBex" %>
