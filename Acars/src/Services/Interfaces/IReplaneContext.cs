/*
 * Declares builders for a bootstrap Replane context and a regular one.
 */
using Replane;

namespace Acars.Services.Interfaces;


public interface IReplaneContext
{
    ReplaneContext BuildBootstrapContext();
    ReplaneContext BuildContext();
}
