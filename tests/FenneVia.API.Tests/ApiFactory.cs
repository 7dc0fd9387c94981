/*
 * Starts the API's own Program in process with some settings overridden: a SQLite file unique to
 * each factory, a TryCount of 3, and SMS and SMTP endpoints that a test can point at GatewayPeer
 * and SmtpPeer. Tests seed and read data through Use, which opens one service scope per call. The
 * database file is deleted when the factory is disposed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using FenneVia.Data;
using FenneVia.Repos;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace FenneVia.API.Tests
{
  /// <summary>
  /// The real start over a fresh SQLite file, with the SMS gateway and SMTP server pointed at
  /// listeners of the test.
  /// </summary>
  public class ApiFactory : WebApplicationFactory<Program>
  {
    public readonly string DbPath = Path.Combine(Path.GetTempPath(), $"fennevia-{Guid.NewGuid():N}.db");
    /// <summary>
    /// These are read when the host is built at the first CreateClient, so a test must set them
    /// before that, as the tests do with object initializers.
    /// </summary>
    public string SMSBaseUrl = "http://127.0.0.1:9/";
    public int SMTPPort = 9;

    protected override void ConfigureWebHost(IWebHostBuilder builder)
    {
      // The in-memory source is added after the app's own sources, so these keys win over the same
      // keys there.
      builder.ConfigureAppConfiguration((context, config) => config.AddInMemoryCollection(new Dictionary<string, string>
      {
        ["DatabaseProvider"] = "Sqlite",
        ["ConnectionStrings:DefaultConnection"] = $"Data Source={DbPath}",
        ["TryCount"] = "3",
        ["VerificationExpiryDuration"] = "3",
        ["SMSBaseUrl"] = SMSBaseUrl,
        ["SMTPHost"] = "127.0.0.1",
        ["SMTPPort"] = SMTPPort.ToString()
      }));
    }

    /// <summary>
    /// Runs an action against the repositories and context of one request scope.
    /// </summary>
    public T Use<T>(Func<IServiceProvider, T> action)
    {
      // The scope, with its DbContext, is disposed once the action returns, so the action must
      // finish its queries first (the tests call ToList inside it).
      using (var scope = Services.CreateScope())
        return action(scope.ServiceProvider);
    }

    public void AddPensioner(string id, string number, string account)
    {
      // The values go in as SQL parameters {0} to {2}. Name, e-mail and the FIR text "FIR|1|0:ab"
      // are fixed, and the step 2 test checks them.
      Use(s => s.GetRequiredService<AppDbContext>().Database.ExecuteSqlRaw(
        "INSERT INTO PensionersView (Id, PensionerNumber, AccountNumber, FirstName, MiddleName, LastName, EmailAddress, FingerprintTemplate) VALUES ({0}, {1}, {2}, 'Ada', 'B', 'Obi', 'ada@example.com', 'FIR|1|0:ab')",
        id, number, account));
    }

    public IPensionerRepo Pensioners(IServiceProvider s) => s.GetRequiredService<IPensionerRepo>();

    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);
      // This runs after base.Dispose, so the host has stopped before its database file is removed.
      File.Delete(DbPath);
    }

    public static int FreePort()
    {
      // Port 0 lets the system pick a free loopback port. The listener is stopped so the caller
      // can bind that port.
      var listener = new TcpListener(IPAddress.Loopback, 0);
      listener.Start();
      int port = ((IPEndPoint)listener.LocalEndpoint).Port;
      listener.Stop();
      return port;
    }
  }
}
