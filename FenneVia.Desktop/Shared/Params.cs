using System;

namespace FenneVia.Desktop.Shared
{
    /// <summary>
    /// The values of one confirmation session, handed from screen to screen.
    /// </summary>
    public static class Params
    {
        public static DateTime StartTime { get; set; }
        public static string PensionerId { get; set; }
        /// <summary>
        /// Last name, first name, middle name and e-mail address, in that order.
        /// </summary>
        public static string[] PensionerPersonalDetails { get; set; }
        public static byte[] PhotoImage { get; set; }
        public static string FingerprintTemplate { get; set; }
        public static string PensionerNumber { get; set; }
        public static string PensionerName { get; set; }
        public static string VerificationNumber { get; set; }
        /// <summary>
        /// Name of the success screen's button that was clicked: ButtonSendSMS or ButtonSendEmail.
        /// </summary>
        public static string SendWhatFromSuccessForm { get; set; }
    }
}
