/*
 * A list of fares whose int indexer returns the first fare with that RemoteId, or null.
 */
using System.Collections.Generic;

namespace Acars.Models.Client;

public class FareCollection : List<Fare>
{
    public Fare? this[int id] => Find(fare => fare.RemoteId == id);
}
