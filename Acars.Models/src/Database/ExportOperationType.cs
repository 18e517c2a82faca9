/*
 * Holds export operation names as string constants, each equal to its own identifier.
 */
namespace Acars.Models.Database;

public static class ExportOperationType {
  public const string PropertyUpdate = "PropertyUpdate";
  public const string FieldUpdate    = "FieldUpdate";
  public const string PositionUpdate = "PositionUpdate";
  public const string LogUpdate      = "LogUpdate";
}
