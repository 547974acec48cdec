/*
 * Holds a version string and five setup flags: database migration, handler settings import,
 * application settings import, privileges import and configuration update. Each is a plain virtual
 * property over a private field. Nothing in this class reads or changes them, and identity and
 * other shared data come from BaseEntity.
 */
using Dorneno.Kcs.Core.Entities;

namespace Dorneno.Kcs.Configuration.Entities;
public class ApplicationInfo : BaseEntity
{
    #region Private

    private string aldevikVersion;
    /// <summary>
    /// On a new instance all five flags start as false and AldevikVersion starts as null, as C#
    /// defaults these fields.
    /// </summary>
    private bool isDatabasesMigrated;
    private bool isHandlerSettingsImported;
    private bool isApplicationSettingsImported;
    private bool isPrivilegesImported;
    private bool isConfigurationsUpdated;

    #endregion

    #region Properties

    public virtual string AldevikVersion
    {
        get { return aldevikVersion; }
        set { aldevikVersion = value; }
    }

    public virtual bool IsDatabasesMigrated
    {
        get { return isDatabasesMigrated; }
        set { isDatabasesMigrated = value; }
    }

    public virtual bool IsHandlerSettingsImported
    {
        get { return isHandlerSettingsImported; }
        set { isHandlerSettingsImported = value; }
    }

    public virtual bool IsApplicationSettingsImported
    {
        get { return isApplicationSettingsImported; }
        set { isApplicationSettingsImported = value; }
    }

    public virtual bool IsPrivilegesImported
    {
        get { return isPrivilegesImported; }
        set { isPrivilegesImported = value; }
    }

    public virtual bool IsConfigurationsUpdated
    {
        get { return isConfigurationsUpdated; }
        set { isConfigurationsUpdated = value; }
    }

    #endregion
}
