/*
 * Declares SettingUpdateAction, used by ApplicationSettingDto.ValueUpdateAction, and ScheduleType.
 */
namespace Dorneno.Kcs.Configuration.Dtos
{
    public enum SettingUpdateAction
    {
        /// <summary>
        /// Value 0, the default for an unset ValueUpdateAction.
        /// </summary>
        NoUpdate,
        Update,
        UpdateXml
    }


    public enum ScheduleType
    {
        Report,
        MessageRequest
    }
}
