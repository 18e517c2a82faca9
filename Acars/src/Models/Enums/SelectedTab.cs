/*
 * Lists the navigable tabs, with Description attributes giving each its display text. None has no
 * description.
 */
using System.ComponentModel;

namespace Acars.Models.Enums
{
    public enum SelectedTab
    {
        None,
        [Description("Dashboard")]
        Dashboard,
        /// <summary>
        /// Its display text is New Flight, which differs from the member name, so look it up by
        /// description rather than by name.
        /// </summary>
        [Description("New Flight")]
        FlightForm,
        [Description("Flight Search")]
        Search,
        [Description("Briefing")]
        Briefing,
        [Description("Map")]
        Map,
        [Description("Messages")]
        Messages,
        [Description("Summary")]
        Summary,
        [Description("Settings")]
        Settings,
        [Description("Action Button")]
        ActionButton,
        [Description("User")]
        User
    }
}
