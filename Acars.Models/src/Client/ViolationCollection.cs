namespace Acars.Models.Client;

/// <summary>
///     The `PIREP_VIOLATION` type.
/// </summary>
public class ViolationCollection : List<Violation>
{
}
