/*
 * Remote PIREP status codes, from 0 InProgress through 7 Paused.
 */
namespace Acars.Models.Remote.Enums;

public enum PirepStatus {
  InProgress = 0,
  Pending = 1,
  Accepted = 2,
  Cancelled = 3,
  Deleted = 4,
  Draft = 5,
  Rejected = 6,
  Paused = 7
}
