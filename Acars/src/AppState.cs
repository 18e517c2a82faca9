/*
 * An empty type marked as a DataContract, with no members.
 */
using System.Runtime.Serialization;

namespace Acars;

[DataContract]
public class AppState
{
}
