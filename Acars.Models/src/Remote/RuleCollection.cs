/*
 * A rule list indexable by RemoteId, giving the first match or null.
 */
namespace Acars.Models.Remote;

public class RuleCollection : List<Rule>
{
	public Rule? this[string id] => Find(r => r.RemoteId == id);
}
