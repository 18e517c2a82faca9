/*
 * Bit flags for a PIREP; WentAbove10k is bit 0, value 1.
 */
namespace Acars.Models.Client.Enums;

public enum PirepFlag {
  None         = 0,
  WentAbove10k = 1 << 0
}
