/*
 * Fetches a URL's text synchronously; any failure returns an empty string instead of throwing.
 */
using System;

namespace libsarvmono
{
	public class clsUtilidades
	{
		public static string DownloadString (string url)
		{
			try {
				return new System.Net.Http.HttpClient ().GetStringAsync (url).Result;
			} catch (Exception) {
				return string.Empty;
			}
		}
	}
}
