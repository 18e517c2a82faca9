// Hand-written in place of the Dunet output for [Union] AirportOrNotFound (the generator is not served).
namespace Acars.Models.Responses;

public abstract partial record AirportOrNotFound
{
    private AirportOrNotFound() { }

    public static implicit operator AirportOrNotFound(Acars.Models.SimObjects.Airport airport) => new Found(airport);

    public abstract TMatchOutput Match<TMatchOutput>(
        Func<Found, TMatchOutput> found,
        Func<NotFound, TMatchOutput> notFound);

    public abstract void Match(Action<Found> found, Action<NotFound> notFound);

    public sealed partial record Found : AirportOrNotFound
    {
        public override TMatchOutput Match<TMatchOutput>(Func<Found, TMatchOutput> found, Func<NotFound, TMatchOutput> notFound) => found(this);
        public override void Match(Action<Found> found, Action<NotFound> notFound) => found(this);
    }

    public sealed partial record NotFound : AirportOrNotFound
    {
        public override TMatchOutput Match<TMatchOutput>(Func<Found, TMatchOutput> found, Func<NotFound, TMatchOutput> notFound) => notFound(this);
        public override void Match(Action<Found> found, Action<NotFound> notFound) => notFound(this);
    }
}
