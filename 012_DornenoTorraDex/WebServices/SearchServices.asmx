<%@ WebService Language="C#" Class="Dorneno.TorraDex.DornenoFullTextControls.SearchServices, Dorneno.TorraDex" %>
