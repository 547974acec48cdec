/*
 * Answers FetchAvailableDateOrTimeRequest messages with bookable dates, times or both for a chosen
 * branch and service. Handle builds web service URLs from the configured base and the two public
 * ids, then fetches lists through Helper. For times it also fetches a slot length and turns the
 * returned times into a full-day grid with CreateAvailabilityListAsPerTimeSlot. Each case sends
 * one FetchAvailableDateOrTimeResponse to the request's ReturnAddress through
 * SendFetchAvailableDateOrTimeResponse. An exception is logged and answered with a business
 * exception message to the same address instead.
 */
using Rebus.Handlers;
using System;
using System.Threading.Tasks;
using Dorneno.Kcs.Tasks.Messages;
using Rebus.Bus;
using Dorneno.Kcs.Employees.Dtos;
using System.Collections.Generic;
using Dorneno.Kcs.SupportClasses.VelviVia;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Tasks.Dtos;

namespace Dorneno.Kcs.Tasks.Qmatic
{
    public class FetchAppointmentRelatedDateOrTimesHandler : IHandleMessages<FetchAvailableDateOrTimeRequest>
    {
        private log4net.ILog _logger;
        private readonly IBus _bus;

        /// <summary>
        /// Default grid step in minutes, used when the service reports no positive slot length.
        /// CreateAvailabilityListAsPerTimeSlot overwrites it with the reported length, and the new
        /// value stays in this instance.
        /// </summary>
        int TimeInterval = 15;
        /// <summary>
        /// Default slot count: 96 × 15 minutes = 24 hours. It is replaced together with
        /// TimeInterval so that the grid still spans one day.
        /// </summary>
        int TotalTimeSlot = 96;

