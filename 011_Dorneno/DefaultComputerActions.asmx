<%@ WebService Language="C#" Class="Dorneno.SydaFen.DefaultComputerActions, MideTec" %>
