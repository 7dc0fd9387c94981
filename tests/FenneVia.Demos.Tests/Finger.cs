/*
 * Makes finger files with random contents, turns a file into the hash text that the FIR strings in
 * the tests are built from, and selects the finger on the reader through the FINGER_FILE
 * environment variable. It also reaches a form's private handlers and fields by reflection. Test
 * parallelization is turned off for the whole assembly, because the selected finger is
 * process-wide state that concurrent tests would overwrite.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FenneVia.Demos.Tests
{
  /// <summary>
  /// Puts a finger file on the reader stand-in, and reaches a form's own handlers and controls.
  /// </summary>
  internal static class Finger
  {
    public static string Make(string name)
    {
      string path = Path.Combine(Path.GetTempPath(), $"{name}-{Guid.NewGuid():N}.bin");
      // Sixteen random bytes make each file's content, and so its hash, practically unique.
      File.WriteAllBytes(path, Guid.NewGuid().ToByteArray());
      return path;
    }

    public static string Hash(string path)
    {
      // BitConverter writes dash-separated hex pairs. Dropping the dashes and lowercasing turns
      // bytes 0xAB, 0x01 into "ab01".
      using (var sha256 = SHA256.Create())
        return BitConverter.ToString(sha256.ComputeHash(File.ReadAllBytes(path))).Replace("-", "").ToLowerInvariant();
    }

    public static void On(string path)
    {
      Environment.SetEnvironmentVariable("FINGER_FILE", path);
    }

    public static void Click(Form form, string handler)
    {
      // Handlers are private instance methods taking a sender and EventArgs, and the form itself
      // is passed as the sender. A misspelled name makes GetMethod return null, and the call then
      // throws NullReferenceException.
      form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
    }

    public static T Control<T>(Form form, string field)
    {
      // Reads a private instance field and casts it; a wrong T throws InvalidCastException.
      return (T)form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
    }
  }
}
