/*
 * Value-type event that carries a single LogItem.
 */
using Acars.Models.Client;

namespace Acars.Events;

public record struct AddLogEvent(LogItem LogItem);
