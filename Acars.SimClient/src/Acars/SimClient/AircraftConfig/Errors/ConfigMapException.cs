/*
 * Serializable exception that carries a caller-supplied message and nothing more.
 */
namespace Acars.SimClient.AircraftConfig.Errors;

[Serializable]
public class ConfigMapException(string message) : Exception(message) { }
