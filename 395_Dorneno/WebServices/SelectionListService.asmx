<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.SelectionListService, QuanoBex" %>
