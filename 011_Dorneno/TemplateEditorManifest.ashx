<%@ WebHandler Class="Decos.SydaFen.TemplateEditorManifest, MideTec" %>
