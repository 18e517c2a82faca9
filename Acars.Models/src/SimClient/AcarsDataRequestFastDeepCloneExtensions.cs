/*
 * Produces independent copies of an AcarsDataRequest. Scalar members are assigned straight across,
 * while the three arrays and the feature dictionary are rebuilt through the private helpers at the
 * bottom, so writes to the copy's collections never reach the source. FastDeepClone builds the
 * copy in a single object initializer. InternalFastDeepClone copies the same members one by one,
 * but first checks an optional clone state, so a source already copied within that state yields
 * the earlier copy instead of a new one. Both return null for a null source, and each helper also
 * passes null through unchanged.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

#pragma warning disable CS1591
#pragma warning disable CS1998
#pragma warning disable CS8604
#pragma warning disable CS8610
#pragma warning disable CS8669
namespace Acars.Models.SimClient
{
    public static class AcarsDataRequestFastDeepCloneExtensions
    {
        /// <summary>
        /// The attribute lets nullable analysis treat the result as non-null whenever the argument
        /// is non-null, which matches the early return below.
        /// </summary>
        [return: global::System.Diagnostics.CodeAnalysis.NotNullIfNotNull("source")]
        public static AcarsDataRequest FastDeepClone(this AcarsDataRequest source)
        {
            if (source == null)
            {
                return null;
            }
            // Only the members named in this initializer are copied; a member added to
            // AcarsDataRequest but missing here keeps its default in the copy. The same list is
            // repeated in InternalFastDeepClone, so the two must be changed together.
            // EngineN2Percent, EngineFuelFlow, Throttles and Features get fresh collections, while
            // every other member is assigned as-is.
            return new AcarsDataRequest { IsFilled = source.IsFilled, Paused = source.Paused, Replay = source.Replay, Latitude = source.Latitude, Longitude = source.Longitude, Pitch = source.Pitch, Bank = source.Bank, Heading = source.Heading, HeadingMagnetic = source.HeadingMagnetic, MagVar = source.MagVar, GroundAltitude = source.GroundAltitude, PlaneAltitude = source.PlaneAltitude, GroundSpeed = source.GroundSpeed, IndicatedAirspeed = source.IndicatedAirspeed, AirspeedRedline = source.AirspeedRedline, VerticalSpeed = source.VerticalSpeed, VerticalSpeedTouchdown = source.VerticalSpeedTouchdown, UnlimitedFuel = source.UnlimitedFuel, FuelQuantity = source.FuelQuantity, TotalWeight = source.TotalWeight, PayloadWeight = source.PayloadWeight, EmptyWeight = source.EmptyWeight, ZeroFuelWeight = source.ZeroFuelWeight, OnGround = source.OnGround, ParkBrake = source.ParkBrake, SimRate = source.SimRate, SimGroundSpeed = source.SimGroundSpeed, SlewActive = source.SlewActive, GearUp = source.GearUp, OverspeedWarning = source.OverspeedWarning, StallWarning = source.StallWarning, GForce = source.GForce, GForceTouchDown = source.GForceTouchDown, EngineType = source.EngineType, EngineCount = source.EngineCount, EngineN2Percent = FastClonerSgClonefloat__(source.EngineN2Percent), EngineFuelFlow = FastClonerSgCloneUnitsNet_MassFlow__(source.EngineFuelFlow), N1Percent = source.N1Percent, Throttles = FastClonerSgClonedouble__(source.Throttles), EngineRpm = source.EngineRpm, EngineMaxRpm = source.EngineMaxRpm, ThrottlePct = source.ThrottlePct, Engine1ThrottlePct = source.Engine1ThrottlePct, Engine2ThrottlePct = source.Engine2ThrottlePct, Engine3ThrottlePct = source.Engine3ThrottlePct, Engine4ThrottlePct = source.Engine4ThrottlePct, Flaps = source.Flaps, SpoilersArmed = source.SpoilersArmed, SpoilerPosition = source.SpoilerPosition, Features = FastClonerSgCloneSystem_Collections_Generic_Dictionary_Acars_Models_SimClient_Enums_AircraftFeature__bool__(source.Features), BeaconLights = source.BeaconLights, NavigationLights = source.NavigationLights, StrobeLights = source.StrobeLights, LandingLights = source.LandingLights, LogoLights = source.LogoLights, TaxiLights = source.TaxiLights, WingLights = source.WingLights, TransponderCode = source.TransponderCode, Id = source.Id, DateTime = source.DateTime, DateTimeSystem = source.DateTimeSystem };
        }

        /// <summary>
        /// Variant for callers that carry a clone state across a larger copy; with a null state it
        /// produces the same result as FastDeepClone.
        /// </summary>
        internal static AcarsDataRequest InternalFastDeepClone(this AcarsDataRequest source, global::FastCloner.SourceGenerator.Shared.FcGeneratedCloneState state)
        {
            if (source == null)
            {
                return null;
            }
            object sourceKnownRef;
            // Looking up the source first means an instance reached twice within the same state is
            // copied only once, and each reference to it ends up pointing at that single copy.
            if (state is not null)
            {
                sourceKnownRef = state.GetKnownRef(source);
                if (sourceKnownRef is not null)
                {
                    // The cast holds because the only entry this method stores for an
                    // AcarsDataRequest source is its AcarsDataRequest copy.
                    return (AcarsDataRequest)sourceKnownRef;
                }
            }
            AcarsDataRequest result;
            result = new AcarsDataRequest();
            // The new object is registered before any member is filled in, so a lookup for this
            // same source made while the copy is still in progress finds it instead of starting a
            // second copy.
            state?.AddKnownRef(source, result);
            result.IsFilled = source.IsFilled;
            result.Paused = source.Paused;
            result.Replay = source.Replay;
            result.Latitude = source.Latitude;
            result.Longitude = source.Longitude;
            result.Pitch = source.Pitch;
            result.Bank = source.Bank;
            result.Heading = source.Heading;
            result.HeadingMagnetic = source.HeadingMagnetic;
            result.MagVar = source.MagVar;
            result.GroundAltitude = source.GroundAltitude;
            result.PlaneAltitude = source.PlaneAltitude;
            result.GroundSpeed = source.GroundSpeed;
            result.IndicatedAirspeed = source.IndicatedAirspeed;
            result.AirspeedRedline = source.AirspeedRedline;
            result.VerticalSpeed = source.VerticalSpeed;
            result.VerticalSpeedTouchdown = source.VerticalSpeedTouchdown;
            result.UnlimitedFuel = source.UnlimitedFuel;
            result.FuelQuantity = source.FuelQuantity;
            result.TotalWeight = source.TotalWeight;
            result.PayloadWeight = source.PayloadWeight;
            result.EmptyWeight = source.EmptyWeight;
            result.ZeroFuelWeight = source.ZeroFuelWeight;
            result.OnGround = source.OnGround;
            result.ParkBrake = source.ParkBrake;
            result.SimRate = source.SimRate;
            result.SimGroundSpeed = source.SimGroundSpeed;
            result.SlewActive = source.SlewActive;
            result.GearUp = source.GearUp;
            result.OverspeedWarning = source.OverspeedWarning;
            result.StallWarning = source.StallWarning;
            result.GForce = source.GForce;
            result.GForceTouchDown = source.GForceTouchDown;
            result.EngineType = source.EngineType;
            result.EngineCount = source.EngineCount;
            // Arrays go through the helpers so the copy gets its own storage; assigning them
            // directly would let a write through either object's array show up in the other.
            result.EngineN2Percent = FastClonerSgClonefloat__(source.EngineN2Percent);
            result.EngineFuelFlow = FastClonerSgCloneUnitsNet_MassFlow__(source.EngineFuelFlow);
            result.N1Percent = source.N1Percent;
            result.Throttles = FastClonerSgClonedouble__(source.Throttles);
            result.EngineRpm = source.EngineRpm;
            result.EngineMaxRpm = source.EngineMaxRpm;
            result.ThrottlePct = source.ThrottlePct;
            result.Engine1ThrottlePct = source.Engine1ThrottlePct;
            result.Engine2ThrottlePct = source.Engine2ThrottlePct;
            result.Engine3ThrottlePct = source.Engine3ThrottlePct;
            result.Engine4ThrottlePct = source.Engine4ThrottlePct;
            result.Flaps = source.Flaps;
            result.SpoilersArmed = source.SpoilersArmed;
            result.SpoilerPosition = source.SpoilerPosition;
            // Rebuilt rather than shared, so adding, removing or changing a feature entry on the
            // copy leaves the source dictionary untouched.
            result.Features = FastClonerSgCloneSystem_Collections_Generic_Dictionary_Acars_Models_SimClient_Enums_AircraftFeature__bool__(source.Features);
            result.BeaconLights = source.BeaconLights;
            result.NavigationLights = source.NavigationLights;
            result.StrobeLights = source.StrobeLights;
            result.LandingLights = source.LandingLights;
            result.LogoLights = source.LogoLights;
            result.TaxiLights = source.TaxiLights;
            result.WingLights = source.WingLights;
            result.TransponderCode = source.TransponderCode;
            result.Id = source.Id;
            result.DateTime = source.DateTime;
            result.DateTimeSystem = source.DateTimeSystem;
            return result;
        }

            /// <summary>
            /// Allocates an array of the same length and copies the elements with one Array.Copy.
            /// Float elements are values, so the result shares nothing with the source. An empty
            /// source yields a new empty array, not the same instance.
            /// </summary>
            static float[] FastClonerSgClonefloat__(float[] source)
            {
                if (source == null)
                {
                    return null;
                }
                float[] result;
                result = new float[source.Length];
                global::System.Array.Copy(source, result, source.Length);
                return result;
            }
            /// <summary>
            /// Same scheme as the float helper; UnitsNet's MassFlow is a value type, so the copied
            /// elements are independent values rather than shared references.
            /// </summary>
            static global::UnitsNet.MassFlow[] FastClonerSgCloneUnitsNet_MassFlow__(global::UnitsNet.MassFlow[] source)
            {
                if (source == null)
                {
                    return null;
                }
                global::UnitsNet.MassFlow[] result;
                result = new global::UnitsNet.MassFlow[source.Length];
                global::System.Array.Copy(source, result, source.Length);
                return result;
            }
            /// <summary>
            /// Same scheme for double arrays; for example, a source of {0.5, 1.0} becomes a
            /// distinct two-element array holding 0.5 and 1.0.
            /// </summary>
            static double[] FastClonerSgClonedouble__(double[] source)
            {
                if (source == null)
                {
                    return null;
                }
                double[] result;
                result = new double[source.Length];
                global::System.Array.Copy(source, result, source.Length);
                return result;
            }
            /// <summary>
            /// The Dictionary copy constructor inserts every key with its value. Keys are enum
            /// values and values are nullable bools, so nothing inside the copy is shared. The copy
            /// uses the default key comparer rather than any custom comparer the source was built
            /// with.
            /// </summary>
            static global::System.Collections.Generic.Dictionary<global::Acars.Models.SimClient.Enums.AircraftFeature, bool?> FastClonerSgCloneSystem_Collections_Generic_Dictionary_Acars_Models_SimClient_Enums_AircraftFeature__bool__(global::System.Collections.Generic.Dictionary<global::Acars.Models.SimClient.Enums.AircraftFeature, bool?> source)
            {
                if (source == null)
                {
                    return null;
                }
                return new global::System.Collections.Generic.Dictionary<global::Acars.Models.SimClient.Enums.AircraftFeature, bool?>(source);
            }
    }
}
