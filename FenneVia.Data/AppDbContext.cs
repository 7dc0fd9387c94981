/*
 * Maps the application's tables and keyless query types to Entity Framework Core and seeds two
 * starting user accounts. AppDbContext is built from options supplied by its caller.
 * AppDbContextFactory builds those options itself from appsettings.json with SQL Server, so the EF
 * Core design-time tools can create the context for migrations without starting the application.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using FenneVia.Core;
using Microsoft.Extensions.Configuration;
using System.IO;
using FenneVia.Data.FENSANEX2Models;
namespace FenneVia.Data
{
    public class AppDbContext : DbContext
    {
        public AppDbContext(DbContextOptions<AppDbContext> options) : base(options)
        { }

        /// <summary>
        /// Entity sets are change-tracked and need a primary key; SaveChanges writes the inserts,
        /// updates and deletes made through them.
        /// </summary>
        public DbSet<Pensioner> Pensioners { get; set; }
        public DbSet<PensionerNok> PensionerNoks { get; set; }
        public DbSet<PensionerImage> PensionerImages { get; set; }
        public DbSet<PensionerFingerPrint> PensionerFingerPrints { get; set; }
        public DbSet<EventLog> EventLogs { get; set; }
        public DbSet<APILog> APILogs { get; set; }
        public DbSet<VPensionerImage> VPensionerImages { get; set; }
        public DbSet<VPensionerVerificationLog> VPensionerVerificationLogs { get; set; }
        public DbSet<AppUser> AppUsers { get; set; }
        public DbSet<FieldEventLog> FieldEventLogs { get; set; }
        public DbSet<FieldVerificationLog> FieldVerificationLogs { get; set; }
        public DbSet<VPensionerNOKUpdate> VPensionerNOKUpdates { get; set; }
        public DbSet<VPensionerVericationTry> VPensionerVericationTries { get; set; }
        /// <summary>
        /// DbQuery properties are keyless query types: EF Core reads them but does not track them,
        /// so rows read through these properties cannot be saved back with SaveChanges.
        /// </summary>
        public DbQuery<VPensioner> PensionersView { get; set; }
        public DbQuery<VPensionerNOK> PensionersNOKView { get; set; }
        public DbQuery<VPensionerFingerPrint> PensionerFingerPrintView { get; set; }
        public DbQuery<LocationStateCount> LocationStateCountQuery { get; set; }
        public DbQuery<LocationStateHitsTable> LocationStateHitsTableQuery { get; set; }
        public DbQuery<LocationStateHitsTableTime> LocationStateHitsTableTimeQuery { get; set; }
        public DbQuery<EventLogsTable> EventLogsTableQuery { get; set; }
        public DbQuery<PensionersTable> PensionersTableQuery { get; set; }
        public DbQuery<VPensionerVerificationLogsTable> VPensionerVerificationLogsTableQuery { get; set; }
        /// <summary>
        /// HasData needs explicit key values, so Id is set to 1 and 2. Password holds what
        /// FENSANEXHelper.GenerateSHA256String returns for the literal, not the literal itself.
        /// Changing any seeded value, including that literal, makes the next migration update these
        /// rows.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Seed data is compared against the model snapshot when migrations are added, so the
            // dates are those that ConvertIdToLong seeded and stay the same on every build.
            modelBuilder.Entity<AppUser>().HasData(
                new AppUser()
                {
                    Id = 1,
                    FirstName = "Super",
                    LastName = "Administrator",
                    UserName = "admin",
                    Password = FENSANEXHelper.GenerateSHA256String("CHANGE_ME_PASSWORD"),
                    DateCreated = new DateTime(2021, 7, 12, 11, 36, 8, 584, DateTimeKind.Local).AddTicks(530),
                    DateUpdated = new DateTime(2021, 7, 12, 11, 36, 8, 584, DateTimeKind.Local).AddTicks(7515),
                    RoleId=1,
                    IsActive=true
                },
                 new AppUser()
                 {
                     Id = 2,
                     FirstName = "Super",
                     LastName = "Agent",
                     UserName = "agent",
                     Password = FENSANEXHelper.GenerateSHA256String("CHANGE_ME_PASSWORD"),
                     DateCreated = new DateTime(2021, 7, 12, 11, 36, 8, 584, DateTimeKind.Local).AddTicks(8779),
                     DateUpdated = new DateTime(2021, 7, 12, 11, 36, 8, 584, DateTimeKind.Local).AddTicks(8785),
                     RoleId = 2,
                     IsActive = true
                 }
                );
        }
    }

    public class AppDbContextFactory : IDesignTimeDbContextFactory<AppDbContext>
    {
        /// <summary>
        /// Explicit interface implementation, so CreateDbContext can be called only through
        /// IDesignTimeDbContextFactory, which is how the EF Core tools call it when they find this
        /// class.
        /// </summary>
        AppDbContext IDesignTimeDbContextFactory<AppDbContext>.CreateDbContext(string[] args)
        {
            // Reads appsettings.json from the current working directory, not the assembly folder.
            // The file is not marked optional, so building throws if the tools run where it is
            // absent.
            IConfigurationRoot configuration = new ConfigurationBuilder()
            .SetBasePath(Directory.GetCurrentDirectory())
            .AddJsonFile("appsettings.json")
            .Build();

            var builder = new DbContextOptionsBuilder<AppDbContext>();
            // Reads ConnectionStrings:DefaultConnection; the value is null if that key is missing.
            var connectionString = configuration.GetConnectionString("DefaultConnection");
            builder.UseSqlServer(connectionString);
            return new AppDbContext(builder.Options);
        }
    }
}
