/*
 * One startup step; it runs asynchronously and returns success or a StartupError.
 */
using BRILEVIO.Utilities;

namespace Acars.Startup;

public interface IStartupStep
{
	Task<OperationResult<StartupError>> ExecuteAsync(CancellationToken ct = default);
}
