/*
 * Tests user lookup by name and password hash and by id, and the role check on a session value.
 * The user tests rely on the admin and agent users that the context creates with the schema. The
 * session test builds a stored user as JSON by hand.
 */
using FenneVia.Core;
using FenneVia.Core.Enums;
using Newtonsoft.Json;
using Xunit;

namespace FenneVia.Repos.Tests
{
  public class UserAndSessionTests
  {
    [Fact]
    public void SeededUsersLogInWithTheirHashedPassword()
    {
      var repo = new AppUserRepo(TestDb.Create());
      // Stored passwords are compared as SHA-256 hashes, so the plain text on the admin line below
      // finds no user.
      string hash = FENSANEXHelper.GenerateSHA256String("CHANGE_ME_PASSWORD");

      Assert.Equal(1, repo.GetSingleAppUser("admin", hash).Id);
      Assert.Equal(2, repo.GetSingleAppUser("agent", hash).RoleId);
      Assert.Null(repo.GetSingleAppUser("admin", "CHANGE_ME_PASSWORD"));
      Assert.Equal("agent", repo.FindUser("2").UserName);
    }

    [Fact]
    public void FindUserRefusesIdsThatAreNotPositiveNumbers()
    {
      var repo = new AppUserRepo(TestDb.Create());

      Assert.Null(repo.FindUser(null));
      Assert.Null(repo.FindUser(" "));
      Assert.Null(repo.FindUser("abc"));
      // "0" parses but is not positive; "99" is positive but matches no user.
      Assert.Null(repo.FindUser("0"));
      Assert.Null(repo.FindUser("99"));
    }

    [Fact]
    public void SessionRoleComesFromTheStoredUser()
    {
      var repo = new SessionRepo();
      // The session value is an AppUser as JSON, and IsRole compares its RoleId.
      string agent = JsonConvert.SerializeObject(new AppUser { RoleId = (int)UserRoles.AGENT });

      Assert.True(repo.IsRole(agent, UserRoles.AGENT));
      Assert.False(repo.IsRole(agent, UserRoles.ADMIN));
      // Malformed or empty session text gives false rather than throwing.
      Assert.False(repo.IsRole("{not json", UserRoles.AGENT));
      Assert.False(repo.IsRole("", UserRoles.AGENT));
    }
  }
}
