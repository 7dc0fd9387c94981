/*
 * Stores and queries pensioner records, their photos and event logs, and handles verification for
 * VPensioner records read from PensionersView. Verification uses three tables keyed by the
 * VPensioner id: image rows, verification logs and a single try-counter row. CanVerify and
 * GetNextConfirmationDate both start from the newest verification log and the
 * VerificationExpiryDuration setting. LogPensionerVerificationTry and
 * IsPensionerVerificationTryLocked share the TryCount setting as the attempt limit. Writes are
 * saved immediately with SaveChanges.
 */
using Microsoft.Extensions.Configuration;
using FenneVia.Core;
using FenneVia.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FenneVia.Repos
{
    public class PensionerRepo : IPensionerRepo
    {
        /// <summary>
        /// Source of the VerificationExpiryDuration and TryCount settings, read as integers on each
        /// call; Convert.ToInt32 turns a missing key into 0.
        /// </summary>
        private readonly IConfiguration configuration;

        public PensionerRepo(AppDbContext db, IConfiguration configuration)
        {
            Db = db;
            this.configuration = configuration;
        }

        public AppDbContext Db { get; }

        /// <summary>
        /// Id is read after SaveChanges, so any store-generated key is already set on the entity.
        /// </summary>
        public int AddNewPensioner(Pensioner pensioner)
        {
            Db.Pensioners.Add(pensioner);
            Db.SaveChanges();
            return pensioner.Id;
        }

        /// <summary>
        /// Returns the removed entity, or null with nothing saved when no pensioner has that id.
        /// </summary>
        public Pensioner DeletePensioner(int id)
        {
            Pensioner pensioner = Db.Pensioners.FirstOrDefault(p => p.Id == id);
            if (pensioner != null)
            {
                Db.Pensioners.Remove(pensioner);
                Db.SaveChanges();
            }
            return pensioner;
        }

        public Pensioner GetPensioner(int id)
        {
            return Db.Pensioners.FirstOrDefault(p => p.Id == id);
        }

        /// <summary>
        /// Matches the string against pension number, account number or BVN; with several matches
        /// and no ordering, which row comes first is left to the database.
        /// </summary>
        public Pensioner GetPensioner(string number)
        {
            return Db.Pensioners.Where(p => p.PensionNumber == number || p.AccountNumber == number || p.BVN == number).FirstOrDefault();
        }

        public IEnumerable<Pensioner> GetPensioners()
        {
            return Db.Pensioners;
        }

        /// <summary>
        /// Uses the same three-field match as GetPensioner(string), so true here means that lookup
        /// finds a row.
        /// </summary>
        public bool IsPensionerExist(string number)
        {
            return Db.Pensioners.Any(p => p.PensionNumber == number || p.AccountNumber == number || p.BVN == number);
        }

        /// <summary>
        /// Copies only the listed fields onto the tracked row; Id and other properties keep their
        /// stored values.
        /// </summary>
        public void UpdatePensioner(Pensioner pensioner)
        {
            Pensioner existing = Db.Pensioners.FirstOrDefault(p => p.Id == pensioner.Id);
            if (existing != null)
            {
                existing.PensionNumber = pensioner.PensionNumber;
                existing.Surname = pensioner.Surname;
                existing.FirstName = pensioner.FirstName;
                existing.OtherName = pensioner.OtherName;
                existing.Gender = pensioner.Gender;
                existing.AccountNumber = pensioner.AccountNumber;
                existing.BVN = pensioner.BVN;
                existing.VerificationID = pensioner.VerificationID;
            }
            Db.SaveChanges();
        }

        public void AddPensionerImage(int pensionerId, byte[] img)
        {
            Db.PensionerImages.Add(new PensionerImage
            {
                PensionerId = pensionerId,
                PhotoImage = img,
                DateCreated = DateTime.Now
            });
            Db.SaveChanges();
        }

        public int GetMaxId()
        {
            return Db.Pensioners.Select(p => p.Id).Max();
        }

        public void LogEvent(EventLog log)
        {
            Db.EventLogs.Add(log);
            Db.SaveChanges();
        }

        public int GetVerificationExpiryDuration()
        {
            return Convert.ToInt32(configuration["VerificationExpiryDuration"]);
        }

        /// <summary>
        /// A VPensioner with no stored images may verify at once. Otherwise the newest verification
        /// log must be at least VerificationExpiryDuration months old, each month counted as 30
        /// days: with a setting of 3 the limit is 3 × 30 × 24 = 2160 hours, so a log 2000 hours old
        /// gives false and one 2200 hours old gives true.
        /// </summary>
        public bool CanVerify(string id)
        {
            int created = Db.VPensionerImages.Where(l => l.VPensionerId == id).Count();
            if (created == 0) { return true; }

            DateTime? expiryDate = Db.VPensionerVerificationLogs
                                               .Where(l => l.VPensionerId == id)
                                               .OrderByDescending(l => l.DateCreated)
                                               .FirstOrDefault()
                                               ?.DateCreated;
            // With no log, the start falls back to the earliest date, so the wait counts as over.
            var timeSpan = DateTime.Now.Subtract(expiryDate ?? DateTime.MinValue);
            if (timeSpan.TotalHours < GetVerificationExpiryDuration() * 30 * 24)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Expects at least one verification log for the id, since .Value is read directly.
        /// AddMonths uses calendar months while CanVerify counts 30-day months, so the two dates
        /// can differ by a few days.
        /// </summary>
        public string GetNextConfirmationDate(string id)
        {
            DateTime? expiryDate = Db.VPensionerVerificationLogs
                                               .Where(l => l.VPensionerId == id)
                                               .OrderByDescending(l => l.DateCreated)
                                               .FirstOrDefault()
                                               ?.DateCreated;
            return expiryDate.Value.AddMonths(Convert.ToInt32(configuration["VerificationExpiryDuration"])).ToLongDateString();
        }

        /// <summary>
        /// Unlike GetPensioner(string), both the pensioner number and the account number must
        /// match.
        /// </summary>
        public VPensioner GetVPensioner(string pensionerNumber, string search)
        {
            return Db.PensionersView.Where(p => p.PensionerNumber == pensionerNumber && p.AccountNumber == search).FirstOrDefault();
        }

        public IEnumerable<VPensioner> GetVPensioners()
        {
            return Db.PensionersView;
        }

        public VPensioner FindVPensioner(string id)
        {
            return Db.PensionersView.FirstOrDefault(p => p.Id == id);
        }

        public bool IsVPensionerExist(string pensionerNumber, string search)
        {
            return Db.PensionersView.Any(p => p.PensionerNumber == pensionerNumber && p.AccountNumber == search);
        }

        public bool IsVPensionerNumberExist(string number)
        {
            return Db.PensionersView.Any(p => p.PensionerNumber == number);
        }

        public void AddVPensionerImage(string vPensionerId, byte[] img)
        {
            Db.VPensionerImages.Add(new VPensionerImage
            {
                PhotoImage = img,
                VPensionerId = vPensionerId,
                DateCreated = DateTime.Now
            });
            Db.SaveChanges();
        }

        public IEnumerable<VPensionerImage> GetVPensionerImages(string vPensionerId)
        {
            return Db.VPensionerImages.Where(i => i.VPensionerId == vPensionerId).OrderByDescending(i => i.DateCreated);
        }

        public VPensionerVerificationLog GetRecentVPensionerVerificationLog(string vPensionerId)
        {
            return Db.VPensionerVerificationLogs.Where(v => v.VPensionerId == vPensionerId).OrderByDescending(l => l.DateCreated).FirstOrDefault();
        }

        /// <summary>
        /// The new row's DateCreated makes it the newest log that CanVerify and
        /// GetRecentVPensionerVerificationLog read.
        /// </summary>
        public void AddVPensionerVerificationLog(string vPensionerId, string verificationId, int duration, string ip, string device, string medium)
        {
            Db.VPensionerVerificationLogs.Add(new VPensionerVerificationLog
            {
                VerificationId = verificationId,
                VPensionerId = vPensionerId,
                DateCreated = DateTime.Now,
                Duration = duration,
                IP = ip,
                DeviceUsed = device,
                Medium = medium
            });
            Db.SaveChanges();
        }

        /// <summary>
        /// Looks the log up by VPensioner id and code, so the code must be the verificationId given
        /// to AddVPensionerVerificationLog.
        /// </summary>
        public void UpdateVPensionerVerificationLog(string vPensionerId, string code, string smsResponse)
        {
            var log = Db.VPensionerVerificationLogs.Where(x => x.VPensionerId.Equals(vPensionerId)
                                          && x.VerificationId.Equals(code))
                                          .FirstOrDefault();
            log.SMSResponse = smsResponse;
            Db.SaveChanges();
        }

        /// <summary>
        /// Keeps one counter row per VPensioner and returns the tries left. With TryCount 3: the
        /// first call creates the row at 1 and returns 2, then 2 returns 1, then 3 returns 0; later
        /// calls leave it at 3 and keep returning 0.
        /// </summary>
        public int LogPensionerVerificationTry(string vPensionerId)
        {
            int vTryCount = Convert.ToInt32(configuration["TryCount"]);
            int tryCount = 0;
            var tries = Db.VPensionerVericationTries.Where(x => x.VPensionerId == vPensionerId).FirstOrDefault();
            if (tries == null)
            {
                Db.VPensionerVericationTries.Add(new VPensionerVericationTry
                {
                    VPensionerId = vPensionerId,
                    TryCount = 1,
                    DateCreated = DateTime.Now,
                    DateUpdated = DateTime.Now
                });
                Db.SaveChanges();
                tryCount = 1;
            }
            else
            {
                // Only increments while below the limit, so the stored count stops at the limit
                // instead of growing with each call.
                if (tries.TryCount < vTryCount)
                {
                    tries.TryCount = tries.TryCount + 1;
                    Db.SaveChanges();
                }
                tryCount = tries.TryCount;
            }

            return vTryCount - tryCount;
        }

        /// <summary>
        /// Locked once the counter reaches TryCount, the point where LogPensionerVerificationTry
        /// reports 0 tries left; no counter row means no tries yet.
        /// </summary>
        public bool IsPensionerVerificationTryLocked(string vPensionerId)
        {
            int vTryCount = Convert.ToInt32(configuration["TryCount"]);
            var tries = Db.VPensionerVericationTries.Where(x => x.VPensionerId == vPensionerId).FirstOrDefault();
            if (tries == null)
            {
                return false;
            }
            return tries.TryCount >= vTryCount;
        }
    }
}
