/*
 * A list of airlines whose string indexer returns the first one with a matching display Ident, or
 * null. The second constructor copies the given list.
 */
using System.Collections.Generic;

namespace Acars.Models.Client;

public class AirlineCollection : List<Airline>
{
    public AirlineCollection()
    {
        
    }

    public AirlineCollection(List<Airline> airlines) : base(airlines)
    {
        
    }
    public Airline? this[string ident] => Find(a => a.Ident == ident);
}
