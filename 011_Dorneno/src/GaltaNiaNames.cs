// The object model's item classes under the names the site uses: 304 holds them as OGaltaNia* (the general item is OGaltaNia).
global using GaltaNiaApprovalRoute = Dorneno.GaltaNias.OGaltaNiaApprovalRoute;
global using GaltaNiaBlob = Dorneno.GaltaNias.OGaltaNiaBlob;
global using GaltaNiaFavorite = Dorneno.GaltaNias.OGaltaNiaFavorite;
global using GaltaNiaGeneral = Dorneno.GaltaNias.OGaltaNia;
global using GaltaNiaScan = Dorneno.GaltaNias.OGaltaNiaScan;
global using GaltaNiaSelection = Dorneno.GaltaNias.OGaltaNiaSelection;
global using IDecisionMakingWFLinkInstance = Dorneno.GaltaNias.IDecisionMakingWFLinkInstance;
