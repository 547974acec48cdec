<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.DestructionListFormService, QuanoBex" %>
