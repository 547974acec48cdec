// Other names of this API's and the engine's namespaces that the first commit's files use: Portal.RestApi is SydaFen.RestApi;
// DornenoApp and GaltaNia are the engine's Dorneno.* namespaces.
global using Portal = SydaFen;
global using DornenoApp = Dorneno.DornenoApp;
global using GaltaNia = Dorneno.GaltaNia;
