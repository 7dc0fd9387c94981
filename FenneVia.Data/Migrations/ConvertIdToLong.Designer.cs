using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using FenneVia.Data;
using FenneVia.Core;

namespace FenneVia.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20210712103608_ConvertIdToLong")]
    partial class ConvertIdToLong
    {
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            modelBuilder
                .HasAnnotation("ProductVersion", "2.2.6-servicing-10079")
                .HasAnnotation("Relational:MaxIdentifierLength", 128)
                .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

            modelBuilder.Entity("FenneVia.Core.APILog", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<DateTime>("DateCreated");

                    b.Property<string>("EndPoint");

                    b.Property<string>("Request");

                    b.Property<string>("Response");

                    b.HasKey("Id");

                    b.ToTable("APILogs");
                });

            modelBuilder.Entity("FenneVia.Core.AppUser", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<DateTime>("DateCreated");

                    b.Property<DateTime>("DateUpdated");

                    b.Property<string>("FirstName");

                    b.Property<bool>("IsActive");

                    b.Property<string>("LastName");

                    b.Property<string>("Password");

                    b.Property<int>("RoleId");

                    b.Property<string>("StatesMappedToAgent");

                    b.Property<string>("UserName");

                    b.HasKey("Id");

                    b.ToTable("AppUsers");

                    b.HasData(
                        new { Id = 1L, DateCreated = new DateTime(2021, 7, 12, 11, 36, 8, 584, DateTimeKind.Local).AddTicks(530), DateUpdated = new DateTime(2021, 7, 12, 11, 36, 8, 584, DateTimeKind.Local).AddTicks(7515), FirstName = "Super", IsActive = true, LastName = "Administrator", Password = "36B1B1F125095BA195B97BFFCE9A32B3EA59BD2F71C0BCA4F91138ABA25350A1", RoleId = 1, UserName = "admin" },
                        new { Id = 2L, DateCreated = new DateTime(2021, 7, 12, 11, 36, 8, 584, DateTimeKind.Local).AddTicks(8779), DateUpdated = new DateTime(2021, 7, 12, 11, 36, 8, 584, DateTimeKind.Local).AddTicks(8785), FirstName = "Super", IsActive = true, LastName = "Agent", Password = "36B1B1F125095BA195B97BFFCE9A32B3EA59BD2F71C0BCA4F91138ABA25350A1", RoleId = 2, UserName = "agent" }
                    );
                });

            modelBuilder.Entity("FenneVia.Core.EventLog", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<DateTime>("DateCreated");

                    b.Property<string>("DetectionImage");

                    b.Property<string>("IP");

                    b.Property<bool>("IsSuccess");

                    b.Property<string>("LivenessCheckImages");

                    b.Property<string>("SearchText");

                    b.Property<string>("Type");

                    b.Property<string>("VPensionerId");

                    b.Property<string>("VerificationImages");

                    b.HasKey("Id");

                    b.ToTable("EventLogs");
                });

            modelBuilder.Entity("FenneVia.Core.FieldEventLog", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<long>("AgentId");

                    b.Property<DateTime>("DateCreated");

                    b.Property<DateTime>("DateUpdated");

                    b.Property<DateTime>("DesktopLogDateCreated");

                    b.Property<long>("DesktopLogId");

                    b.Property<string>("IP");

                    b.Property<string>("SearchText");

                    b.Property<string>("Status");

                    b.Property<string>("Type");

                    b.Property<string>("VPensionerId");

                    b.HasKey("Id");

                    b.ToTable("FieldEventLogs");
                });

            modelBuilder.Entity("FenneVia.Core.FieldVerificationLog", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<long>("AgentId");

                    b.Property<string>("ContactEmailAddress");

                    b.Property<DateTime>("DateCreated");

                    b.Property<DateTime>("DateUpdated");

                    b.Property<DateTime>("DesktopLogDateCreated");

                    b.Property<long>("DesktopLogId");

                    b.Property<string>("IP");

                    b.Property<bool>("IsVerificationComplete");

                    b.Property<byte[]>("RightThumb");

                    b.Property<string>("VPensionerId");

                    b.Property<string>("VerificationNumber");

                    b.HasKey("Id");

                    b.ToTable("FieldVerificationLogs");
                });

            modelBuilder.Entity("FenneVia.Core.Pensioner", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<string>("AccountNumber");

                    b.Property<string>("BVN");

                    b.Property<DateTime>("DateCreated");

                    b.Property<string>("FirstName");

                    b.Property<string>("Gender");

                    b.Property<string>("OtherName");

                    b.Property<string>("PensionNumber");

                    b.Property<byte[]>("PhotoImage");

                    b.Property<string>("Surname");

                    b.Property<string>("VerificationID");

                    b.HasKey("Id");

                    b.ToTable("Pensioners");
                });

            modelBuilder.Entity("FenneVia.Core.PensionerFingerPrint", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<DateTime>("DateCreated");

                    b.Property<DateTime>("DateUpdated");

                    b.Property<byte[]>("LeftThumb");

                    b.Property<long>("PensionerId");

                    b.Property<byte[]>("RightThumb");

                    b.HasKey("Id");

                    b.ToTable("PensionerFingerPrints");
                });

            modelBuilder.Entity("FenneVia.Core.PensionerImage", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<DateTime>("DateCreated");

                    b.Property<int>("PensionerId");

                    b.Property<byte[]>("PhotoImage");

                    b.HasKey("Id");

                    b.HasIndex("PensionerId");

                    b.ToTable("PensionerImages");
                });

            modelBuilder.Entity("FenneVia.Core.PensionerNok", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<DateTime>("DateCreated");

                    b.Property<DateTime>("DateUpdated");

                    b.Property<string>("EmailAddress");

                    b.Property<string>("FirstName");

                    b.Property<string>("LastName");

                    b.Property<string>("MiddleName");

                    b.Property<string>("PensionerNumber");

                    b.Property<string>("PhoneNumber");

                    b.Property<string>("Relationship");

                    b.Property<string>("ResidentialAddress");

                    b.HasKey("Id");

                    b.ToTable("PensionerNoks");
                });

            modelBuilder.Entity("FenneVia.Core.VPensionerImage", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<DateTime>("DateCreated");

                    b.Property<byte[]>("PhotoImage");

                    b.Property<string>("VPensionerId");

                    b.HasKey("Id");

                    b.ToTable("VPensionerImages");
                });

            modelBuilder.Entity("FenneVia.Core.VPensionerNOKUpdate", b =>
                {
                    b.Property<long>("Id")
                        .ValueGeneratedOnAdd()
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<DateTime>("DateCreated");

                    b.Property<DateTime>("DateUpdated");

                    b.Property<DateTime?>("DesktopLogDateCreated");

                    b.Property<long?>("DesktopLogId");

                    b.Property<string>("IP");

                    b.Property<bool>("IsApproved");

                    b.Property<string>("NOKEmailAddress");

                    b.Property<string>("NOKFirstName");

                    b.Property<string>("NOKLastName");

                    b.Property<string>("NOKMiddleName");

                    b.Property<string>("NOKPhoneNumber");

                    b.Property<string>("NOKRelationship");

                    b.Property<string>("NOKResidentialAddress");

                    b.Property<string>("NokId");

                    b.Property<string>("PensionerEmailAddress");

                    b.Property<string>("PensionerFirstName");

                    b.Property<string>("PensionerLastName");

                    b.Property<string>("PensionerMiddleName");

                    b.Property<string>("PensionerNumber");

                    b.Property<string>("PensionerPhoneNumber");

                    b.Property<string>("PensionerResidentialAddress");

                    b.Property<string>("VPensionerId");

                    b.HasKey("Id");

                    b.ToTable("VPensionerNOKUpdates");
                });

            modelBuilder.Entity("FenneVia.Core.VPensionerVerificationLog", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasAnnotation("SqlServer:ValueGenerationStrategy", Microsoft.EntityFrameworkCore.Metadata.SqlServerValueGenerationStrategy.IdentityColumn);

                    b.Property<DateTime>("DateCreated");

                    b.Property<string>("VPensionerId");

                    b.Property<string>("VerificationId");

                    b.HasKey("Id");

                    b.ToTable("VPensionerVerificationLogs");
                });

            modelBuilder.Entity("FenneVia.Core.PensionerImage", b =>
                {
                    b.HasOne("FenneVia.Core.Pensioner", "Pensioner")
                        .WithMany("PensionerImages")
                        .HasForeignKey("PensionerId")
                        .OnDelete(DeleteBehavior.Cascade);
                });
#pragma warning restore 612, 618
        }
    }
}
