// Stand-in for Mapsui (Mapsui.UI.IMapControl).
namespace Mapsui.UI;

public interface IMapControl : IDisposable
{
	Map? Map { get; set; }
}
