/*
 * Runs a daily mail count as a self-rescheduling Rebus message. Unless a CheckEmailCountRequest
 * came from startup, handling it runs the check through the EWS or IMAP helper. The handler then
 * defers a new request to itself for the next configured time, so the chain continues as long as
 * each run finds a time.
 */
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Email.Messages;
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using System;
using System.Globalization;
using System.Threading.Tasks;

  namespace Dorneno.Kcs.Email.Schedule
  {
    [Schema(ClassType.Handler)]
    public class CheckEmailCountHandler : IHandleMessages<CheckEmailCountRequest>
    {
    private ILog _logger;
    private readonly IBus _bus;

    public IBus Bus => _bus;

    public CheckEmailCountHandler(IBus bus)
    {
      this._bus = bus;
      this._logger = LogManager.GetLogger(typeof (CheckEmailCountHandler));
    }

    public async Task Handle(CheckEmailCountRequest message)
    {
      try
      {
        if (!message.CalledFromStartup)
        {
          if (EwsHandlerSettings.IsHandlerEnabled)
          {
            new EWSEmailTaskHelper(this._bus, this._logger).CheckEmailCount();
          }
          else
          {
            new IMAPEmailTaskHelper(this._bus, this._logger).CheckEmailCount();
          }
        }
      }
      catch(Exception ex) { this._logger.Error(ex);}

      // A failed check is logged above so scheduling still happens. A null time, from an empty or
      // unparsable setting, ends the chain.
      TimeSpan? deferTimeSpan = GetScheduleEmailCountTime(message.CalledFromStartup);
      if (deferTimeSpan.HasValue)
      {
        this._logger.ErrorFormat("Next defer time is:{0}", deferTimeSpan.Value);
        await this.Bus.DeferLocal(deferTimeSpan.Value, (object)new CheckEmailCountRequest(), (System.Collections.Generic.Dictionary<string, string>)null);
      }
    }

    public static TimeSpan? GetScheduleEmailCountTime(bool calledFromStartup)
    {
      TimeSpan? result = null;
      try
      {
        var scheduleEmailCountTime = HandlerSettings.ScheduleEmailCountTime;
        if (!string.IsNullOrEmpty(scheduleEmailCountTime))
        {
          // ParseExact puts the parsed time on today's date.
          var runTime = DateTime.ParseExact(scheduleEmailCountTime, "HH:mm:ss", CultureInfo.InvariantCulture);

          if (calledFromStartup)
          {
            result = runTime - DateTime.Now;
            // A time already passed gives negative components and moves to tomorrow. At 14:00, a
            // 09:30:00 setting gives -4:30, which becomes 19:30.
            if (result.Value.Hours < 0 || result.Value.Minutes < 0 || result.Value.Seconds < 0)
              result = runTime.AddHours(24) - DateTime.Now;
          }
          else
          {
            // Measured from now to the next occurrence of the configured time.
            result = (runTime > DateTime.Now ? runTime : runTime.AddDays(1)) - DateTime.Now;
          }
        }
      }
      catch
      {
      }
      return result;
    }
    }
  }
