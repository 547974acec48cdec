/*
 * Handles a request to update an employee. It loads the employee by Id through NHibernate, copies
 * four editable fields from the request's DTO, saves it and sends an UpdateEmployeeResponse
 * carrying SUCCESS or FAILURE to the employee hub queue. Handle wraps the whole update, so any
 * exception, including one raised while sending the response, is logged and sent to the same queue
 * as an employee business exception. The persistence manager and logger can be injected through
 * the second constructor; otherwise defaults are created.
 */
using Dorneno.Kcs.Core.Exceptions;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Employees.Dtos;
using Dorneno.Kcs.Employees.Entities;
using Dorneno.Kcs.Employees.Messages;
using log4net;
using NHibernate;
using Rebus.Bus;
using Rebus.Handlers;
using Rebus.Pipeline;
using System.Collections.Generic;
using Dorneno.Kcs.SupportClasses.AllHandlers;
using System;
namespace Dorneno.Kcs.Employees.Coordinator
{
    public class UpdateEmployeeHandler : IHandleMessages<UpdateEmployeeRequest>, IDisposable
    {
        private ILog _logger;
        private IBus _bus;
        private IMessageContext _messageContext;
        private IPersistenceManager _persistenceManager;
        public IBus Bus { get { return _bus; } }
        private IPersistenceManager PersistenceManager
        {
            get
            {
                // Without an injected manager this getter builds a new PersistenceManager on every
                // access instead of storing one.
                return _persistenceManager == null ? new Dorneno.Kcs.Core.Repository.PersistenceManager() : _persistenceManager;
            }
        }
        private ILog Logger { get { return _logger == null ? _logger = LogManager.GetLogger(typeof(UpdateEmployeeHandler)) : _logger; } }
        public UpdateEmployeeHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(UpdateEmployeeHandler));
        }
        public UpdateEmployeeHandler(IBus bus, IPersistenceManager persistenceManager, ILog logger)
        {
            _bus = bus;
            _persistenceManager = persistenceManager;
            _logger = logger;
        }
        public async System.Threading.Tasks.Task Handle(UpdateEmployeeRequest requestMessage)
        {
            try
            {
                UpdateEmployeeDetails(requestMessage);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                if (Bus != null)
                {
                    var businessException = ExceptionTransmitter.GetMessageUsingException<EmployeeBusinessExceptionMessage>(requestMessage, ex);
                    // Failures go to the EMPLOYEE hub queue rather than being replied, the same
                    // destination as the normal response.
                    await AldevikBus.Send(Bus, HubQueueName.EMPLOYEE, businessException);
                }
            }
        }
        private void UpdateEmployeeDetails(UpdateEmployeeRequest requestMessage)
        {
            bool updated = false;
            // The cache persistence scope is disposed when the block ends, whether or not an
            // employee was found.
            using (var persistence = PersistenceManager.CachePersistenceManager())
            {
                if (requestMessage.EmployeeDto != null && !string.IsNullOrEmpty(requestMessage.EmployeeDto.Id))
                {
                    var employee = GetEmployeeById(requestMessage.EmployeeDto.Id, persistence);
                    if (employee != null)
                    {
                        // Only these four fields change. Every other employee property keeps its
                        // stored value, and null values in the DTO overwrite existing ones.
                        employee.ExtraInfo = requestMessage.EmployeeDto.ExtraInfo;
                        employee.Note = requestMessage.EmployeeDto.Note;
                        employee.WorkingHours = requestMessage.EmployeeDto.WorkingHours;
                        employee.SkillsJson = requestMessage.EmployeeDto.SkillsJson;
                        // An exception from Save skips the response below, so the queue receives a
                        // business exception instead of FAILURE.
                        persistence.Save(employee);
                        updated = true;
                    }
                }
            }
            // SUCCESS is sent only when an employee was saved, FAILURE when the DTO is null, has no
            // Id or matches no employee. It also runs after the persistence scope closes, so it
            // reports the result only once that scope has been disposed.
            SendUpdateEmployeeResponse(requestMessage.EmployeeDto, updated ? ActionResult.SUCCESS : ActionResult.FAILURE, requestMessage).Wait();
        }
        private Employee GetEmployeeById(string employeeId, IPersistenceManager persistenceManager)
        {
            Employee employee = null;
            // The id is bound as a named parameter, not concatenated into the HQL; if several rows
            // match, only the first is used, and no match gives null.
            var existingEmployee = persistenceManager.Session.CreateQuery("select e from Dorneno.Kcs.Employees.Entities.Employee e where e.Id=:EmployeeId");
            existingEmployee.SetTimeout(-1);
            existingEmployee.SetParameter("EmployeeId", employeeId);
            IList<Employee> employees = existingEmployee.List<Employee>();
            if (employees != null && employees.Count > 0)
            {
                employee = employees[0];
            }
            return employee;
        }
        private async System.Threading.Tasks.Task SendUpdateEmployeeResponse(EmployeeDto employeeDto, ActionResult result, Message message)
        {
            // InstantiateFrom runs on the response after the initializer has already set these
            // values.
            UpdateEmployeeResponse responseMessage = new UpdateEmployeeResponse
            {
                Handler = this.GetType().FullName,
                MessageId = MessageContext.Current.Headers["rbs2-corr-id"].ToString(),
                EmployeeDto = employeeDto,
                Result = result,
                SessionId = message.SessionId,
                UniqueId = message.UniqueId
            }.InstantiateFrom(message);
            // Exceptions from this send reach the caller's Wait, which rethrows them wrapped in an
            // AggregateException that Handle's catch still handles.
            await AldevikBus.Send(Bus, HubQueueName.EMPLOYEE, responseMessage);
        }
        public void Dispose()
        {
            PersistenceManager?.Dispose();
            GC.SuppressFinalize(this);
        }
    }
}
