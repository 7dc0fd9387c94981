/*
 * Represents a user account row with a string key, profile and contact fields, and sign-in state
 * such as a password hash, security stamp, two-factor flag and lockout values. Each related type
 * listed in the Created/Modified pairs points back to a user twice, once as creator and once as
 * last modifier. Each such link gets its own inverse collection here, so one user can be navigated
 * to everything they created or last changed. The constructor fills every collection with an empty
 * HashSet before Entity Framework Core or the caller adds to them.
 */
using System;
using System.Collections.Generic;

namespace FenneVia.Data.FENSANEX2Models
{
    public partial class AspNetUsers
    {
        /// <summary>
        /// Every collection property starts as an empty HashSet, so code can add to or enumerate
        /// the navigations of a new user without null checks; when EF Core loads related rows it
        /// fills these same collections. A HashSet keeps one copy of an instance added twice.
        /// </summary>
        public AspNetUsers()
        {
            AspNetUserClaims = new HashSet<AspNetUserClaims>();
            AspNetUserLogins = new HashSet<AspNetUserLogins>();
            AspNetUserRoles = new HashSet<AspNetUserRoles>();
            // Each related type with both a creator and a modifier gets two sets, initialised side
            // by side. A new pair of properties needs a matching line here, or that collection
            // stays null on new instances.
            AssessmentFlagsCreatedByNavigation = new HashSet<AssessmentFlags>();
            AssessmentFlagsModifiedByNavigation = new HashSet<AssessmentFlags>();
            AssessmentsCreatedByNavigation = new HashSet<Assessments>();
            AssessmentsModifiedByNavigation = new HashSet<Assessments>();
            // Audits gets one set, matching the single CreatedByNavigation reference on Audits.
            Audits = new HashSet<Audits>();
            BanksCreatedByNavigation = new HashSet<Banks>();
            BanksModifiedByNavigation = new HashSet<Banks>();
            BioDatasCreatedByNavigation = new HashSet<BioDatas>();
            BioDatasModifiedByNavigation = new HashSet<BioDatas>();
            // BiometricVerifyJobs also has one set, without the Created/Modified split.
            BiometricVerifyJobs = new HashSet<BiometricVerifyJobs>();
            BiometricsCreatedByNavigation = new HashSet<Biometrics>();
            BiometricsModifiedByNavigation = new HashSet<Biometrics>();
            CurrentLocationsCreatedByNavigation = new HashSet<CurrentLocations>();
            CurrentLocationsModifiedByNavigation = new HashSet<CurrentLocations>();
            DepartmentsCreatedByNavigation = new HashSet<Departments>();
            DepartmentsModifiedByNavigation = new HashSet<Departments>();
            DocumentTypesCreatedByNavigation = new HashSet<DocumentTypes>();
            DocumentTypesModifiedByNavigation = new HashSet<DocumentTypes>();
            DocumentsCreatedByNavigation = new HashSet<Documents>();
            DocumentsModifiedByNavigation = new HashSet<Documents>();
            EmploymentHistoriesCreatedByNavigation = new HashSet<EmploymentHistories>();
            EmploymentHistoriesModifiedByNavigation = new HashSet<EmploymentHistories>();
            FlagTypesCreatedByNavigation = new HashSet<FlagTypes>();
            FlagTypesModifiedByNavigation = new HashSet<FlagTypes>();
            GradesCreatedByNavigation = new HashSet<Grades>();
            GradesModifiedByNavigation = new HashSet<Grades>();
            LgasCreatedByNavigation = new HashSet<Lgas>();
            LgasModifiedByNavigation = new HashSet<Lgas>();
            LocationsCreatedByNavigation = new HashSet<Locations>();
            LocationsModifiedByNavigation = new HashSet<Locations>();
            NoKbiometricsCreatedByNavigation = new HashSet<NoKbiometrics>();
            NoKbiometricsModifiedByNavigation = new HashSet<NoKbiometrics>();
            NoKrawFingerCapturesCreatedByNavigation = new HashSet<NoKrawFingerCaptures>();
            NoKrawFingerCapturesModifiedByNavigation = new HashSet<NoKrawFingerCaptures>();
            NoKsCreatedByNavigation = new HashSet<NoKs>();
            NoKsModifiedByNavigation = new HashSet<NoKs>();
            NokPhotoesCreatedByNavigation = new HashSet<NokPhotoes>();
            NokPhotoesModifiedByNavigation = new HashSet<NokPhotoes>();
            OrganisationsCreatedByNavigation = new HashSet<Organisations>();
            OrganisationsModifiedByNavigation = new HashSet<Organisations>();
            PensionTypesCreatedByNavigation = new HashSet<PensionTypes>();
            PensionTypesModifiedByNavigation = new HashSet<PensionTypes>();
            PensionersCreatedByNavigation = new HashSet<Pensioners>();
            PensionersModifiedByNavigation = new HashSet<Pensioners>();
            PhotosCreatedByNavigation = new HashSet<Photos>();
            PhotosModifiedByNavigation = new HashSet<Photos>();
            RawFingerCapturesCreatedByNavigation = new HashSet<RawFingerCaptures>();
            RawFingerCapturesModifiedByNavigation = new HashSet<RawFingerCaptures>();
            RelationshipTypesCreatedByNavigation = new HashSet<RelationshipTypes>();
            RelationshipTypesModifiedByNavigation = new HashSet<RelationshipTypes>();
            SalaryTypesCreatedByNavigation = new HashSet<SalaryTypes>();
            SalaryTypesModifiedByNavigation = new HashSet<SalaryTypes>();
            SectorsCreatedByNavigation = new HashSet<Sectors>();
            SectorsModifiedByNavigation = new HashSet<Sectors>();
            ServiceTypesCreatedByNavigation = new HashSet<ServiceTypes>();
            ServiceTypesModifiedByNavigation = new HashSet<ServiceTypes>();
            StatesCreatedByNavigation = new HashSet<States>();
            StatesModifiedByNavigation = new HashSet<States>();
            StepsCreatedByNavigation = new HashSet<Steps>();
            StepsModifiedByNavigation = new HashSet<Steps>();
        }

