<%@ WebService Language="C#" Class="Dorneno.TorraDex.EditFormControls.AutoCompleteServices, Dorneno.TorraDex" %>
