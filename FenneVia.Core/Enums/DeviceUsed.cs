/*
 * String constants naming the device kinds that a log's DeviceUsed text can hold.
 */
namespace FenneVia.Core.Enums
{
  public class DeviceUsed
  {
    public const string HANDHELD = "HANDHELD";
    public const string DESKTOP = "DESKTOP";
  }
}
