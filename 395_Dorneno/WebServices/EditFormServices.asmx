<%@ WebService Language="C#" Class="Dorneno.TorraDex.EditFormControls.EditFormServices, QuanoBex" %>
