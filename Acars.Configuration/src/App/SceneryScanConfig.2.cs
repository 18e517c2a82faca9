using System.Collections.Generic;
using Reinforced.Typings.Attributes;

namespace Acars.Configuration.App
{
    /// <summary>
    /// Scenery scanning configuration settings.
    /// </summary>
    public sealed class SceneryScanConfig
    {
        /// <summary>
        /// Gets the list of excluded airports (e.g., ["KIAD", "KYIP"]).
        /// </summary>
        public List<string> ExcludedAirports { get; set; } = [];

        /// <summary>
        /// Gets or sets the runway width multiplier used during scenery scanning.
        /// </summary>
        public double RunwayWidthMultiplier { get; set; }

        /// <summary>
        /// Gets or sets the runway length multiplier used during scenery scanning.
        /// </summary>
        public double RunwayLengthMultiplier { get; set; }

        /// <summary>
        /// Gets or sets the number of nearby airports to consider within a search radius.
        /// </summary>
        public int AirportClosebyCount { get; set; }

        /// <summary>
        /// Gets or sets the search radius (in nautical miles) used to find nearby airports.
        /// </summary>
        public int AirportCloseByNM { get; set; }
    }
}
