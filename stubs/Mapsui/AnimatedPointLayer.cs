// Stand-in for Mapsui (Mapsui.Layers.AnimatedLayers.AnimatedPointLayer): shows the provider's latest points
// (no animation; the points jump to their new place).
using Mapsui.Animations;
using Mapsui.Extensions;
using Mapsui.Providers;

namespace Mapsui.Layers.AnimatedLayers;

public class AnimatedPointLayer : BaseLayer
{
	private readonly IProvider _dataSource;
	private List<IFeature> _features = [];

	public AnimatedPointLayer(IProvider dataSource)
	{
		_dataSource = dataSource;
		if (_dataSource is IDynamic dynamic)
			dynamic.DataChanged += async (_, _) => await UpdateDataAsync();
	}

	/// <summary>
	/// Neither this value nor Easing is ever read here, so points jump at once; Mapsui animates
	/// them over this many milliseconds.
	/// </summary>
	public int AnimationDuration { get; set; } = 1000;

	public Easing? Easing { get; set; } = Easing.CubicOut;

	public override MRect? Extent => _features.GetExtent();

	public async Task UpdateDataAsync()
	{
		var fetchInfo = new FetchInfo(new MRect(double.MinValue, double.MinValue, double.MaxValue, double.MaxValue), 1);
		_features = (await _dataSource.GetFeaturesAsync(fetchInfo)).ToList();
		DataHasChanged();
	}

	public override IEnumerable<IFeature> GetFeatures(MRect box, double resolution) => _features;
}
