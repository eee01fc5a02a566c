/*
 * Shared static slots for parsers, settings and a reflected method, used across the plugin.
 */
using System.Reflection;
using System.Text.RegularExpressions;

internal class GlobalObjects
{
	public static Regex EmailParser;
	public static Regex HeaderParser;
	public static MisnamedFilter.Settings Settings;
	public static char[] DisplayNameTrimChars;
	public static MethodInfo DecodeHeaderValue;

	static GlobalObjects()
	{
		// Only the trim characters are set here, and the other fields stay null until assigned.
		DisplayNameTrimChars = new char[] { ' ', '\r', '\n', '"', '\'' };
	}
}
