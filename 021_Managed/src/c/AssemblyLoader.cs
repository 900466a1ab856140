/*
 * Holds a class with only a private constructor, so nothing outside the class can create an
 * instance.
 */
using System.Xml.Serialization;

namespace c
{
	public class AssemblyLoader
	{
		private AssemblyLoader()
		{
		}
	}
}
