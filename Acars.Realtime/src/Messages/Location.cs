/*
 * Carries an id, ident, latitude and longitude, serialized by MessagePack under the integer Key
 * numbers, so renumbering a key changes the wire layout.
 */
using MessagePack;
using OneOf;

namespace Acars.Realtime.Messages
{
    [MessagePackObject(false)]
    [GenerateOneOf]
    public partial class Location: ChannelMessage
    {

        [Key(0)]
        public string Id { get; set; }

        [Key(1)]
        public string Ident { get; set; }

        [Key(2)]
        public double Latitude { get; set; }
        
        [Key(3)]
        public double Longitude { get; set; }
        
        
    }
}
