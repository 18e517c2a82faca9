/*
 * Holds either a dataref request or an airport request: Discriminator is 1 when Item1 is set and 2
 * when Item2 is set, and the other item is null.
 */
namespace Acars.Models.SimClient.Messages;

public struct RequestData
{
  public RequestData(DatarefRequest item)
  {
    Discriminator = 1;
    Item1 = item;
    Item2 = null;
  }

  public RequestData(AirportRequest item)
  {
    Discriminator = 2;
    Item1 = null;
    Item2 = item;
  }

  public byte Discriminator { get; }

  public DatarefRequest? Item1 { get; }

  public AirportRequest? Item2 { get; }
}
