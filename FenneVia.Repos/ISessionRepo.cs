/*
 * Declares a check of whether a session holds a role.
 */
using FenneVia.Core;
using FenneVia.Core.Enums;

namespace FenneVia.Repos
{
    public interface ISessionRepo
    {
        bool IsRole(string session, UserRoles role);
    }
}