        public FetchAppointmentRelatedDateOrTimesHandler(IBus bus)
        {
            _bus = bus;
            _logger = log4net.LogManager.GetLogger(typeof(FetchAppointmentRelatedDateOrTimesHandler));
        }
        public async Task Handle(FetchAvailableDateOrTimeRequest message)
        {
            string urlString = HandlerSettings.QmaticWebserviceUrl;        
            var request = message;
            FetchAvailableDateOrTimeResponse _response = new FetchAvailableDateOrTimeResponse();
            try
            {   
                // Both public ids are required. When either is empty, the handler is disabled or
                // the message is null, no response of any kind is sent, not even an error reply.
                if (request != null && HandlerSettings.IsHandlerEnabled && !string.IsNullOrEmpty(request.SelectedLocationPublicId) && !string.IsNullOrEmpty(request.SelectedServicePublicId))
                {
                    _logger.Debug("Selected LocationWise Public Id " + request.SelectedLocationPublicId);
                    _logger.Debug("Selected Service wise Public Id " + request.SelectedServicePublicId);
                    // A QmaticAvailabilityType matching none of the three cases below also sends
                    // nothing.
                    switch (request.QmaticAvailabilityType)
                    {
                        case QmaticAvailabilityType.Date:
                            string availableDatesUrl = string.Format(urlString + "calendar-backend/public/api/v1/branches/{0}/services/{1}/dates", request.SelectedLocationPublicId, request.SelectedServicePublicId);
                            _logger.Debug("Url Formed is " + availableDatesUrl);

                            _logger.Debug("Started Fetching Date List ....");
                            // A null list is allowed here. The count is logged only when a list
                            // came back, and the response is sent either way.
                            _response.AvailableDateList = Helper.GetAvailableDateList(availableDatesUrl);
                            _logger.Debug("Done with Fetching Date List ....");
                            if (_response.AvailableDateList != null)
                            {
                                _logger.Debug("Available Dates Found are " + _response.AvailableDateList.Count.ToString());
                            }
                            _response.QmaticAvailabilityType = QmaticAvailabilityType.Date;
                            // This call is awaited, so a failed send is caught by the
                            // catch block below.
                            await SendFetchAvailableDateOrTimeResponse(request, _response);
                            break;
                        case QmaticAvailabilityType.Time:
                            DateTime selectedDateTime = DateTime.Now;
                            // A missing or unparsable SelectedDate falls back to the current date
                            // and time, so the times are fetched for today.
                            if (!DateTime.TryParse(request.SelectedDate, out selectedDateTime))
                            {
                                selectedDateTime = DateTime.Now;
                            }
                            // The date goes into the path as yyyy-MM-dd, the same form used for
                            // the slots URL below.
                            string availableTimesUrl = string.Format(urlString + "calendar-backend/public/api/v1/branches/{0}/services/{1}/dates/{2}/times", request.SelectedLocationPublicId, request.SelectedServicePublicId, selectedDateTime.ToString("yyyy-MM-dd"));
                            _logger.Debug("Url Formed is " + availableTimesUrl);

                            _logger.Debug("Started Fetching Time List against ...." + selectedDateTime.ToString());
                            int AppointmentTimeSlotDurationLength = 0;

                            var AppointmentTimeSlotDurationLengthUrlString = string.Format(urlString + "calendar-backend/public/api/v1/branches/{0}/services/{1}/dates/{2}/slots", request.SelectedLocationPublicId, request.SelectedServicePublicId, selectedDateTime.ToString("yyyy-MM-dd"));
                            _logger.Debug("Appointment Url Formed is " + AppointmentTimeSlotDurationLengthUrlString);
         
                            // The slot length comes back through the out parameter. It is copied
                            // to AppointmentLength and also sets the grid step and the midnight
                            // start used below.
                            _response.AvailableTimesList = Helper.GetAvailableTimesList(availableTimesUrl, AppointmentTimeSlotDurationLengthUrlString, out AppointmentTimeSlotDurationLength);
                            _response.AppointmentLength = AppointmentTimeSlotDurationLength;
                            _logger.Debug("Done with Fetching Time List ....");
         
                            if (_response.AvailableTimesList !=null)
                            {
                                _logger.Debug("Available Dates Found are " + _response.AvailableTimesList.Count.ToString());
                            }
                            AvailabilityCollectionDto _availableCollectionDto = new AvailabilityCollectionDto();
                            // The grid is built from the same date used in both URLs, so the slot
                            // starts fall on the requested day.
                            _availableCollectionDto.Availability = CreateAvailabilityListAsPerTimeSlot(selectedDateTime, AppointmentTimeSlotDurationLength,_response.AvailableTimesList);
                            _availableCollectionDto.AvailabilityType = AvailabilityType.Time;
                            
                            // A fresh one-item list is set, so the response carries a single Time
                            // collection.
                            _response.AvailabilityCollectionList = new List<AvailabilityCollectionDto>();
                            _response.AvailabilityCollectionList.Add(_availableCollectionDto);
                            _response.QmaticAvailabilityType = QmaticAvailabilityType.Time;
                            
                            await SendFetchAvailableDateOrTimeResponse(request, _response);
                            break;
                        case QmaticAvailabilityType.Both:
                            string availableDateUrlString = string.Format(urlString+ "calendar-backend/public/api/v1/branches/{0}/services/{1}/dates", request.SelectedLocationPublicId, request.SelectedServicePublicId);
                            _logger.Debug("Url Formed for Fetching Date is " + availableDateUrlString);

                            _logger.Debug("Started Fetching Date List ....");
                            _response.AvailableDateList = Helper.GetAvailableDateList(availableDateUrlString);
         
                            _logger.Debug("Done with Fetching Date List ....");
                            if (_response.AvailableDateList != null)
                            {
                                _logger.Debug("Available Dates Found are " + _response.AvailableDateList.Count.ToString());
                            }
                        // Times are fetched only for the first returned date. When no dates come
                        // back, the times and collection lists are not filled, and only the date
                        // list is sent.
                        if (_response.AvailableDateList != null && _response.AvailableDateList.Count > 0)
                            {
                                DateTime selectedDateTimes = DateTime.Now;
                                DateTime.TryParse(_response.AvailableDateList[0], out selectedDateTimes);

                                string availableTimesUrlString = string.Format(urlString + "calendar-backend/public/api/v1/branches/{0}/services/{1}/dates/{2}/times", request.SelectedLocationPublicId, request.SelectedServicePublicId, selectedDateTimes.ToString("yyyy-MM-dd"));
                                _logger.Debug("Url Formed for Fetching Time is " + availableTimesUrlString);

                                _logger.Debug("Started Fetching Time List against .... " + _response.AvailableDateList[0]);
                                int AppointmentDurationLength = 0;

                                var AppointmentDurationLengthUrlString = string.Format(urlString + "calendar-backend/public/api/v1/branches/{0}/services/{1}/dates/{2}/slots", request.SelectedLocationPublicId, request.SelectedServicePublicId, selectedDateTimes.ToString("yyyy-MM-dd"));
                                _logger.Debug("Appointment Url Formed is " + AppointmentDurationLengthUrlString);

                                _response.AvailableTimesList = Helper.GetAvailableTimesList(availableTimesUrlString, AppointmentDurationLengthUrlString, out AppointmentDurationLength);
                                _response.AppointmentLength = AppointmentDurationLength;
                                _logger.Debug("Done with Fetching Time List ....");

                                if (_response.AvailableTimesList != null)
                                {
                                    _logger.Debug("Available Dates Found are " + _response.AvailableTimesList.Count.ToString());
                                }
                                AvailabilityCollectionDto _availableDateCollectionDto = new AvailabilityCollectionDto();
                                _availableDateCollectionDto.Availability = CreateAvailabilityListAsPerTimeSlot(selectedDateTimes, AppointmentDurationLength, _response.AvailableTimesList);
                                _availableDateCollectionDto.AvailabilityType = AvailabilityType.Time;

                                _response.AvailabilityCollectionList = new List<AvailabilityCollectionDto>();
                                _response.AvailabilityCollectionList.Add(_availableDateCollectionDto);

                            }
                            // Both is set whether or not times were added, so a receiver has to
                            // check the collection list itself.
                            _response.QmaticAvailabilityType = QmaticAvailabilityType.Both;

                            await SendFetchAvailableDateOrTimeResponse(request, _response);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex);
                // Without a bus no error reply goes out. Otherwise ExceptionTransmitter builds a
                // TaskBusinessExceptionMessage from the request and the exception, and it is sent
                // to the request's ReturnAddress.
                if (_bus != null)
                {
                    BusinessExceptionMessage _businessException = Dorneno.Kcs.Core.Exceptions.ExceptionTransmitter.GetMessageUsingException<TaskBusinessExceptionMessage>(request, ex);
                    await AldevikBus.Send(_bus, request.ReturnAddress, _businessException);
                }
            }
        }

        /// <summary>
        /// Builds one AvailabilityDto per slot, each Free at first, and marks as Busy each slot
        /// whose start matches a time in timeSlotList. A null or empty list returns an empty list
        /// with no slots at all. A positive duration becomes the step and resets the date to
        /// midnight. With zero or less, the previous step and count are kept, and selectedDate
        /// keeps its time of day, so the grid starts at that time.
        /// </summary>
        private List<AvailabilityDto> CreateAvailabilityListAsPerTimeSlot(DateTime selectedDate, int timeSlotDuration, List<string> timeSlotList)
        {
            List<AvailabilityDto> availabilityList = new List<AvailabilityDto>();
            if (timeSlotList != null && timeSlotList.Count > 0)
            {
                if (timeSlotDuration > 0)
                {
                    // This uses integer division. 30 minutes gives 48 slots ending at 24:00, while
                    // 25 minutes gives 1440 / 25 = 57 slots, the last ending at 23:45, so the
                    // final 15 minutes are not covered. These values persist in the fields for
                    // later calls on this instance.
                    TotalTimeSlot = (24 * 60) / timeSlotDuration;
                    TimeInterval = timeSlotDuration;
                    selectedDate = new DateTime(selectedDate.Year, selectedDate.Month, selectedDate.Day);
                }
                //create an empty of all slots of durations with 00:00:00 time as default
                for (int i = 0; i < TotalTimeSlot; i++)
                {
                    // Slot i starts i × TimeInterval minutes after selectedDate. For example, with
                    // 30 minutes slot 3 starts at 01:30.
                    AvailabilityDto availabilityDto = new AvailabilityDto
                    {
                        StartDate = selectedDate.Add(TimeSpan.FromMinutes(i * TimeInterval))
                    };
                    
                    availabilityDto.FreeBusyStatus = FreeBusyStatus.Free;
                    
                    if (availabilityDto.StartDate != null)
                    {
                        availabilityDto.EndDate = availabilityDto.StartDate.Value.AddMinutes(TimeInterval);
                    }

                    if (availabilityDto.StartDate != null && availabilityDto.EndDate != null
                        && timeSlotList != null)
                    {
                        //set the status of time slot busy based of available time the id got from sevice with same day
                        foreach (string str in timeSlotList)
                        {
                            if (!string.IsNullOrEmpty(str))
                            {
                                // Convert.ToDateTime throws on text it cannot parse. That
                                // exception reaches Handle's catch block, which sends the error
                                // reply instead of any grid.
                                DateTime infoTime = Convert.ToDateTime(str);
                                // Only hour and minute are compared, so a returned time carrying
                                // another day still matches by time of day.
                                if (infoTime.Hour == availabilityDto.StartDate.Value.Hour)
                                {
                                    if (infoTime.Minute == availabilityDto.StartDate.Value.Minute)
                                    {
                                        availabilityDto.FreeBusyStatus = FreeBusyStatus.Busy;
                                        break;
                                    }
                                }
                            }
                        }

                    }
                    availabilityList.Add(availabilityDto);
                }

            }

            return availabilityList;
        }

       
        /// <summary>
        /// Fills the reply's routing fields and sends it. MessageId is read from the incoming
        /// message's rbs2-corr-id header through MessageContext.Current, so this must run inside a
        /// Rebus message handler. The handler's full type name and the request's SessionId are
        /// copied across.
        /// </summary>
        public async Task SendFetchAvailableDateOrTimeResponse(FetchAvailableDateOrTimeRequest request, FetchAvailableDateOrTimeResponse response)
        {
            response.Handler = this.GetType().FullName;
            response.MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"];
            response.SessionId = request.SessionId;
            await AldevikBus.Send(this._bus, request.ReturnAddress, response);
        }        
    }
}
