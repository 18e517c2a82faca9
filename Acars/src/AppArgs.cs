/*
 * Turns command-line arguments into an AppArgs request. The first argument starting with the
 * vmsacars scheme has its prefix stripped. It then goes to the query-string parser if it contains
 * a '?', or to the slash-separated parser otherwise. Both parsers match the leading segment to an
 * action, ignoring case, and fill in that action's fields. If no argument uses the scheme, the
 * action is None.
 */
using System.Web;
using Serilog;

namespace Acars;

public class AppArgs
{
	public string BidId { get; set; } = "";
	public string FlightId { get; set; } = "";
	public AppAction Action { get; set; }
	public string Domain { get; set; } = "";
	public string ApiKey { get; set; } = "";
	
	public enum AppAction
	{
		None,
		LogIn,
		LoadBid,
		LoadFlight
	}

	public static AppArgs ParseUriArgs(IEnumerable<string> args)
	{
		foreach (var arg in args)
		{
			if (arg.StartsWith("vmsacars"))
			{
				// Leading slashes are dropped, so "scheme://bid/42" and "scheme:bid/42" read alike.
				var actualArgs = arg.Replace("vmsacars:", "").TrimStart('/');
				if (actualArgs.Contains('?'))
					return ParseQueryStringArgs(actualArgs);
				return ParseOldFormatArgs(actualArgs);
			}
		}
		return new AppArgs { Action = AppAction.None };
	}

	private static AppArgs ParseQueryStringArgs(string args)
	{
		var returnVal = new AppArgs();
		var splitArgs = args.Split('?');
		// Only the text between the first and second '?' is parsed. For example, "bids?id=42"
		// gives LoadBid with BidId "42", and a missing key becomes an empty string.
		var query = HttpUtility.ParseQueryString(splitArgs[1]);
		Log.Information("{collection}", query);
		// An unmatched name leaves Action at its default, None, and every string empty.
		switch (splitArgs[0].ToUpperInvariant())
		{
			case "LOGIN":
				returnVal.Action = AppAction.LogIn;
				returnVal.Domain = query["domain"] ?? "";
				returnVal.ApiKey = query["apikey"] ?? "";
				break;
			case "BID":
			case "BIDS":
				returnVal.Action = AppAction.LoadBid;
				returnVal.BidId = query["id"] ?? "";
				break;
			case "FLIGHT":
			case "FLIGHTS":
				returnVal.Action = AppAction.LoadFlight;
				returnVal.FlightId = query["id"] ?? "";
				break;
		}

		return returnVal;
	}

	protected static AppArgs ParseOldFormatArgs(string args)
	{
		var returnVal = new AppArgs();
		// Fields are read by position, so "login/example.org/abc" gives Domain "example.org" and
		// ApiKey "abc".
		var splitArgs = args.Split('/');
		switch (splitArgs[0].ToUpperInvariant())
		{
			case "LOGIN":
				returnVal.Action = AppAction.LogIn;
				returnVal.Domain = splitArgs[1];
				returnVal.ApiKey = splitArgs[2];
				break;
			case "BID":
			case "BIDS":
				returnVal.Action = AppAction.LoadBid;
				returnVal.BidId = splitArgs[1];
				break;
			case "FLIGHT":
			case "FLIGHTS":
				returnVal.Action = AppAction.LoadFlight;
				returnVal.FlightId = splitArgs[1];
				break;
		}
		return returnVal;
	}
}
