<%@ WebHandler Class="Dorneno.SydaFen.CKEditorCss, MideTec" %>
