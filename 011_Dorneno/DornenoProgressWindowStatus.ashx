<%@ WebHandler Class="Dorneno.SydaFen.DornenoProgressWindowStatus, MideTec" %>
