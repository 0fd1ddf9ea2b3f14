/*
 * Reads this instance's EC2 metadata and user data and saves them as configuration. The instance
 * ID and public IPv4 address are read first, and an empty ID stops the run. Comma-separated user
 * data then gives the country, language and key. The ID, address and country go into the shared
 * parameters, which are saved as JSON. All of them, plus a zero sound flag and a fixed site, fill
 * a schedule file that replaces any earlier one.
 */
using System;

namespace quameria
{
	class MainClass
	{
		public static void Main (string[] args)
		{
			Console.WriteLine ("Escribir crontab 5");

			// The environment variable lets the metadata host be overridden; without it, the
			// link-local default is used.
			string strEndpoint = Environment.GetEnvironmentVariable ("AWS_EC2_METADATA_SERVICE_ENDPOINT") ?? "http://169.254.169.254";
			string urlBase = strEndpoint + "/latest/meta-data/";
		    string urlUserData = strEndpoint + "/latest/user-data/";
			string IDComputadora = libsarvmono.clsUtilidades.DownloadString (urlBase + "instance-id");
			string IPLocal = libsarvmono.clsUtilidades.DownloadString (urlBase + "public-ipv4");
			if (string.IsNullOrEmpty (IDComputadora)) {
				Console.WriteLine ("\n\n\n\n\n\nNo es amazon\n\n\n\nn\n\n");
				return; 
				}
			string userData =libsarvmono.clsUtilidades.DownloadString (urlUserData);
		
			Console.WriteLine ("ID " + IDComputadora);
			Console.WriteLine ("IP " + IPLocal);
			Console.WriteLine ("User Data "+userData);
			string  strIdPais = string.Empty;
			string  strIdioma="10";
			int intSonido = 0;
			string  strSitioWeb="db4.example";
			string  strClave="db4.example";
			// User data must hold at least three comma-separated fields, and the first must be an
			// integer. For example, "52,10,abc" gives country 52, language 10 and key abc. Fewer
			// fields or a non-numeric first field throw.
			string [] strTags = userData.Split (new char[]{ ',' });
			Console.WriteLine ("Total campos {0} Version 2", strTags.Length);
			strIdPais = strTags [0];
			strIdioma = strTags [1];
			strClave = strTags [2];

			sarvmonopasos.clsParametrosComputadora p = sarvmonopasos.clsParametrosComputadora.Get ();
			p.IDComputadora = IDComputadora;
			p.IPLocal = IPLocal;
			p.IDPais = Convert.ToInt32 (strIdPais);

			System.IO.File.WriteAllText (sarvmonopasos.clsParametrosComputadora.ArchivoParamGenerales, Newtonsoft.Json.JsonConvert.SerializeObject (p));
			sarvmonopasos.clsVariables.Start ();
			sarvmonopasos.clsVariables.param = p;
			string archivo = System.IO.Path.Combine (
								sarvmonopasos.clsVariables.strDirGeneral,
								@"param_radio_programacion5550.txt");
			Console.WriteLine (strClave + "\n" +
				strIdPais + "\n" +
				strIdioma + "\n" +
				intSonido + "\n" +
				strSitioWeb);

			if (System.IO.File.Exists(archivo)) {
						System.IO.File.Delete(archivo);
			}
					System.IO.File.WriteAllText(archivo,
						 strClave+"\n"+
						 strIdPais + "\n" +
						 strIdioma + "\n" +
						 intSonido + "\n" +
						 strSitioWeb);

			Console.WriteLine ("Parametros recibidos, debe volver a iniciar");
			}


	}
}
