/*
 * Holds the payload of an AcarsPluginRequest as a tagged union of either a DatarefRequest or an
 * AirportRequest. A one-byte Discriminator records which case was stored and a single object field
 * holds the value, so every checked read compares the tag before casting. Callers build it through
 * the constructors or implicit conversions. They read it through the Item properties, TryGet,
 * Accept with a visitor, or Match with one delegate per case.
 */
using FlatSharp;
using FlatSharp.Attributes;
using FlatSharp.Internal;
using System;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Acars.Models.SimClient.Messages
{
    /// <summary>
    /// As a struct, default(RequestData) has Discriminator 0, which is Kind NONE with no value;
    /// reading either case from it, or calling Accept or Match, throws.
    /// </summary>
    public struct RequestData :
                IFlatBufferUnion<DatarefRequest, AirportRequest>
    {
        /// <summary>
        /// These numbers are the union tags: 0 marks the empty case, and datarefs and airport take
        /// 1 and 2, the same values the switch statements below test.
        /// </summary>
        public enum ItemKind : byte
        {
            datarefs = 1,
            airport = 2,
            NONE = 0,
        }

        public ItemKind Kind => (ItemKind)this.Discriminator;

        public byte Discriminator { get; }
        /// <summary>
        /// Typed only as object; the Discriminator alone decides which cast below is valid.
        /// </summary>
        private readonly object value;

        public RequestData(global::Acars.Models.SimClient.Messages.DatarefRequest value)
        {
            // Null is rejected so that a non-zero tag always has a value behind it.
            if (value == null)
            {
                FSThrow.ArgumentNull(nameof(value));
            }

            this.Discriminator = (byte)ItemKind.datarefs;
            this.value = value;
        }

        /// <summary>
        /// Lets a DatarefRequest be assigned wherever a RequestData is expected, with the same null
        /// check.
        /// </summary>
        public static implicit operator RequestData (global::Acars.Models.SimClient.Messages.DatarefRequest value)
        {
            return new RequestData(value);
        }

        /// <summary>
        /// Casts without checking the tag; every caller below reaches it only after testing the
        /// Discriminator.
        /// </summary>
        private global::Acars.Models.SimClient.Messages.DatarefRequest UncheckedGetItem1() => (global::Acars.Models.SimClient.Messages.DatarefRequest)this.value;

        public global::Acars.Models.SimClient.Messages.DatarefRequest datarefs => Item1;
        /// <summary>
        /// Throws when another case is held. For example, a union built from an AirportRequest has
        /// Discriminator 2, so reading Item1 or datarefs throws.
        /// </summary>
        public global::Acars.Models.SimClient.Messages.DatarefRequest Item1
        {
            get
            {
                if (this.Discriminator != 1)
                {
                    FSThrow.InvalidOperation_UnionIsNotOfType();
                }

                return this.UncheckedGetItem1();
            }
        }

        /// <summary>
        /// Non-throwing read: returns false and sets value to null when the tag is anything but 1.
        /// </summary>
        public bool TryGet([NotNullWhen(true)] out global::Acars.Models.SimClient.Messages.DatarefRequest value)
        {
            if (this.Discriminator != 1)
            {
                value = null;
                return false;
            }

            value = UncheckedGetItem1();
            return true;
        }

        /// <summary>
        /// Stores tag 2 and rejects null, mirroring the DatarefRequest constructor.
        /// </summary>
        public RequestData(global::Acars.Models.SimClient.Messages.AirportRequest value)
        {
            if (value == null)
            {
                FSThrow.ArgumentNull(nameof(value));
            }

            this.Discriminator = (byte)ItemKind.airport;
            this.value = value;
        }

        public static implicit operator RequestData (global::Acars.Models.SimClient.Messages.AirportRequest value)
        {
            return new RequestData(value);
        }

        private global::Acars.Models.SimClient.Messages.AirportRequest UncheckedGetItem2() => (global::Acars.Models.SimClient.Messages.AirportRequest)this.value;

        public global::Acars.Models.SimClient.Messages.AirportRequest airport => Item2;
        /// <summary>
        /// Throws unless the tag is 2; airport is an alias for this property.
        /// </summary>
        public global::Acars.Models.SimClient.Messages.AirportRequest Item2
        {
            get
            {
                if (this.Discriminator != 2)
                {
                    FSThrow.InvalidOperation_UnionIsNotOfType();
                }

                return this.UncheckedGetItem2();
            }
        }

        /// <summary>
        /// Returns false with null unless the tag is 2, so it is safe to call on a default value.
        /// </summary>
        public bool TryGet([NotNullWhen(true)] out global::Acars.Models.SimClient.Messages.AirportRequest value)
        {
            if (this.Discriminator != 2)
            {
                value = null;
                return false;
            }

            value = UncheckedGetItem2();
            return true;
        }


        public TReturn Accept<TVisitor, TReturn>(TVisitor visitor)
                        where TVisitor : IFlatBufferUnionVisitor<TReturn, global::Acars.Models.SimClient.Messages.DatarefRequest, global::Acars.Models.SimClient.Messages.AirportRequest>
        {
            // Dispatches on the tag to the visitor overload for that case; any other tag,
            // including 0 from a default value, throws.
            switch (this.Discriminator)
            {
                case 1: return visitor.Visit(this.UncheckedGetItem1());
                case 2: return visitor.Visit(this.UncheckedGetItem2());
                default: FSThrow.InvalidOperation_InvalidUnionDiscriminator<RequestData>(this.Discriminator); return default;
            }
        }

        /// <summary>
        /// Same dispatch with one delegate per case; only the delegate for the held case is
        /// invoked.
        /// </summary>
        public TReturn Match<TReturn>(
                        Func<global::Acars.Models.SimClient.Messages.DatarefRequest, TReturn> casedatarefs,
            Func<global::Acars.Models.SimClient.Messages.AirportRequest, TReturn> caseairport)
        {
            switch (this.Discriminator)
            {
                case 1: return casedatarefs(this.UncheckedGetItem1());
                case 2: return caseairport(this.UncheckedGetItem2());
                default: FSThrow.InvalidOperation_InvalidUnionDiscriminator<RequestData>(this.Discriminator); return default;
            }
        }
    }
}
