/*
 * Tracks online users: on connect it checks the password, saves the user name on the client, and
 * adds a User entry keyed by that name to the scope's OnLineUsers shared object. On disconnect it
 * reads the name back and removes that entry.
 */
using FluorineFx.Messaging.Api;
using FluorineFx.Messaging.Api.SO;
using FluorineFx.Messaging.Services.SharedObject;
using FluorineFx.Messaging.Adapter;

namespace OnLineService
{
    public class DemoApp : ApplicationAdapter
    {
        public override bool AppConnect(IConnection connection, object[] parameters)
        {
            string userName = parameters[0] as string;
            string userPsw = parameters[1] as string;

            ISharedObject onlineUsers;
            User userinfo = null;

            // Any other password refuses the connection before anything is stored.
            if (userPsw != "000")
            {
                return false;
            }

            // AppDisconnect reads this back to know which entry to remove.
            connection.Client.SetAttribute("userName", userName);
            //在线用户
            onlineUsers = GetSharedObject(connection.Scope, "OnLineUsers");

            // Created on the first connection in the scope, then fetched again for its reference.
            if (onlineUsers == null)
            {
                CreateSharedObject(connection.Scope, "OnLineUsers", false);
                onlineUsers = GetSharedObject(connection.Scope, "OnLineUsers");
            }

            userinfo = new User();
            userinfo.UserName = userName;
            userinfo.UserPsw = null;
            onlineUsers.SetAttribute(userName, userinfo);

            return true;
        }

        public override void AppDisconnect(IConnection connection)
        {
            string userName = connection.Client.GetAttribute("userName") as string;

            ISharedObject onlineUsers = GetSharedObject(connection.Scope, "OnLineUsers");
            if (onlineUsers != null) 
            {
                onlineUsers.RemoveAttribute(userName);
            }
            
            base.AppDisconnect(connection);
        }

    }
}
