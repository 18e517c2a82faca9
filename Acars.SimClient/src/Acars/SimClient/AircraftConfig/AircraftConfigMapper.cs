/*
 * Picks a JavaScript config map for each aircraft feature and evaluates it against live sim
 * telemetry. AircraftConfig loads the *.js files under the given paths into its Jint engine.
 * Configure runs each script's match function with the lowercased title, ICAO and config path,
 * ranks the matching scripts per feature by priority, and builds a FeatureSpec from the sim
 * addresses and types the chosen script declares. SetValueForAddress feeds telemetry into every
 * spec that shares an address, and the evaluation methods pass those values to the script's
 * feature method and cache the result in the spec. A static semaphore, shared by every instance,
 * serialises script calls and most spec reads.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using Acars.Configuration;
using Acars.Models.SimClient;
using Acars.Models.SimClient.Enums;
using Acars.Models.SimClient.Extensions;
using Jint;
using Jint.Native;
using Jint.Native.Object;
using Jint.Runtime;
using Nuke.Common.IO;
using OneOf;
using Serilog;
using BRILEVIO.Utilities.Logging;
using VSE;
using VSE.Storage;
using ZLinq;

namespace Acars.SimClient.AircraftConfig;

public class AircraftConfig : JintEngine
{
   /// <summary>
   /// Directories searched (not recursively by this code) for *.js config maps when the instance is
   /// constructed.
   /// </summary>
   private readonly AbsolutePath[] Paths;

   public AircraftConfig(AbsolutePath[] paths) : base(new InMemoryScriptStorage())
   {
      Paths = paths;

      // Runs inside the constructor and takes the static semaphore, so building a new instance
      // waits while any other instance holds it.
      LoadScriptsHotload();
   }

   public static AircraftConfig CreateAircraftConfig(Profile profile, AbsolutePath[] paths)
   {
      return new AircraftConfig(paths);
   }

   protected void LoadScriptsHotload()
   {
      // The semaphore is not reentrant, so nothing called inside this block may try to take it
      // again.
      Semaphore.Wait();

      try
      {
         var scriptPaths = new List<AbsolutePath>();

         foreach (var path in Paths)
         {
            var files = path.GetFiles("*.js");
            var paths = files as AbsolutePath[] ?? files.ToArray();

            if (files is null || paths.Length == 0)
               Log.Information("No rules found in {path}", path);
            else
               scriptPaths.AddRange(paths);
         }

         // Only logged: LoadScripts still runs with the empty list, and Configure later finds no
         // scripts to match.
         if (scriptPaths.Count == 0)
            Log.Error("No config maps found!");

         LoadScripts(scriptPaths);
      }
      finally
      {
         Semaphore.Release();
      }
   }

   /// <summary>
   /// One SimAddress per Source across all features of the current configuration; SimAddress
   /// equality ignores Type, so duplicates are found by comparing Source in GetSpecForFeature.
   /// </summary>
   private readonly ConcurrentBag<SimAddress> Addresses = [];

   public IEnumerable<SimAddress> GetAllAddresses()
   {
      return Addresses;
   }

   /// <summary>
   /// Only specs built from an object of addresses, or created by EnableFeature, are stored here;
   /// ReevaluateForFeature and the read methods treat a feature without an entry as off.
   /// </summary>
   private ConcurrentDictionary<AircraftFeature, FeatureSpec> AircraftFeatureWithSpec = new();

   /// <summary>
   /// Reverse index from address to every spec reading it, so one telemetry value can feed several
   /// features.
   /// </summary>
   private ConcurrentDictionary<string, List<FeatureSpec>> FeatureAddressWithSpec = new();
   /// <summary>
   /// The highest-ranked script for each feature, rebuilt by Configure; CallFeatureMethodInScript
   /// throws for a feature missing here.
   /// </summary>
   private Dictionary<AircraftFeature, ScriptContainer> FeatureScripts = new();

   /// <summary>
   /// Static, so it is shared by every AircraftConfig instance, not only this one.
   /// </summary>
   private static readonly SemaphoreSlim Semaphore = new(initialCount: 1, maxCount: 1);

   public void RunAllEvaluations()
   {
      // Each feature takes and releases the semaphore on its own, so other callers can run between
      // features.
      foreach (var featureKey in AircraftFeatureExtensions.GetValues())
         ReevaluateForFeature(featureKey);
   }

   public void ReevaluateForFeature(AircraftFeature feature)
   {
      if (feature == AircraftFeature.None)
         return;

      // Checked before taking the semaphore, so a feature with no stored spec costs no wait.
      if (!AircraftFeatureWithSpec.TryGetValue(feature, out var spec))
         return;

      Semaphore.Wait();

      try
      {
         // Passes no explicit arguments, so the script receives the spec's current telemetry
         // values from GetJsArgs.
         var jsValue = CallFeatureMethodInScript(feature);

         spec.EvaluationValue = jsValue;

         // Enabled reflects only whether the script returned something; a returned false still
         // counts as enabled.
         if (jsValue == JsValue.Undefined || jsValue == JsValue.Null)
            spec.Enabled = false;
         else
            spec.Enabled = true;
      }
      catch (Exception ex)
      {
         // On failure EvaluationValue and Enabled keep their previous values; the error is logged
         // in full only when ErrorOnce returns true for this message text.
         if (SerilogUtils.ErrorOnce($"FeatureOnOff - {feature}: {ex.Message}"))
            Log.Error(ex, "Error running {Feature} evaluation method", feature);
      }
      finally
      {
         Semaphore.Release();
      }
   }

   public (bool enabled, bool value) IsEnabledAndValue(AircraftFeature feature)
   {
      if (!AircraftFeatureWithSpec.TryGetValue(feature, out var spec))
         return (false, false);

      Semaphore.Wait();
      try
      {
         // Example: a cached value of 1 with Enabled true gives (true, true); a cached null gives
         // (false, false) whatever Enabled holds.
         return spec.IsNullOrUndefined() ? (false, false) : (spec.Enabled, spec.AsBoolean());
      }
      finally
      {
         Semaphore.Release();
      }
   }

   public bool IsFeatureEnabled(AircraftFeature feature)
   {
      Semaphore.Wait();

      try
      {
         return AircraftFeatureWithSpec.TryGetValue(feature, out var spec) && spec.Enabled;
      }
      finally
      {
         Semaphore.Release();
      }
   }

   public bool IsFeatureOnOff(AircraftFeature feature)
   {
      Semaphore.Wait();

      try
      {
         // A feature with no spec reads as off, like the TryGetValue lookups elsewhere.
         if (!AircraftFeatureWithSpec.TryGetValue(feature, out var spec))
            return false;
         // Reads the value cached by the last evaluation; the script is not run here.
         var jsValue = spec.EvaluationValue;
         if (jsValue == JsValue.Null || jsValue == JsValue.Undefined)
            return false;

         return spec.AsBoolean();
      }
      finally
      {
         Semaphore.Release();
      }
   }

   // Does not check enabled status
   public bool IsFeatureOnOff(AircraftFeature feature, params object[] values)
   {
      Semaphore.Wait();

      try
      {
         // Non-null values replace the telemetry arguments; their conversion is left to
         // BuildArguments.
         var jsValue = CallFeatureMethodInScript(feature, values);

         // The result is cached, so later calls to the one-argument IsFeatureOnOff and
         // IsEnabledAndValue see these caller-supplied inputs.
         AircraftFeatureWithSpec[feature].EvaluationValue = jsValue;

         if (jsValue == JsValue.Undefined || jsValue == JsValue.Null)
         {
            AircraftFeatureWithSpec[feature].Enabled = false;
            return false;
         }

         AircraftFeatureWithSpec[feature].Enabled = true;

         return jsValue.AsBoolean();
      }
      catch (Exception ex)
      {
         if (SerilogUtils.ErrorOnce($"FeatureOnOff {feature}: {ex.Message}"))
            Log.Error(ex, "Error running {Feature} evaluation method", feature);

         // Any failure, including an unknown feature, reads as off.
         return false;
      }
      finally
      {
         Semaphore.Release();
      }
   }

   /// <summary>
   /// A single object (or null) here is wrapped into a one-element params array; a null first
   /// element makes the script use the spec's telemetry arguments.
   /// </summary>
   public string GetFeatureValue(AircraftFeature feature, object? scriptMethodArgs = null)
   {
      Semaphore.Wait();

      try
      {
         // Exceptions such as an unknown feature are not caught and reach the caller, after the
         // semaphore is released.
         var jsValue = CallFeatureMethodInScript(feature, scriptMethodArgs);

         if (jsValue == JsValue.Undefined || jsValue == JsValue.Null)
            return "";

         // Example: a number 3 becomes "3" and null or undefined becomes an empty string.
         return jsValue.IsString() ? jsValue.AsString() : jsValue.ToString()!;
      }
      finally
      {
         Semaphore.Release();
      }
   }

   /// <summary>
   /// Takes no semaphore; it only stores values that the next evaluation reads.
   /// </summary>
   public void SetValueForAddress(string address, TelemetryRawValue value)
   {
      if (!FeatureAddressWithSpec.TryGetValue(address, out var specs))
         return;

      specs.ForEach(f => { f.SetValue(address, value); });
   }

   public JsValue CallFeatureMethodInScript(AircraftFeature feature, params object[] scriptMethodArgs)
   {
      // Callers are expected to hold the semaphore already; this method does not take it.
      if (!FeatureScripts.TryGetValue(feature, out var scriptContainer) || scriptContainer == null)
      {
         Log.Verbose("Unknown feature: {Description} ({Name})", feature.ToStringFast(), feature);
         throw new ArgumentException($"Unknown Feature: {feature}");
      }

      JsValue[] args;

      // A null first argument counts as no arguments, and the spec's stored telemetry is used
      // instead.
      if (scriptMethodArgs.Length > 0 && scriptMethodArgs[0] is not null)
         args = BuildArguments(scriptMethodArgs);
      else
         args = AircraftFeatureWithSpec[feature].GetJsArgs(Engine);

      // Don't run if the first argument is null or undefined.
      if (args.Length > 0 && (args[0] == JsValue.Null || args[0] == JsValue.Undefined))
         return JsValue.Null;

      // The method name comes from GetScriptMethodName for the feature.
      return CallInstanceMethod(scriptContainer.Instance, feature.GetScriptMethodName(), args);
   }

   public void Configure(AircraftConfigSimType simType, string title, string icao, string configPath)
   {
      Log.Debug("AircraftConfig, title={title}, icao={icao}, path={configPath}", title, icao, configPath);

      // The maps are replaced rather than cleared before the semaphore is taken. Addresses is
      // cleared, so address types registered for a previous aircraft do not apply to the
      // mixed-type check.
      Addresses.Clear();
      FeatureScripts = [];
      AircraftFeatureWithSpec = [];
      FeatureAddressWithSpec = [];

      // Ten rank slots, so script priorities are clamped into 1 to 10.
      var ranks = new RankedList<AircraftFeature, ScriptContainer>(10);

      var args = new[]
      {
         JsValue.FromObjectWithType(Engine, title.ToLowerInvariant(), typeof(string)),
         JsValue.FromObjectWithType(Engine, icao.ToLowerInvariant(), typeof(string)),
         JsValue.FromObjectWithType(Engine, configPath.ToLowerInvariant(), typeof(string)),
      };

      Semaphore.Wait();
      try
      {
         // Loop over scripts to find the best matching
         foreach (var scriptContainer in Scripts)
         {
            // A script marked MsFs accepts the MsFs, MsFs20 and MsFs24 sim types; any other
            // marking must equal simType exactly.
            var scriptSim = (AircraftConfigSimType)scriptContainer.GetMetaAsNum("sim");

            // Skip wrong sim type
            if (scriptSim == AircraftConfigSimType.MsFs)
            {
               if (simType is not (AircraftConfigSimType.MsFs or AircraftConfigSimType.MsFs20 or AircraftConfigSimType.MsFs24)) continue;
            }
            else if (scriptSim != simType) continue;

            try
            {
               var result = CallInstanceMethod(scriptContainer.Instance, "match", args);
               // Only a real boolean true counts as a match; truthy values such as 1 or "yes" are
               // skipped.
               if (result.IsUndefined() || !result.IsBoolean() || !result.AsBoolean())
                  continue;
            }
            catch (Exception ex)
            {
               Log.Error("CONFIG: Error running match: {name}; {error}", scriptContainer.Name, ex.Message);
               continue;
            }

            Log.Information("Found matching config map from {Name}", scriptContainer.Name);

            // Defaults to priority 1, the lowest slot, when the script gives none.
            var priority = (int)scriptContainer.GetMetaAsNum("priority", 1);
            var features = scriptContainer.GetIntDictFromKey("features");

            // Add the script(s) to the ranking service
            foreach (var feature in AircraftFeatureExtensions.GetValues())
            {
               if (feature == AircraftFeature.None)
               {
                  // The None entry is ranked for every matching script, even though the evaluation
                  // methods skip it.
                  ranks.AddItem(feature, priority, scriptContainer);
                  continue;
               }

               // A feature the script does not list, or lists as null or undefined, is not ranked,
               // so a lower-priority script that defines it can still win that feature.
               if (!features.TryGetValue((int)feature, out var addresses) || addresses == JsValue.Null ||
                   addresses == JsValue.Undefined)
               {
                  //If serilog verbose is set, log the missing value
                  if (Log.IsEnabled(Serilog.Events.LogEventLevel.Verbose))
                     Log.Warning("ConfigMap: {Script}: {Feature} not defined", scriptContainer.Name,
                                 feature.ToStringFast());
               }
               else
               {
                  ranks.AddItem(feature, priority, scriptContainer);
               }
            }
         }

         // Get the script container for each feature
         foreach (var featureKey in AircraftFeatureExtensions.GetValues())
         {
            var rankedScript = ranks.GetHighestRanked(featureKey);
            if (rankedScript == null)
            {
               Log.Verbose("No scripts found for {Feature}", featureKey);
               continue;
            }

            // Marks the chosen script; scripts chosen for no feature are left as they were.
            rankedScript.Enabled = true;

            FeatureScripts[featureKey] = rankedScript;

            Log.Information("{Feature}: Selected \"{script}\" as the best match", featureKey.ToStringFast(),
                            rankedScript.Name);

            // The returned spec is discarded; only object-based specs are stored by
            // GetSpecForFeature itself.
            GetSpecForFeature(featureKey);
         }
      }
      finally
      {
         Semaphore.Release();
      }
   }

   /// <summary>
   /// Takes no semaphore.
   /// </summary>
   public void EnableFeature(AircraftFeature feature)
   {
      // An existing spec keeps its addresses and evaluation value; only a missing one is created.
      if (AircraftFeatureWithSpec.TryGetValue(feature, out var spec))
      {
         spec.Enabled = true;
         return;
      }

      AircraftFeatureWithSpec[feature] = new FeatureSpec
      {
         Name = feature.ToStringFast(),
         Enabled = true,
         Feature = feature
      };
   }

   public FeatureSpec? GetSpecForFeature(AircraftFeature feature)
   {
      if (AircraftFeatureWithSpec.TryGetValue(feature, out var spec))
         return spec;

      if (!FeatureScripts.TryGetValue(feature, out var scriptContainer) || scriptContainer == null)
      {
         // Returned but not stored, so each call builds a fresh disabled spec.
         return new FeatureSpec { Name = feature.ToStringFast(), Feature = feature, Enabled = false };
      }

      var hasFeature = scriptContainer.GetIntDictFromKey("features").TryGetValue((int)feature, out var addresses);
      if (!hasFeature)
      {
         // A script with a method for the feature but no address list gets an enabled Number spec
         // with no addresses, again not stored.
         if (!scriptContainer.HasProperty(feature.GetScriptMethodName()))
            return null;

         return new FeatureSpec
         {
            Name = feature.ToStringFast(), Feature = feature, Type = FeatureType.Number, Enabled = true
         };
      }

      // Features may be equivalent of 'false' with this construct.
      if (addresses!.IsNull() || addresses.IsUndefined() ||
          addresses.IsBoolean() && !addresses.AsBoolean())
         return new FeatureSpec { Name = feature.ToStringFast(), Feature = feature, Enabled = false };

      // Values that are neither false-like nor objects, such as a number or a string, give no spec
      // at all.
      if (!addresses.IsObject())
         return null;

      var newFeature = new FeatureSpec
      {
         Name = feature.ToStringFast(), Feature = feature, Type = FeatureType.Bool, Enabled = true,
      };

      var list = addresses.AsObject().GetOwnProperties();
      foreach (var (key, value) in list)
      {
         var address = key.AsString()!;
         FeatureType type;

         try
         {
            // Each property maps an address string to a numeric FeatureType; if AsNumber throws
            // ArgumentException, the address is logged and skipped.
            type = (FeatureType)value.Value!.AsNumber();
         }
         catch (ArgumentException ex)
         {
            Log.Error("Wrong type error: {script} for {address}, value={value}, ex={error}",
                      scriptContainer.Name, address, value.Value.ToString(), ex.Message);
            continue;
         }

         var simAddress = new SimAddress(address, type);

         // Example: if "0x10" is already registered as Bool and this script declares it as Number,
         // it is skipped for this feature.
         var found = Addresses.FirstOrDefault(x => x.Source == simAddress.Source);
         if (found != null)
         {
            if (found.Type != type)
            {
               Log.Error("{feature}: Skipping - the address {address} has mixed types! {t1}, {t2}", feature.ToStringFast(), address,
                         type.ToStringFast(), found.Type.ToStringFast());
               continue;
            }
         }
         else
         {
            Addresses.Add(simAddress);
         }

         newFeature.Add(address, type);

         if (FeatureAddressWithSpec.TryGetValue(address, out var specs))
         {
            specs.Add(newFeature);
         }
         else
         {
            FeatureAddressWithSpec[address] = [newFeature];
         }
      }

      // Stored only after all addresses are added, so reevaluation sees the complete list.
      AircraftFeatureWithSpec[feature] = newFeature;

      return newFeature;
   }
}

/// <summary>
/// Holds one feature's addresses, their declared types, the latest telemetry values and the last
/// script result.
/// </summary>
public class FeatureSpec
{
   /// <summary>
   /// Telemetry value per address; null until SetValue is called for it.
   /// </summary>
   protected Dictionary<string, TelemetryRawValue?> Addresses { get; set; } = new();

   /// <summary>
   /// Insertion order of addresses, which fixes the order of script arguments in GetJsArgs.
   /// </summary>
   protected List<string> Keys { get; set; } = [];

   protected Dictionary<string, FeatureType> Types { get; set; } = new();

   public string Name { get; set; } = "";

   public JsValue EvaluationValue { get; set; }

   public AircraftFeature Feature { get; set; }

   public bool Enabled { get; set; }

   public FeatureType Type { get; set; } = FeatureType.Bool;

   /// <summary>
   /// Example: a spec with no addresses returns ("", Number).
   /// </summary>
   public (string address, FeatureType type) First
   {
      get
      {
         var list = GetAddressesWithTypes().ToList();
         return list.Count != 0 ? list[0] : ("", FeatureType.Number);
      }
   }

   public IEnumerable<(string address, FeatureType type)> GetAddressesWithTypes()
   {
      foreach (var k in Keys)
         yield return (k, Types[k]);
   }

   // An Evaluation value as boolean will be safe off/on for a lot of the simconfig
   public bool AsBoolean()
   {
      // Guards a default, unassigned EvaluationValue as well as explicit values.
      if (EvaluationValue == null!)
         return false;

      if (EvaluationValue.IsBoolean())
         return EvaluationValue.AsBoolean();
      // Convert.ToInt32 rounds half to even, so 0.6 gives true while 1.5 rounds to 2 and gives
      // false.
      if (EvaluationValue.IsNumber())
         return Convert.ToInt32(EvaluationValue.AsNumber())==1;
#pragma warning disable CA1305
      // Any other type, or a string other than "true" in any case, gives false.
      return EvaluationValue.IsString() && EvaluationValue.AsString().ToLowerInvariant().Equals("true");
#pragma warning restore CA1305
   }

   public bool IsNullOrUndefined()
   {
      return EvaluationValue == null! || EvaluationValue.IsNull() || EvaluationValue.IsUndefined();
   }

   public void Add(string address, FeatureType type)
   {
      Keys.Add(address);
      // Dictionary.Add throws if the address is already in this spec.
      Addresses.Add(address, null);
      Types.Add(address, type);
   }

   public void SetValue(string address, TelemetryRawValue value)
   {
      // Unlike GetValue, this adds an address that Add never registered.
      Addresses[address] = value;
   }

   public object? GetValue(string address)
   {
      // Throws KeyNotFoundException for an address never added.
      return Addresses[address];
   }

   public IEnumerable<string> GetAddressList()
   {
      return [.. Addresses.Keys];
   }

   /// <summary>
   /// Builds one argument per address in Keys order; an address with no value yet becomes
   /// undefined, which CallFeatureMethodInScript treats as a reason not to run the script when it
   /// is first.
   /// </summary>
   public JsValue[] GetJsArgs(Engine engine)
   {
      var args = new JsValue[Keys.Count];

      for (var i = 0; i < Keys.Count; i++)
      {
         var address = Keys[i];
         var tvalue = Addresses[address];

         var type = Types[address];

         JsValue jsarg;

         // Convert type
         try
         {
            jsarg = tvalue == null ? JsValue.Undefined : JsValue.FromObject(engine, tvalue.Value);
         }
         catch (Exception ex)
         {
            Log.Error(ex, "Engine is invalid");
            throw;
         }

         if (jsarg != JsValue.Null && jsarg != JsValue.Undefined)
         {
            // Strings are lowercased before type conversion, so "TRUE" reaches the script as
            // "true".
            if (jsarg.IsString())
               jsarg = jsarg.ToString().ToLowerInvariant();

            try
            {
               switch (type)
               {
                  case FeatureType.Bool:
                     if (!jsarg.IsBoolean())
                        jsarg = Convert.ToInt32(jsarg.AsNumber()) == 1;
                     break;
                  case FeatureType.Number:
                     if (jsarg.IsBoolean())
                        jsarg = jsarg.AsBoolean() ? 1 : 0;
                     else
                        jsarg = Convert.ToInt64(jsarg.AsNumber()); //long
                     break;
               }
            }
            catch (Exception ex)
            {
               // A conversion error only logs; the unconverted value is still passed.
               Log.Error("FeatureSpec Conversion Error: err={error}", ex.Message);
            }
         }

         args[i] = jsarg;
      }

      return args;
   }

   public List<long> GetAddressListAsInts()
   {
      return GetAddressList().Select(GetAddressAsInt).ToList();
   }

   public static long GetAddressAsInt(string address)
   {
      // Example: "0x1A" loses its "0x" and parses as hex to 26; invalid hex digits make long.Parse
      // throw.
      if (address.Contains("0x"))
      {
         return long.Parse(address.Replace("0x", ""), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
      }

      // Decimal text such as "123" gives 123; text that does not parse gives 0.
      return long.TryParse(address, out var value) ? value : 0;
   }
}

/// <summary>
/// Keeps, per key, a fixed array of slots indexed by rank, and returns the item in the highest
/// occupied slot.
/// </summary>
public class RankedList<IndexType, T>
{
   private readonly Dictionary<IndexType, T[]> Rankings;

   private readonly int Size;

   public RankedList(int size)
   {
      Rankings = [];
      Size = size;
   }

   public void AddItem(IndexType name, int rank, T obj)
   {
      if (obj == null)
         return;

      if (!Rankings.TryGetValue(name, out var rankings))
      {
         rankings = new T[Size];
         Rankings[name] = rankings;
      }

      // Example with size 10: rank 15 goes to slot 9, rank 0 or below to slot 0, rank 5 to slot 4.
      if (rank >= Size)
         rank = Size;
      if (rank <= 1)
         rank = 1;

      rank--;

      // An item with the same rank as an earlier one overwrites it, so the last added wins ties.
      rankings[rank] = obj;
   }

   public T? GetHighestRanked(IndexType name)
   {
      if (!Rankings.TryGetValue(name, out var rankings))
         return default;

      // Scans from the top slot down, so larger ranks take precedence.
      for (var i = rankings.Length - 1; i >= 0; i--)
         if (rankings[i] != null)
            return rankings[i];

      return default;
   }
}

[GenerateOneOf]
public partial class SimAddressValue : OneOfBase<bool, int, byte, double, int[], double[]>
{
}

/// <summary>
/// An address string and its declared FeatureType, optionally with a value.
/// </summary>
public record SimAddress(
   string Source,
   FeatureType Type
)
{
   public SimAddressValue? Value { get; set; }

   public void SetValue(SimAddressValue value)
   {
      Value = value;
   }

   public virtual bool Equals(SimAddress? other)
   {
      // Equality and hashing use Source only, so the same address with a different Type compares
      // equal.
      return Source == other?.Source;
   }

   public override int GetHashCode()
   {
      return Source.GetHashCode();
   }
}
