<%@ WebHandler Class="Decos.SydaFen.PNGHandler, MideTec" %>
