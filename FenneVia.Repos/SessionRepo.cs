/*
 * Reads a session string as JSON AppUser data and compares its RoleId with the role enum's integer
 * value.
 */
using Newtonsoft.Json;
using FenneVia.Core;
using FenneVia.Core.Enums;
using System;

namespace FenneVia.Repos
{
    public class SessionRepo : ISessionRepo
    {
        public bool IsRole(string userSession, UserRoles role)
        {
            if (string.IsNullOrWhiteSpace(userSession)) return false;
            // Unparsable JSON, or a null user, falls to the catch and returns false.
            try
            {
                AppUser user = JsonConvert.DeserializeObject<AppUser>(userSession);
                return user.RoleId == (int)role;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
