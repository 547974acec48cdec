// The pages' Trace.WriteLine(value[, category]) and Trace.Write(exception) go through the TorraDex site's extensions (012).
global using static Dorneno.TorraDex.TraceContextExtensions;
