namespace Dorneno.Kcs.Core.Global
{
    /// <summary>
    /// Enumaration of all uihandler command type options
    /// </summary>
    public enum UIHandlerTypeOption
    {
        /// <summary>
        /// Numbered by position from 0; All is the default, so keep order.
        /// </summary>
        All,

        Employee,

        Department,

        Mailbox,

        EmployeeDepartment,

        EmployeeMailbox,

        DepartmentMailbox,
    }
}
