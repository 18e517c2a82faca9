/*
 * A list of aircraft whose string indexer returns the first one with that Name, or null.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Acars.Models.Client;

public class AircraftCollection : List<Aircraft>
{
    public Aircraft? this[string name] => Find(a => a.Name == name);
}
