/*
 * Creates a new BAGObject on each call, ignoring any arguments passed.
 */
using Dorneno.EvdaBex;
using Dorneno.DornenoApp;

public class BAGObjectFactory : IDornenoObjectFactory
{
    #region IDornenoObjectFactory Members

    public object CreateObject(params object[] oInitArgs)
    {
        return new BAGObject();
    }

    #endregion
}
