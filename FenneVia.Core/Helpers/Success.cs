namespace FenneVia.Core.Helpers
{
  /// <summary>
  /// Answer of the API: whether the call succeeded and what it returns.
  /// </summary>
  public class Success
  {
    public bool IsSuccess { get; set; }
    public object Data { get; set; }
  }
}
