/*
 * Value record with no data, signalling that a downgrade prompt is wanted.
 */
namespace Acars.Handlers.Events; 
public record struct PromptForDowngrade;
