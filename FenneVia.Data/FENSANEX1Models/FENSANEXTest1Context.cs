/*
 * Maps a SQL Server database of identity tables, lookup tables, pensioner records and payment
 * change requests into an Entity Framework Core context. A caller either passes options, usually
 * built by dependency injection, or uses the parameterless constructor, in which case
 * OnConfiguring supplies a fixed SQL Server connection. When EF Core builds the model,
 * OnModelCreating declares the primary keys that its naming conventions cannot find, two composite
 * keys, and three foreign keys whose column names don't match their navigations.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Configuration.Json;

namespace FenneVia.Data.FENSANEX1Models
{
    public partial class FENSANEXTest1Context : DbContext
    {
        /// <summary>
        /// With no options passed, the builder reaches OnConfiguring unconfigured, so the fallback
        /// connection there is the one used.
        /// </summary>
        public FENSANEXTest1Context()
        {
        }

        /// <summary>
        /// Options from the caller normally carry a provider, which makes IsConfigured true and
        /// skips the fallback connection in OnConfiguring.
        /// </summary>
        public FENSANEXTest1Context(DbContextOptions<FENSANEXTest1Context> options)
            : base(options)
        {
        }

        /// <summary>
        /// Each set maps one table, named after the property by EF Core convention because no
        /// ToTable call appears in this context; the sets are virtual so they can be overridden,
        /// for example by a mocking library.
        /// </summary>
        public virtual DbSet<AspNetRoles> AspNetRoles { get; set; }
        public virtual DbSet<AspNetUserClaims> AspNetUserClaims { get; set; }
        public virtual DbSet<AspNetUserLogins> AspNetUserLogins { get; set; }
        public virtual DbSet<AspNetUserRoles> AspNetUserRoles { get; set; }
        public virtual DbSet<AspNetUsers> AspNetUsers { get; set; }
        public virtual DbSet<CommandLog> CommandLog { get; set; }
        public virtual DbSet<PensionerMaturityDates> PensionerMaturityDates { get; set; }
        public virtual DbSet<TblAuditActivity> TblAuditActivity { get; set; }
        public virtual DbSet<TblBiometrics> TblBiometrics { get; set; }
        public virtual DbSet<TblCippdPr> TblCippdPr { get; set; }
        public virtual DbSet<TblComputationAdjustment> TblComputationAdjustment { get; set; }
        public virtual DbSet<TblCspdPr> TblCspdPr { get; set; }
        public virtual DbSet<TblLkAdjustmentDirection> TblLkAdjustmentDirection { get; set; }
        public virtual DbSet<TblLkBanknames> TblLkBanknames { get; set; }
        public virtual DbSet<TblLkCadre> TblLkCadre { get; set; }
        public virtual DbSet<TblLkCadreTiming> TblLkCadreTiming { get; set; }
        public virtual DbSet<TblLkComplaintTypes> TblLkComplaintTypes { get; set; }
        public virtual DbSet<TblLkCspdCadreCategories> TblLkCspdCadreCategories { get; set; }
        public virtual DbSet<TblLkCspdCadreSubcategories> TblLkCspdCadreSubcategories { get; set; }
        public virtual DbSet<TblLkDepartments> TblLkDepartments { get; set; }
        public virtual DbSet<TblLkDocumentType> TblLkDocumentType { get; set; }
        public virtual DbSet<TblLkFlagtypes> TblLkFlagtypes { get; set; }
        public virtual DbSet<TblLkGenders> TblLkGenders { get; set; }
        public virtual DbSet<TblLkGradelevels> TblLkGradelevels { get; set; }
        public virtual DbSet<TblLkLocalgovts> TblLkLocalgovts { get; set; }
        public virtual DbSet<TblLkPaPdGroups> TblLkPaPdGroups { get; set; }
        public virtual DbSet<TblLkPaPdSectors> TblLkPaPdSectors { get; set; }
        public virtual DbSet<TblLkPaPdSubgroups> TblLkPaPdSubgroups { get; set; }
        public virtual DbSet<TblLkPensionertypes> TblLkPensionertypes { get; set; }
        public virtual DbSet<TblLkRanks> TblLkRanks { get; set; }
        public virtual DbSet<TblLkRelationships> TblLkRelationships { get; set; }
        public virtual DbSet<TblLkSalarysteps> TblLkSalarysteps { get; set; }
        public virtual DbSet<TblLkSalarystructures> TblLkSalarystructures { get; set; }
        public virtual DbSet<TblLkServiceType> TblLkServiceType { get; set; }
        public virtual DbSet<TblLkStates> TblLkStates { get; set; }
        public virtual DbSet<TblLkTasksStatus> TblLkTasksStatus { get; set; }
        public virtual DbSet<TblLkUserTypes> TblLkUserTypes { get; set; }
        public virtual DbSet<TblLkVerificationlocations> TblLkVerificationlocations { get; set; }
        public virtual DbSet<TblLkZonesIt> TblLkZonesIt { get; set; }
        public virtual DbSet<TblLogsPensioners> TblLogsPensioners { get; set; }
        public virtual DbSet<TblPaPdPr> TblPaPdPr { get; set; }
        public virtual DbSet<TblPaPdPr1> TblPaPdPr1 { get; set; }
        public virtual DbSet<TblPayrollApril2015> TblPayrollApril2015 { get; set; }
        public virtual DbSet<TblPensionalCippdTrail> TblPensionalCippdTrail { get; set; }
        public virtual DbSet<TblPensionerComputation> TblPensionerComputation { get; set; }
        public virtual DbSet<TblPensionerContactInfo> TblPensionerContactInfo { get; set; }
        public virtual DbSet<TblPensionerDocuments> TblPensionerDocuments { get; set; }
        public virtual DbSet<TblPensionerIssues> TblPensionerIssues { get; set; }
        public virtual DbSet<TblPensionerProfiles> TblPensionerProfiles { get; set; }
        public virtual DbSet<TblPensioners> TblPensioners { get; set; }
        public virtual DbSet<TblPensionersCippd> TblPensionersCippd { get; set; }
        public virtual DbSet<TblPpdPr> TblPpdPr { get; set; }
        public virtual DbSet<TblPreComputationInfo> TblPreComputationInfo { get; set; }
        public virtual DbSet<TblTasks> TblTasks { get; set; }
        public virtual DbSet<TblUsers> TblUsers { get; set; }
        public virtual DbSet<WorkSpace> WorkSpace { get; set; }

        /// <summary>
        /// Runs for each context instance after any options passed to the constructor have been
        /// applied.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // Without this check, a provider chosen by the caller would be replaced by the
            // fallback connection.
            if (!optionsBuilder.IsConfigured)
            {
                // Trusted_Connection uses the Windows account the process runs under, so the
                // string carries no user name or password.
                optionsBuilder.UseSqlServer(@"Server=dbserver.example\SQLEXPRESS;Database=FENSANEXTest1;Trusted_Connection=True;");
            }
        }

        /// <summary>
        /// The keys that are not named Id or after their class, and the foreign keys that are not
        /// named after their navigation. The other relationships follow EF Core's conventions.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // A user's external login is unique only by all three values together; the order given
            // here is the column order of the composite key.
            modelBuilder.Entity<AspNetUserLogins>().HasKey(e => new { e.LoginProvider, e.ProviderKey, e.UserId });
            // Each row links one user to one role, and the composite key stops the same pair from
            // being stored twice.
            modelBuilder.Entity<AspNetUserRoles>().HasKey(e => new { e.UserId, e.RoleId });
            // EF Core only infers a key from a property named Id or the type name followed by Id;
            // RecordId matches neither, so without this line building the model fails because the
            // entity has no primary key.
            modelBuilder.Entity<PensionerMaturityDates>().HasKey(e => e.RecordId);
            modelBuilder.Entity<TblBiometrics>().HasKey(e => e.RecordId);
            modelBuilder.Entity<TblComputationAdjustment>().HasKey(e => e.AdjustmentId);
            modelBuilder.Entity<TblLkBanknames>().HasKey(e => e.BankId);
            modelBuilder.Entity<TblLkCadre>().HasKey(e => e.CadreId);
            modelBuilder.Entity<TblLkCadreTiming>().HasKey(e => e.CadreTimingId);
            modelBuilder.Entity<TblLkComplaintTypes>().HasKey(e => e.ComplaintTypeId);
            modelBuilder.Entity<TblLkCspdCadreCategories>().HasKey(e => e.CategoryId);
            modelBuilder.Entity<TblLkCspdCadreSubcategories>().HasKey(e => e.SubCategoryId);
            modelBuilder.Entity<TblLkDepartments>().HasKey(e => e.DepartmentId);
            modelBuilder.Entity<TblLkDocumentType>().HasKey(e => e.DocumentTypeId);
            modelBuilder.Entity<TblLkFlagtypes>().HasKey(e => e.FlagTypeId);
            modelBuilder.Entity<TblLkGenders>().HasKey(e => e.GenderId);
            modelBuilder.Entity<TblLkGradelevels>().HasKey(e => e.GradeLevelId);
            modelBuilder.Entity<TblLkLocalgovts>().HasKey(e => e.LgaId);
            modelBuilder.Entity<TblLkPaPdGroups>().HasKey(e => e.GroupId);
            modelBuilder.Entity<TblLkPaPdSectors>().HasKey(e => e.SectorId);
            modelBuilder.Entity<TblLkPaPdSubgroups>().HasKey(e => e.SubGroupId);
            modelBuilder.Entity<TblLkPensionertypes>().HasKey(e => e.PensionerTypeId);
            modelBuilder.Entity<TblLkRanks>().HasKey(e => e.RankId);
            modelBuilder.Entity<TblLkRelationships>().HasKey(e => e.RelationshipId);
            modelBuilder.Entity<TblLkSalarysteps>().HasKey(e => e.SalaryStepId);
            modelBuilder.Entity<TblLkSalarystructures>().HasKey(e => e.SalaryStructureId);
            modelBuilder.Entity<TblLkServiceType>().HasKey(e => e.ServiceTypeId);
            modelBuilder.Entity<TblLkStates>().HasKey(e => e.StateId);
            modelBuilder.Entity<TblLkTasksStatus>().HasKey(e => e.StatusId);
            modelBuilder.Entity<TblLkVerificationlocations>().HasKey(e => e.VerificationLocationId);
            modelBuilder.Entity<TblLkZonesIt>().HasKey(e => e.ZoneId);
            modelBuilder.Entity<TblLogsPensioners>().HasKey(e => e.LogId);
            // RecId is used as it stands; like the other keys here it must be declared or the
            // model has no key for this entity.
            modelBuilder.Entity<TblPensionalCippdTrail>().HasKey(e => e.RecId);
            modelBuilder.Entity<TblPensionerComputation>().HasKey(e => e.ComputationId);
            modelBuilder.Entity<TblPensionerContactInfo>().HasKey(e => e.RecordId);
            modelBuilder.Entity<TblPensionerDocuments>().HasKey(e => e.RecordId);
            modelBuilder.Entity<TblPensionerIssues>().HasKey(e => e.RecordId);
            modelBuilder.Entity<TblPensionerProfiles>().HasKey(e => e.RecordId);
            // TblPensioners and TblPensionersCippd both use PensionerId as their key, but no
            // relationship between the two tables is declared in this method.
            modelBuilder.Entity<TblPensioners>().HasKey(e => e.PensionerId);
            modelBuilder.Entity<TblPensionersCippd>().HasKey(e => e.PensionerId);
            modelBuilder.Entity<TblPreComputationInfo>().HasKey(e => e.RecordId);
            modelBuilder.Entity<TblTasks>().HasKey(e => e.TaskId);
            // The key is a user name, so two users cannot share one, and EF Core will not save a
            // change to the key on a tracked entity; renaming needs a delete and a new insert.
            modelBuilder.Entity<TblUsers>().HasKey(e => e.Username);
            modelBuilder.Entity<WorkSpace>().HasKey(e => e.RecordId);

            // The payment change requests name their direction column AdjustmentDirection.
            modelBuilder.Entity<TblCippdPr>().HasOne(e => e.AdjustmentDirectionNavigation).WithMany(d => d.TblCippdPr).HasForeignKey(e => e.AdjustmentDirection);
            // As with TblCippdPr, one direction row can be shared by many TblCspdPr rows, and
            // AdjustmentDirection on each row holds its key.
            modelBuilder.Entity<TblCspdPr>().HasOne(e => e.AdjustmentDirectionNavigation).WithMany(d => d.TblCspdPr).HasForeignKey(e => e.AdjustmentDirection);
            // Each of the three request tables has its own collection on the direction lookup, so
            // loading a direction can pull in requests from all three through separate
            // navigations.
            modelBuilder.Entity<TblPaPdPr>().HasOne(e => e.AdjustmentDirectionNavigation).WithMany(d => d.TblPaPdPr).HasForeignKey(e => e.AdjustmentDirection);
        }

    }
}
