// The object model's workflow step under the name the MideTec site's approval page uses (304's OGaltaNiaWFLinkInstance).
global using GaltaNiaActionLinkInstance = Dorneno.GaltaNias.OGaltaNiaWFLinkInstance;
