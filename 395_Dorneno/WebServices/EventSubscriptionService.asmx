<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.EventSubscriptionService, QuanoBex" %>
