/*
 * Holds the payload of an AcarsPluginResponse as a tagged union of four response kinds: version,
 * closest airports, airports, or dataref data. A one-byte Discriminator records which case was
 * stored and one object field holds the value, so each checked read compares the tag before
 * casting. Values enter through the four constructors or the matching implicit conversions. They
 * are read through the Item properties, the TryGet overloads, Accept with a visitor, or Match with
 * one delegate per case.
 */
using FlatSharp;
using FlatSharp.Attributes;
using FlatSharp.Internal;
using System;
using System.Collections.Concurrent;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Acars.Models.SimClient.Messages
{
    /// <summary>
    /// As a struct, default(ResponseData) has Discriminator 0, which is Kind NONE with no value;
    /// every typed getter, Accept and Match throw on it, while TryGet returns false.
    /// </summary>
    public struct ResponseData :
                IFlatBufferUnion<VersionResponse, ClosestAirportsResponse, AirportsResponse, DataRefResponse>
    {
        /// <summary>
        /// The numbers are the union tags tested by the switches below; the case names also name
        /// the types they hold, so VersionResponse is tag 1 through DataRefResponse at tag 4.
        /// </summary>
        public enum ItemKind : byte
        {
            VersionResponse = 1,
            ClosestAirportsResponse = 2,
            AirportsResponse = 3,
            DataRefResponse = 4,
            NONE = 0,
        }

        public ItemKind Kind => (ItemKind)this.Discriminator;

        public byte Discriminator { get; }
        /// <summary>
        /// Typed only as object; which cast is valid depends solely on the Discriminator.
        /// </summary>
        private readonly object value;

        /// <summary>
        /// Null is rejected so that a non-zero tag always has a value behind it.
        /// </summary>
        public ResponseData(global::Acars.Models.SimClient.Messages.VersionResponse value)
        {
            if (value == null)
            {
                FSThrow.ArgumentNull(nameof(value));
            }

            this.Discriminator = (byte)ItemKind.VersionResponse;
            this.value = value;
        }

        /// <summary>
        /// Lets a VersionResponse be assigned wherever a ResponseData is expected, such as the Data
        /// property of a response, with the same null check.
        /// </summary>
        public static implicit operator ResponseData (global::Acars.Models.SimClient.Messages.VersionResponse value)
        {
            return new ResponseData(value);
        }

        /// <summary>
        /// Casts without checking the tag; callers reach it only after testing the Discriminator.
        /// </summary>
        private global::Acars.Models.SimClient.Messages.VersionResponse UncheckedGetItem1() => (global::Acars.Models.SimClient.Messages.VersionResponse)this.value;

        public global::Acars.Models.SimClient.Messages.VersionResponse VersionResponse => Item1;
        /// <summary>
        /// Throws unless tag 1 is held. For example, a union built from an AirportsResponse carries
        /// tag 3, so reading Item1 throws while Item3 returns the value.
        /// </summary>
        public global::Acars.Models.SimClient.Messages.VersionResponse Item1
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
        public bool TryGet([NotNullWhen(true)] out global::Acars.Models.SimClient.Messages.VersionResponse value)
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
        /// Stores tag 2 after the same null check; the implicit conversion below calls this
        /// constructor.
        /// </summary>
        public ResponseData(global::Acars.Models.SimClient.Messages.ClosestAirportsResponse value)
        {
            if (value == null)
            {
                FSThrow.ArgumentNull(nameof(value));
            }

            this.Discriminator = (byte)ItemKind.ClosestAirportsResponse;
            this.value = value;
        }

        public static implicit operator ResponseData (global::Acars.Models.SimClient.Messages.ClosestAirportsResponse value)
        {
            return new ResponseData(value);
        }

        private global::Acars.Models.SimClient.Messages.ClosestAirportsResponse UncheckedGetItem2() => (global::Acars.Models.SimClient.Messages.ClosestAirportsResponse)this.value;

        public global::Acars.Models.SimClient.Messages.ClosestAirportsResponse ClosestAirportsResponse => Item2;
        /// <summary>
        /// Throws unless tag 2 is held; the ClosestAirportsResponse property above is an alias for
        /// it.
        /// </summary>
        public global::Acars.Models.SimClient.Messages.ClosestAirportsResponse Item2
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
        /// Returns false with null unless the tag is 2, so it can be tried on any value, including
        /// a default one.
        /// </summary>
        public bool TryGet([NotNullWhen(true)] out global::Acars.Models.SimClient.Messages.ClosestAirportsResponse value)
        {
            if (this.Discriminator != 2)
            {
                value = null;
                return false;
            }

            value = UncheckedGetItem2();
            return true;
        }

        /// <summary>
        /// Stores tag 3 after the same null check.
        /// </summary>
        public ResponseData(global::Acars.Models.SimClient.Messages.AirportsResponse value)
        {
            if (value == null)
            {
                FSThrow.ArgumentNull(nameof(value));
            }

            this.Discriminator = (byte)ItemKind.AirportsResponse;
            this.value = value;
        }

        public static implicit operator ResponseData (global::Acars.Models.SimClient.Messages.AirportsResponse value)
        {
            return new ResponseData(value);
        }

        private global::Acars.Models.SimClient.Messages.AirportsResponse UncheckedGetItem3() => (global::Acars.Models.SimClient.Messages.AirportsResponse)this.value;

        public global::Acars.Models.SimClient.Messages.AirportsResponse AirportsResponse => Item3;
        /// <summary>
        /// Throws unless tag 3 is held; the AirportsResponse property reads through here.
        /// </summary>
        public global::Acars.Models.SimClient.Messages.AirportsResponse Item3
        {
            get
            {
                if (this.Discriminator != 3)
                {
                    FSThrow.InvalidOperation_UnionIsNotOfType();
                }

                return this.UncheckedGetItem3();
            }
        }

        /// <summary>
        /// Returns false with null unless the tag is 3.
        /// </summary>
        public bool TryGet([NotNullWhen(true)] out global::Acars.Models.SimClient.Messages.AirportsResponse value)
        {
            if (this.Discriminator != 3)
            {
                value = null;
                return false;
            }

            value = UncheckedGetItem3();
            return true;
        }

        /// <summary>
        /// Stores tag 4 after the same null check.
        /// </summary>
        public ResponseData(global::Acars.Models.SimClient.Messages.DataRefResponse value)
        {
            if (value == null)
            {
                FSThrow.ArgumentNull(nameof(value));
            }

            this.Discriminator = (byte)ItemKind.DataRefResponse;
            this.value = value;
        }

        public static implicit operator ResponseData (global::Acars.Models.SimClient.Messages.DataRefResponse value)
        {
            return new ResponseData(value);
        }

        private global::Acars.Models.SimClient.Messages.DataRefResponse UncheckedGetItem4() => (global::Acars.Models.SimClient.Messages.DataRefResponse)this.value;

        public global::Acars.Models.SimClient.Messages.DataRefResponse DataRefResponse => Item4;
        /// <summary>
        /// Throws unless tag 4 is held; the DataRefResponse property reads through here.
        /// </summary>
        public global::Acars.Models.SimClient.Messages.DataRefResponse Item4
        {
            get
            {
                if (this.Discriminator != 4)
                {
                    FSThrow.InvalidOperation_UnionIsNotOfType();
                }

                return this.UncheckedGetItem4();
            }
        }

        /// <summary>
        /// Returns false with null unless the tag is 4.
        /// </summary>
        public bool TryGet([NotNullWhen(true)] out global::Acars.Models.SimClient.Messages.DataRefResponse value)
        {
            if (this.Discriminator != 4)
            {
                value = null;
                return false;
            }

            value = UncheckedGetItem4();
            return true;
        }


        public TReturn Accept<TVisitor, TReturn>(TVisitor visitor)
                        where TVisitor : IFlatBufferUnionVisitor<TReturn, global::Acars.Models.SimClient.Messages.VersionResponse, global::Acars.Models.SimClient.Messages.ClosestAirportsResponse, global::Acars.Models.SimClient.Messages.AirportsResponse, global::Acars.Models.SimClient.Messages.DataRefResponse>
        {
            // Picks the visitor overload for the held case; any other tag, including 0 from a
            // default value, throws.
            switch (this.Discriminator)
            {
                case 1: return visitor.Visit(this.UncheckedGetItem1());
                case 2: return visitor.Visit(this.UncheckedGetItem2());
                case 3: return visitor.Visit(this.UncheckedGetItem3());
                case 4: return visitor.Visit(this.UncheckedGetItem4());
                default: FSThrow.InvalidOperation_InvalidUnionDiscriminator<ResponseData>(this.Discriminator); return default;
            }
        }

        public TReturn Match<TReturn>(
                        Func<global::Acars.Models.SimClient.Messages.VersionResponse, TReturn> caseVersionResponse,
            Func<global::Acars.Models.SimClient.Messages.ClosestAirportsResponse, TReturn> caseClosestAirportsResponse,
            Func<global::Acars.Models.SimClient.Messages.AirportsResponse, TReturn> caseAirportsResponse,
            Func<global::Acars.Models.SimClient.Messages.DataRefResponse, TReturn> caseDataRefResponse)
        {
            // Same four-way dispatch with delegates; only the delegate for the held case runs, and
            // an unset union throws instead of calling any of them.
            switch (this.Discriminator)
            {
                case 1: return caseVersionResponse(this.UncheckedGetItem1());
                case 2: return caseClosestAirportsResponse(this.UncheckedGetItem2());
                case 3: return caseAirportsResponse(this.UncheckedGetItem3());
                case 4: return caseDataRefResponse(this.UncheckedGetItem4());
                default: FSThrow.InvalidOperation_InvalidUnionDiscriminator<ResponseData>(this.Discriminator); return default;
            }
        }
    }
}
