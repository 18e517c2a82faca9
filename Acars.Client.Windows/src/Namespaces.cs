// Namespaces the client files import that hold no type (the files need nothing from them).
namespace Acars.Client.Windows.Commands
{
}

namespace Acars.Client.Windows.Enums
{
}

namespace Acars.Client.Windows.Interfaces
{
}

namespace Acars.Client.Windows.Services.NewManagers
{
}

namespace Acars.Client.Windows.Services.ServiceExtensions
{
}

namespace Acars.Client.Windows.ViewModels.Actions.PirepActions
{
}

namespace Acars.Client.Windows.Views.Windows
{
}

namespace Acars.DTOs.Converters
{
}

namespace Acars.Updates
{
}

namespace Acars.Managers.Helpers
{
}

namespace Acars.Models.Client.Acars
{
}

namespace Acars.Models.Client.DTO
{
}

namespace Acars.Models.Client.MainMenu
{
}

namespace Acars.Models.Client.Sim
{
}

namespace Acars.Models.Updater
{
}

namespace Acars.Models.Vpilot
{
}

namespace Acars.Models.SimClient.Structs
{
}

namespace VML.Sim.Models
{
}

namespace BRILEVIO.Scenery
{
}

