// Namespaces the map files import; the icons live under Resources/Images (embedded).
namespace Acars.Map.Helpers
{
}

namespace Acars.Map.Renderer
{
}

namespace Acars.Map.Resources
{
}
