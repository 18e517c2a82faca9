/*
 * Immutable value-type event record holding a single path string.
 */
namespace Acars.Events;

public record struct BannerLoaded(string path);
