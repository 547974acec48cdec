/*
 * Whether a setting depends on the environment, built on four base values: False 0, True 1,
 * TrueAndSet 2 and NotApplicable 3. Every other name either aliases one of these or is 4 or 5.
 */
namespace Dorneno.Kcs.Core.Global
{
	public enum EnvironmentDependancyStatus
	{
			False,
			True,
			TrueAndSet,
        NotApplicable,
        No = False,
        NotRequired = False,
        Recommended = True,
        NotDependant = False,
        NotEnvironmentDependant = False,
        Yes = True,
        NO = False,
        false_Value = False,
        NONE = False,
        None = False,
        FullyDependant = True,
        Global = False,
        Environment = True,
        IsNotEnvironmentDepended = False,
        /// <summary>
        /// ApplyOverride is 4 and ExceptThroughDispatcher 5; since False is 0, the default value
        /// and Unknown both read as False.
        /// </summary>
        ApplyOverride = NotApplicable + 1,
        ExceptThroughDispatcher = NotApplicable + 2,
        Unknown = False,
        Default = False,
        Specific = True,
        Independent = False,
        Dependent = True,
        Independant = Independent,
        Maybe = NotApplicable,
        ENVIRONMENT_DEPENDANT = True,
        NOT_ENVIRONMENT_DEPENDANT = False,
        Password = True,
        DirectAccess = False
    }
}
