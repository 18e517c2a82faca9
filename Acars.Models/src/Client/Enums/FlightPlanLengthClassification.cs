/*
 * Sorts flight plans into short, medium or long, ascending by value.
 */
namespace Acars.Models.Client.Enums;

public enum FlightPlanLengthClassification {
  Short = 0,
  Medium = 1,
  Long = 2
}
