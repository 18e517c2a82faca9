/*
 * Value record carrying the path of a banner that has loaded.
 */
namespace Acars.Handlers.Events; 
public record struct BannerLoaded(string path);
