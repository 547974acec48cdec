using Dorneno.ADFS;
using Dorneno.EvdaBex;
using Dorneno.TorraDex;
using Microsoft.AspNet.SignalR;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Web;


namespace Dorneno.SydaFen
{
    public class User
    {
        public string Name { get; set; }
        public HashSet<string> ConnectionIds { get; set; }
    }

    /// <summary>
    /// A SignalR Hub is defined in C# code and serves the purpose of push notifications
    /// A message is poured from a foreign exe/site to the hub and all clients
    /// They will be rendered updates accordingly.
    /// </summary>
    public class NotificationHub : Hub
    {
        private static readonly ConcurrentDictionary<string, User> Users = new ConcurrentDictionary<string, User>(StringComparer.InvariantCultureIgnoreCase);
        public override System.Threading.Tasks.Task OnConnected()
        {
            Trace.WriteLine("On connected:" + Context.ConnectionId);
            if (Context.User.Identity.IsAuthenticated)
            {
                string userName = UserIdentity.GetJoinLoginName(Context.User);
                string connectionId = Context.ConnectionId;

                User user = Users.GetOrAdd(userName, _ => new User
                {
                    Name = userName,
                    ConnectionIds = new HashSet<string>()
                });


                lock (user.ConnectionIds)
                {

                    user.ConnectionIds.Add(connectionId);
                }
            }
            return base.OnConnected();
        }

        public override System.Threading.Tasks.Task OnDisconnected()
        {
            Trace.WriteLine("On OnDisconnected:" + Context.ConnectionId);
            if (Context.User.Identity.IsAuthenticated)
            {
                string userName = UserIdentity.GetJoinLoginName(Context.User);
                string connectionId = Context.ConnectionId;
                User user;
                Users.TryGetValue(userName, out user);


                if (user != null)
                {
                    lock (user.ConnectionIds)
                    {
                        user.ConnectionIds.RemoveWhere(cid => cid.Equals(connectionId));
                        if (!user.ConnectionIds.Any())
                        {
                            User removedUser;
                            Users.TryRemove(userName, out removedUser);
                        }
                    }
                }
            }
            return base.OnDisconnected();
        }

        public override System.Threading.Tasks.Task OnReconnected()
        {
            Trace.WriteLine("On OnReconnected:" + Context.ConnectionId);
            return base.OnReconnected();
        }

        public void GetUnReadTaskCount()
        {
            Trace.WriteLine("Client Id:" + Context.ConnectionId);

            if (Context.User.Identity.IsAuthenticated)
            {
                string userName = UserIdentity.GetJoinLoginName(Context.User);
                int iUnReadNotificationCount = new DornenoNotification(Common.DornenoApp).GetUnreadNotificationCount(userName);
                PushTaskCount(userName, iUnReadNotificationCount);
            }
        }

        public void PublishTaskCount(string sUserName, int iTaskCount)
        {
            Trace.WriteLine("Client Id:" + Context.ConnectionId + " # Pushed data from server: " + iTaskCount);
            PushTaskCount(sUserName, iTaskCount);
        }

        private void PushTaskCount(string sUserName, int iTaskCount)
        {
            if (!string.IsNullOrEmpty(sUserName))
            {
                User user = this.GetUser(sUserName);
                if (user != null)
                {
                    if (user.ConnectionIds.Any())
                    {
                        foreach (string connectionId in user.ConnectionIds)
                        {
                            Clients.Client(connectionId).updateTaskCount(iTaskCount);
                        }
                    }
                }
            }
        }

        private User GetUser(string username)
        {
            User user;
            Users.TryGetValue(username, out user);
            return user;
        }
    }

}
