<%@ WebHandler Class="Dorneno.SydaFen.ClearCache, QuanoBex" %>
