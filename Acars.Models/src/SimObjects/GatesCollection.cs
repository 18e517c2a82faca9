namespace Acars.Models.SimObjects;

public class GatesCollection : List<Gate>
{
    /// <summary>
    ///     Initializes a new instance of the <see cref="GatesCollection" /> class.
    /// </summary>
    public GatesCollection()
    {
    }

    /// <summary>
    ///     Initializes a new instance of the <see cref="GatesCollection" /> class.
    /// </summary>
    public GatesCollection(IEnumerable<Gate> gates) : base(gates)
    {
    }

    /// <summary>
    /// Gets the gate with the given ID - the Name, e.g. "A2", in the list.
    /// </summary>
    /// <param name="ID"></param>
    /// <returns></returns>
    public Gate this[string ID] => Find(g => g.Name == ID);
}
