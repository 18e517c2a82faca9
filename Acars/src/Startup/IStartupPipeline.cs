/*
 * Declares running startup for a profile. It can report progress and returns success or a
 * StartupError.
 */
using Acars.Configuration;
using BRILEVIO.Utilities;

namespace Acars.Startup;

public interface IStartupPipeline
{
	Task<OperationResult<StartupError>> RunAsync(
		Profile profile,
		IProgress<StartupProgress>? progress = null,
		CancellationToken ct = default);
}
