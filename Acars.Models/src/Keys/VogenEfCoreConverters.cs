using Vogen;

using pirepId = Acars.Models.Keys.PirepId;
using telemetryId = Acars.Models.Keys.TelemetryId;
using icaoCode = Acars.Models.Keys.IcaoCode;

namespace Acars.Models.Keys;

[EfCoreConverter<telemetryId>]
[EfCoreConverter<icaoCode>]
public partial class VogenEfCoreConverters
{
}
