<%@ WebHandler Class="Dorneno.SydaFen.BlobHandler, Dorneno.TorraDex" %>
