/*
 * Handles a password change for a user. It checks that the current password, user id and new
 * password are present and that the new password meets the password policy. It then finds the user
 * in the native database by id and encrypted current password, and stores the encrypted new
 * password. Each path, including exceptions, ends by sending an UpdateProfileResponse with the
 * outcome to the user hub queue, carrying the correlation id of the message being handled.
 */
using log4net;
using Rebus.Bus;
using Rebus.Handlers;
using Dorneno.Kcs.Core.Global;
using Dorneno.Kcs.Core.Interfaces.Repository;
using Dorneno.Kcs.Core.Messages;
using Dorneno.Kcs.Core.Repository;
using Dorneno.Kcs.Users.Entities;
using Dorneno.Kcs.Users.Messages;
using NHibernate;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Dorneno.Kcs.Users.Coordinator
{
    [SchemaAttribute(ClassType.COMMAND)]
    public sealed class ProfileHandler : IHandleMessages<UpdateProfileRequest>
    {
        private readonly ILog _logger;

        /// <summary>
        /// Assigned in the constructor and used by SendProfileResponse to send the reply.
        /// </summary>
        public IBus _bus { get; set; }

        public ProfileHandler(IBus bus)
        {
            _bus = bus;
            _logger = LogManager.GetLogger(typeof(ProfileHandler));
        }

        public async Task Handle(UpdateProfileRequest requestMessage)
        {
            // Run while the message is handled: the answer reads the request's message context.
            await Task.Run(() => Profile(requestMessage));
        }

        private void Profile(object message)
        {
            // Handle always passes an UpdateProfileRequest, so this cast gets the typed request
            // back.
            var requestMessage = message as UpdateProfileRequest;
            try
            {
                // Values are trimmed before the emptiness check, so a whitespace-only value counts
                // as missing; a null value throws on Trim and ends in the EXCEPTION response from
                // the catch below.
                if (string.IsNullOrEmpty(requestMessage.CurrentPassword.Trim()) || string.IsNullOrEmpty(requestMessage.LoggedInUserId.Trim()) || string.IsNullOrEmpty(requestMessage.NewPassword.Trim()))
                {
                    // Missing input is answered with the value -1 cast to ProfileResult.
                    SendProfileResponse((ProfileResult)(-1), requestMessage).Wait();
                }
                else
                {
                    // The policy check uses the trimmed new password, but the comparison and
                    // encryption below use it untrimmed.
                    var isValidPassword = PasswordPolicy.IsValid(requestMessage.NewPassword.Trim());

                    if (isValidPassword == false)
                    {
                        SendProfileResponse(ProfileResult.EXCEPTION_INVALID_PASSWORD, requestMessage).Wait();
                    }
                    else
                    {
                        using (PersistenceManager pm = new PersistenceManager())
                        {
                            using (IPersistenceManager persistenceManager = pm.NativePersistenceManager())
                            {
                                // A row matches only when encrypting the supplied current password
                                // yields exactly the stored LogOnPassword text, so a wrong
                                // password or an unknown id gives no rows.
                                var queryString = "select ui from Dorneno.Kcs.Users.Entities.User ui where ui.Id = :userId and ui.LogOnPassword = :currentPassword ";

                                var query = persistenceManager.Session.CreateQuery(queryString);
                                query.SetTimeout(-1);
                                query.SetParameter("userId", requestMessage.LoggedInUserId);
                                // If encryption throws, the parameter becomes an empty string.
                                query.SetParameter("currentPassword", GetEncryptedPassword(requestMessage.CurrentPassword));
                                var userEntityList = query.List<User>();
                                if (userEntityList != null && userEntityList.Count > 0)
                                {
                                    // The comparison ignores case, so changing "Secret1" to
                                    // "secret1" is rejected as the same password. If decryption
                                    // fails, the stored value reads as empty and no non-empty new
                                    // password matches it.
                                    if (GetDecryptedPassword(userEntityList[0].LogOnPassword).ToLower() != requestMessage.NewPassword.ToLower())
                                    {
                                        userEntityList[0].LogOnPassword = GetEncryptedPassword(requestMessage.NewPassword);
                                        // Only the first match gets the new password, but the
                                        // whole result list is passed to Save.
                                        persistenceManager.Save(userEntityList);
                                        SendProfileResponse(ProfileResult.SUCCESS, requestMessage).Wait();
                                    }
                                    else
                                    {
                                        SendProfileResponse(ProfileResult.EXCEPTION_SAME_PASSWORD, requestMessage).Wait();
                                    }
                                }
                                else
                                {
                                    SendProfileResponse(ProfileResult.INVALID_CURRENT_PASSWORD, requestMessage).Wait();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, whether from the lookup, the save or an earlier send, is logged
                // and answered with EXCEPTION.
                _logger.Error(ex);
                SendProfileResponse(ProfileResult.EXCEPTION, requestMessage).Wait();
            }
        }

        /// <summary>
        /// Returns an empty string instead of throwing when encryption fails.
        /// </summary>
        private string GetEncryptedPassword(string password)
        {
            try
            {
                return Cryptographer.Encrypt(password);
            }
            catch
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Returns an empty string instead of throwing when decryption fails.
        /// </summary>
        private string GetDecryptedPassword(string password)
        {
            try
            {
                return Cryptographer.Decrypt(password);
            }
            catch
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Reads the rbs2-corr-id header from MessageContext.Current, so it must run while a Rebus
        /// message is being handled. The object built by InstantiateFrom is cast with as, giving
        /// null if it is not an UpdateProfileResponse.
        /// </summary>
        private async Task SendProfileResponse(ProfileResult result, UpdateProfileRequest requestMessage)
        {
            UpdateProfileResponse updateResponse = new UpdateProfileResponse()
            {
                Result = result,
                Handler = this.GetType().FullName,
                SessionId = requestMessage.SessionId,
                UserId = requestMessage.UserId,
                MessageId = Rebus.Pipeline.MessageContext.Current.Headers["rbs2-corr-id"]
            }.InstantiateFrom(requestMessage) as UpdateProfileResponse;

            // The reply goes to the USER hub queue through the bus held by this handler.
            await AldevikBus.Send(this._bus, HubQueueName.USER, updateResponse);
        }
    }
}
