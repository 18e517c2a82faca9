/*
 * Flattens the subfleets' aircraft into one new collection. Each aircraft is linked to its
 * subfleet and given that subfleet's fares.
 */
namespace Acars.Models.Client;

public class SubfleetCollection : List<Subfleet>
{
    public AircraftCollection Aircraft
    {
        get
        {
            var retAc = new AircraftCollection();
            foreach (var sub in this)
            {
                if (sub.Aircraft == null)
                {
                    continue;
                }

                foreach (var ac in sub.Aircraft)
                {
                    ac.SetSubfleet(sub);
                    // Aircraft of a subfleet whose Fares is null still get their subfleet set, but
                    // they are left out of the result.
                    if (sub.Fares == null)
                    {
                        continue;
                    }

                    ac.Fares = sub.Fares;
                    retAc.Add(ac);
                }
            }

            return retAc;
        }
    }
}
