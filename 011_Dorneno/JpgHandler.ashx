<%@ WebHandler Class="Dorneno.SydaFen.JpgHandler, MideTec" %>
