namespace Acars.Models.SimObjects;

/// <summary>
/// Exists so the helipads can be stored as their own collection type on Airport.
/// </summary>
public class HelipadsCollection : List<Helipad>
{
    /// <summary>
    ///     Initializes a new instance of the <see cref="HelipadsCollection" /> class.
    /// </summary>
    public HelipadsCollection()
    {
    }

    /// <summary>
    ///     Initializes a new instance of the <see cref="HelipadsCollection" /> class.
    /// </summary>
    public HelipadsCollection(IEnumerable<Helipad> helipad) : base(helipad)
    {
    }
}
