/*
 * Holds a fixed count of samples, 60 by default, and skips a sample whose position equals the last
 * one stored.
 */
using BRILEVIO.Utilities.FixedQueue;

namespace Acars.Models.SimClient;

public class AcarsDataTimeSeries(int size) : FixedQueue<AcarsDataRequest>(size)
{
    public AcarsDataTimeSeries() : this(60)
    {
    }

    public new void Add(AcarsDataRequest data)
    {
        // First item? Add
        if (Queue.Count == 0)
        {
            base.Add(data);
            return;
        }

        // Do not add items that are the same
        if (Queue.Last != null && Queue.Last.Value.Equals(data))
        {
            return;
        }
        
        base.Add(data);
    }
    
    /// <summary>
    /// The seconds value is passed unchanged as an index into the queue.
    /// </summary>
    public (AcarsDataRequest?, AcarsDataRequest?) GetFromTime(int seconds) => GetFromIndex(seconds);
}
