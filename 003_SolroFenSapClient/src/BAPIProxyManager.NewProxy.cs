using System;
using System.Collections;
using System.IO;
using System.Reflection;

namespace SolroFen.SapClient
{
	partial class BApiProxyManager
	{
		/// <summary>
		///		Creates an instance of the class strClass from the assembly strAssembly (a name or a file path),
		///		or null when that class does not exist or does not implement the interface strInterface;
		///		loaded assemblies and found classes are kept for the next call
		/// </summary>
		protected object NewProxy ( string strAssembly, string strClass, string strInterface, Hashtable classTable )
		{
			Type type = ( Type ) classTable[strAssembly + "|" + strClass];
			if ( type == null )
			{
				Assembly assembly = ( Assembly ) m_AssemblyHashTable[strAssembly];
				if ( assembly == null )
				{
					assembly = File.Exists ( strAssembly ) ? Assembly.LoadFrom ( strAssembly ) : Assembly.Load ( strAssembly );
					m_AssemblyHashTable[strAssembly] = assembly;
				}

				type = assembly.GetType ( strClass );
				if ( type == null || type.GetInterface ( strInterface ) == null )
				{
					return null;
				}

				classTable[strAssembly + "|" + strClass] = type;
			}

			return Activator.CreateInstance ( type );
		}
	}
}
