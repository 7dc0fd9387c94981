using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using FenneVia.Data;

namespace FenneVia.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20210114014922_IDModification")]
    partial class IDModification
    {
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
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
