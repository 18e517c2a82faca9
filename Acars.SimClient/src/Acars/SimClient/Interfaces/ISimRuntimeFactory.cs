/*
 * Builds an ISimRuntime for the simulator type it is given.
 */
using Acars.Configuration;
using Acars.Models.SimClient.Enums;
using Acars.SimClient.Enums;

namespace Acars.SimClient.Interfaces;

public interface ISimRuntimeFactory
{
    ISimRuntime Create(SimType simType);
}
