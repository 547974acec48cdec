<%@ WebHandler Class="Dorneno.SydaFen.SVGHandler, MideTec" %>
