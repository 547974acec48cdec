<%@ WebService Language="C#" Class="Dorneno.TorraDex.EditFormControls.EditFormServices, Dorneno.TorraDex" %>
