/*
 * Log entry categories; Display names give spaced labels for RuleViolation and PhaseChange.
 */
using System.ComponentModel.DataAnnotations;

namespace Acars.Models.Client;

public enum LogType {

  Info = 0,

  Error = 1,

  Event = 2,

  [Display(Name = "Rule Violation")]
  RuleViolation = 3,

  [Display(Name = "Phase Change")]
  PhaseChange = 4
}
