/*
 * Traffic pattern direction for a runway: Left is zero and Right is one.
 */
namespace Acars.Models.SimObjects.Enums;

public enum RunwayPatternDirection {
  Left = 0,
  Right = 1,
} 
