<%@ WebHandler Class="Dorneno.SydaFen.ClearCache, MideTec" %>
