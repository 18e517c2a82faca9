/*
 * Two group ids: Group1 is 0, and IdPriorityStandard holds a fixed large value.
 */
namespace Acars.SimClient.Windows.SimConnectClient;

public enum SimClientGroups
{
    Group1 = 0,
    IdPriorityStandard = 1900000000
}
