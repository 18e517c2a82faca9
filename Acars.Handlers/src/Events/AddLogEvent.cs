/*
 * Value record carrying one client log item to be added.
 */
namespace Acars.Handlers.Events; 
public record struct AddLogEvent(Models.Client.LogItem LogItem);
