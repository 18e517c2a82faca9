/*
 * Static helpers on a Scriban script object that render timestamps as UTC text: day-month-year
 * dates and four-digit hour-minute times.
 */
using System;
using Scriban.Runtime;

namespace Acars.Client.Windows.ViewModels.Scriban;

public class Formatter: ScriptObject
{
	/// <summary>
	/// Month abbreviation comes from the current culture, then upper-cased.
	/// </summary>
	public static string FormatDate(DateTime dt) => dt.ToUniversalTime().ToString("ddMMMyyyy").ToUpper();
	
	public static string FormatDate(DateTimeOffset dt) => FormatDate(dt.UtcDateTime);

	public static string FormatTime(DateTime dt) => dt.ToUniversalTime().ToString("HHmm");
	
	public static string FormatTime(DateTimeOffset dt) => FormatTime(dt.UtcDateTime);
}
