/*
 * Configures the API's services and request pipeline: one EF Core database context, scoped
 * repositories and e-mail sender, and attribute-routed controllers. At startup the database is
 * created if it is missing, before routing is set up.
 */
using FenneVia.API.Helpers;
using FenneVia.Data;
using FenneVia.Repos;
using Microsoft.AspNetCore.Builder;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace FenneVia.API
{
    public class Startup
    {
        public Startup(IConfiguration configuration)
        {
            Configuration = configuration;
        }

        public IConfiguration Configuration { get; }

        public void ConfigureServices(IServiceCollection services)
        {
            // DatabaseProvider picks SQL Server unless it names Sqlite.
            services.AddDbContext<AppDbContext>(options =>
            {
                // The same DefaultConnection string feeds either provider, so it must suit the
                // chosen database. The comparison is case-sensitive, so "sqlite" selects SQL
                // Server.
                string connection = Configuration.GetConnectionString("DefaultConnection");
                if (Configuration["DatabaseProvider"] == "Sqlite")
                    options.UseSqlite(connection);
                else
                    options.UseSqlServer(connection);
            });
            services.AddScoped<IPensionerRepo, PensionerRepo>();
            services.AddScoped<ILoggerRepo, LoggerRepo>();
            services.AddScoped<ISMSRepo, SMSRepo>();
            services.AddScoped<EmailSender>();
            services.AddControllers();
        }

        public void Configure(IApplicationBuilder app)
        {
            // A scope is needed because the context is registered as scoped. EnsureCreated builds
            // the schema for a new database but runs no migrations and leaves an existing schema
            // unchanged.
            using (var scope = app.ApplicationServices.CreateScope())
            {
                scope.ServiceProvider.GetRequiredService<AppDbContext>().Database.EnsureCreated();
            }

            app.UseRouting();
            app.UseEndpoints(endpoints => endpoints.MapControllers());
        }
    }
}
