/*
 * Looks up application users in the database context, either by an id passed as text or by
 * matching both the user name and the stored Password value; each lookup returns null when nothing
 * matches.
 */
using System.Linq;

using FenneVia.Core;
using FenneVia.Data;

namespace FenneVia.Repos
{
    public class AppUserRepo : IAppUserRepo
    {
        private readonly AppDbContext context;
        public AppUserRepo(AppDbContext _context)
        {
            context = _context;
        }
        public AppUser FindUser(string userId)
        {
            if (string.IsNullOrWhiteSpace(userId))
                return null;
            else
            {
                // Text that isn't a whole number, or any id below 1, returns null before a query
                // is run, so "abc", "0" and "-5" all give null.
                if (!long.TryParse(userId, out long id))
                    return null;
                else if (id < 1)
                    return null;
                else
                    return context.AppUsers.FirstOrDefault(x => x.Id == id);
            }
        }

        public AppUser GetSingleAppUser(string username, string password)
        {
            return context.AppUsers.FirstOrDefault(x => x.UserName == username && x.Password == password);
        }
    }
}
