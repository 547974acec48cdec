<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.EDISubscriptionService, QuanoBex" %>
