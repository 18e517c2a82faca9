/*
 * Triggers passed to the state machine's Fire. Most move between flight phases; others file the
 * report, reset or go around.
 */
namespace Acars.Models.Enums;

public enum Triggers
{
    Initialize,
    StartBoarding,
    StartPushback,
    StartTaxiOut,
    StartTakeoff,
    StartInitialClimb,
    StartEnroute,
    StartApproach,
    StartFinal,
    StartLanding,
    StartTaxiIn,
    StartArrived,
    FileReport,
    ResetState,
    StartOnBlock,
    GoAround
}