        /// <summary>
        /// The primary key is a string, so AssessmentFlags.CreatedBy, Audits.CreatedBy and
        /// AspNetUserRoles.UserId hold this same string value rather than a number or Guid.
        /// </summary>
        public string Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// Sex is stored as a plain int; this class sets no range or mapping for its values.
        /// </summary>
        public int Sex { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// EmailConfirmed and PhoneNumberConfirmed are separate from the Email and PhoneNumber
        /// values, so a changed address keeps whatever flag was last stored unless the caller
        /// resets it.
        /// </summary>
        public bool EmailConfirmed { get; set; }
        /// <summary>
        /// Holds a hash, not the password; this class neither produces nor checks it.
        /// </summary>
        public string PasswordHash { get; set; }
        /// <summary>
        /// SecurityStamp is an opaque string kept with the account; this class does not generate or
        /// compare it.
        /// </summary>
        public string SecurityStamp { get; set; }
        public string PhoneNumber { get; set; }
        public bool PhoneNumberConfirmed { get; set; }
        public bool TwoFactorEnabled { get; set; }
        /// <summary>
        /// Nullable, so a user can have no lockout end time at all. The Utc suffix names the
        /// expected kind of time, which the DateTime type itself does not enforce.
        /// </summary>
        public DateTime? LockoutEndDateUtc { get; set; }
        /// <summary>
        /// LockoutEnabled and AccessFailedCount are stored values only; nothing here increments the
        /// count or compares it with a limit.
        /// </summary>
        public bool LockoutEnabled { get; set; }
        public int AccessFailedCount { get; set; }
        /// <summary>
        /// UserName is a nullable string with no uniqueness rule in this class.
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// A Guid kept alongside the string Id; the constructor does not assign it.
        /// </summary>
        public Guid Rowguid { get; set; }

        /// <summary>
        /// These collections are virtual, so EF Core lazy-loading proxies can fill them on first
        /// access if the context enables them. Otherwise they are populated only by Include or
        /// explicit loading.
        /// </summary>
        public virtual ICollection<AspNetUserClaims> AspNetUserClaims { get; set; }
        public virtual ICollection<AspNetUserLogins> AspNetUserLogins { get; set; }
        /// <summary>
        /// Inverse of AspNetUserRoles.User; together with AspNetRoles.AspNetUserRoles it forms the
        /// many-to-many link between users and roles.
        /// </summary>
        public virtual ICollection<AspNetUserRoles> AspNetUserRoles { get; set; }
        /// <summary>
        /// Inverse of AssessmentFlags.CreatedByNavigation and ModifiedByNavigation respectively; a
        /// flag created and later modified by the same user appears in both sets.
        /// </summary>
        public virtual ICollection<AssessmentFlags> AssessmentFlagsCreatedByNavigation { get; set; }
        public virtual ICollection<AssessmentFlags> AssessmentFlagsModifiedByNavigation { get; set; }
        public virtual ICollection<Assessments> AssessmentsCreatedByNavigation { get; set; }
        public virtual ICollection<Assessments> AssessmentsModifiedByNavigation { get; set; }
        /// <summary>
        /// Inverse of Audits.CreatedByNavigation. Audits record only a creator, so there is no
        /// modified counterpart.
        /// </summary>
        public virtual ICollection<Audits> Audits { get; set; }
        public virtual ICollection<Banks> BanksCreatedByNavigation { get; set; }
        public virtual ICollection<Banks> BanksModifiedByNavigation { get; set; }
        public virtual ICollection<BioDatas> BioDatasCreatedByNavigation { get; set; }
        public virtual ICollection<BioDatas> BioDatasModifiedByNavigation { get; set; }
        /// <summary>
        /// A single collection of BiometricVerifyJobs for this user; no creator or modifier pair is
        /// declared for that type.
        /// </summary>
        public virtual ICollection<BiometricVerifyJobs> BiometricVerifyJobs { get; set; }
        public virtual ICollection<Biometrics> BiometricsCreatedByNavigation { get; set; }
        public virtual ICollection<Biometrics> BiometricsModifiedByNavigation { get; set; }
        public virtual ICollection<CurrentLocations> CurrentLocationsCreatedByNavigation { get; set; }
        public virtual ICollection<CurrentLocations> CurrentLocationsModifiedByNavigation { get; set; }
        public virtual ICollection<Departments> DepartmentsCreatedByNavigation { get; set; }
        public virtual ICollection<Departments> DepartmentsModifiedByNavigation { get; set; }
        public virtual ICollection<DocumentTypes> DocumentTypesCreatedByNavigation { get; set; }
        public virtual ICollection<DocumentTypes> DocumentTypesModifiedByNavigation { get; set; }
        public virtual ICollection<Documents> DocumentsCreatedByNavigation { get; set; }
        public virtual ICollection<Documents> DocumentsModifiedByNavigation { get; set; }
        public virtual ICollection<EmploymentHistories> EmploymentHistoriesCreatedByNavigation { get; set; }
        public virtual ICollection<EmploymentHistories> EmploymentHistoriesModifiedByNavigation { get; set; }
        public virtual ICollection<FlagTypes> FlagTypesCreatedByNavigation { get; set; }
        public virtual ICollection<FlagTypes> FlagTypesModifiedByNavigation { get; set; }
        public virtual ICollection<Grades> GradesCreatedByNavigation { get; set; }
        public virtual ICollection<Grades> GradesModifiedByNavigation { get; set; }
        public virtual ICollection<Lgas> LgasCreatedByNavigation { get; set; }
        public virtual ICollection<Lgas> LgasModifiedByNavigation { get; set; }
        public virtual ICollection<Locations> LocationsCreatedByNavigation { get; set; }
        public virtual ICollection<Locations> LocationsModifiedByNavigation { get; set; }
        public virtual ICollection<NoKbiometrics> NoKbiometricsCreatedByNavigation { get; set; }
        public virtual ICollection<NoKbiometrics> NoKbiometricsModifiedByNavigation { get; set; }
        public virtual ICollection<NoKrawFingerCaptures> NoKrawFingerCapturesCreatedByNavigation { get; set; }
        public virtual ICollection<NoKrawFingerCaptures> NoKrawFingerCapturesModifiedByNavigation { get; set; }
        public virtual ICollection<NoKs> NoKsCreatedByNavigation { get; set; }
        public virtual ICollection<NoKs> NoKsModifiedByNavigation { get; set; }
        public virtual ICollection<NokPhotoes> NokPhotoesCreatedByNavigation { get; set; }
        public virtual ICollection<NokPhotoes> NokPhotoesModifiedByNavigation { get; set; }
        public virtual ICollection<Organisations> OrganisationsCreatedByNavigation { get; set; }
        public virtual ICollection<Organisations> OrganisationsModifiedByNavigation { get; set; }
        public virtual ICollection<PensionTypes> PensionTypesCreatedByNavigation { get; set; }
        public virtual ICollection<PensionTypes> PensionTypesModifiedByNavigation { get; set; }
        /// <summary>
        /// Pensioners created and last modified by this user, following the same Created/Modified
        /// pattern as the sets above.
        /// </summary>
        public virtual ICollection<Pensioners> PensionersCreatedByNavigation { get; set; }
        public virtual ICollection<Pensioners> PensionersModifiedByNavigation { get; set; }
        public virtual ICollection<Photos> PhotosCreatedByNavigation { get; set; }
        public virtual ICollection<Photos> PhotosModifiedByNavigation { get; set; }
        public virtual ICollection<RawFingerCaptures> RawFingerCapturesCreatedByNavigation { get; set; }
        public virtual ICollection<RawFingerCaptures> RawFingerCapturesModifiedByNavigation { get; set; }
        public virtual ICollection<RelationshipTypes> RelationshipTypesCreatedByNavigation { get; set; }
        public virtual ICollection<RelationshipTypes> RelationshipTypesModifiedByNavigation { get; set; }
        public virtual ICollection<SalaryTypes> SalaryTypesCreatedByNavigation { get; set; }
        public virtual ICollection<SalaryTypes> SalaryTypesModifiedByNavigation { get; set; }
        public virtual ICollection<Sectors> SectorsCreatedByNavigation { get; set; }
        public virtual ICollection<Sectors> SectorsModifiedByNavigation { get; set; }
        public virtual ICollection<ServiceTypes> ServiceTypesCreatedByNavigation { get; set; }
        public virtual ICollection<ServiceTypes> ServiceTypesModifiedByNavigation { get; set; }
        public virtual ICollection<States> StatesCreatedByNavigation { get; set; }
        public virtual ICollection<States> StatesModifiedByNavigation { get; set; }
        /// <summary>
        /// Last pair. The Created/Modified split runs from AssessmentFlags through Steps, and each
        /// pair has its own lines in the constructor.
        /// </summary>
        public virtual ICollection<Steps> StepsCreatedByNavigation { get; set; }
        public virtual ICollection<Steps> StepsModifiedByNavigation { get; set; }
    }
}
