/*
 * Subtype codes for ACARS log entries, int-backed, with None as zero.
 */
namespace Acars.Models.Client.Enums;

public enum AcarsLogSubtype : int {
  None        = 0,
  StateChange = 1,
  StartPause  = 2,
  EndPause    = 3
}
