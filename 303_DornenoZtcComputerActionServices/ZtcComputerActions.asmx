<%@ WebService Language="C#" Class="Dorneno.Ztc.ComputerActionServices.ZtcComputerActions, Dorneno.Ztc.ComputerActionServices" %>
