/*
 * Declares lookups of an app user by credentials or by id.
 */
using FenneVia.Core;

namespace FenneVia.Repos
{
    public interface IAppUserRepo
    {
        AppUser GetSingleAppUser(string username, string password);
        AppUser FindUser(string userId);
    }
}
