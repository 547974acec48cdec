// The object model's general item under the name 012's pages use (as 011's do): 304 holds it as OGaltaNia. The other
// GaltaNia* names of the site are in 319's GaltaNiaNames.cs.
global using GaltaNiaGeneral = Dorneno.GaltaNias.OGaltaNia;
