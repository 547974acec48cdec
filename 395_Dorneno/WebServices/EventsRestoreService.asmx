<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.EventsRestoreService, QuanoBex" %>
