/*
 * Top-level kinds of ACARS log entry, int-backed and numbered from zero.
 */
namespace Acars.Models.Client.Enums;

public enum AcarsLogType : int {
  Telemetry            = 0,
  Event                = 1,
  DisplayLog           = 2,
  FeatureStateChange   = 3
}
