<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.DornenoCommonService, QuanoBex" %>
