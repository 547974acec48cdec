<%@ WebHandler Language="C#" Class="Dorneno.Kcs.Web.ManagementConsole.FileUploader" %>
