<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.MailboxFormService, QuanoBex" %>
