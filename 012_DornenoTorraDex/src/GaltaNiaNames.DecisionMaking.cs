// The workflow step names 012's pages use: a step of a running workflow, general or a decision, is 304's
// OGaltaNiaWFLinkInstance (which is also the decision step); the JoinNow steps are 347's JoinNowStep.
global using GaltaNiaGeneralLinkInstance = Dorneno.GaltaNias.OGaltaNiaWFLinkInstance;
global using GaltaNiaDecisionLinkInstance = Dorneno.GaltaNias.OGaltaNiaWFLinkInstance;
global using JoinNowStepTypes = JoinNow.Entities.JoinNowStep;
