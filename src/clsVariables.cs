/*
 * Start must run before strDirGeneral or param are read; both stay null until then.
 */
using System;

namespace sarvmonopasos
{
	public class clsVariables
	{
		public static string strDirGeneral;
		public static clsParametrosComputadora param;

		public static void Start ()
		{
			strDirGeneral = AppDomain.CurrentDomain.BaseDirectory;
			param = clsParametrosComputadora.Get ();
		}
	}
}
