namespace BRILEVIO.Scenery.Errors;

/// <summary>
/// A file a scenery source needs is missing; the message tells the user what to do.
/// </summary>
public class SceneryFileMissingException(string message) : Exception(message);
