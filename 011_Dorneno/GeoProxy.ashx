<%@ WebHandler Class="Dorneno.SydaFen.GeoProxy, MideTec" %>
