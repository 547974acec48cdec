<%@ WebService Language="C#" Class="Dorneno.QuanoBex.WebServices.TableFormService, QuanoBex" %>
