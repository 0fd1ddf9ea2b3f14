/*
 * Reads machine settings from param_generales.json beside the executable, deserializing it with
 * Newtonsoft.Json into this class's properties.
 */
using System;
using System.IO;

namespace sarvmonopasos
{
	public class clsParametrosComputadora
	{
		public string IDComputadora { get; set; }
		public string IPLocal { get; set; }
		public int IDPais { get; set; }

		public static string ArchivoParamGenerales = Path.Combine (AppDomain.CurrentDomain.BaseDirectory, "param_generales.json");

		public static clsParametrosComputadora Get ()
		{
			if (File.Exists (ArchivoParamGenerales)) {
				return Newtonsoft.Json.JsonConvert.DeserializeObject<clsParametrosComputadora> (File.ReadAllText (ArchivoParamGenerales));
			}
			// Without the file, both string properties stay null and IDPais is 0.
			return new clsParametrosComputadora ();
		}
	}
}
