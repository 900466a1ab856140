using System;

namespace c
{
	class AssemblyInfo
	{
		public string m_sName;
		public string m_sVersion;
		public string m_sCulture;
		public string m_sPublicKeyToken;

		public AssemblyInfo( string sFullAssemblyName )
		{
			string[] asAssemblyInfo = sFullAssemblyName.Split(new char[] { ',' });

			m_sName = asAssemblyInfo[0].Trim();
			if( asAssemblyInfo.Length == 4 )
			{
				m_sVersion = asAssemblyInfo[1].Trim();
				m_sCulture = asAssemblyInfo[2].Trim();
				m_sPublicKeyToken = asAssemblyInfo[3].Trim();
			}
		}
		
		public AssemblyInfo()
		{
		}

		public bool Equal( AssemblyInfo other )
		{
			bool retVal = false;

			if( string.Compare(m_sName,						other.m_sName,						true) == 0 
			 && string.Compare(m_sVersion,					other.m_sVersion,					true) == 0
			 && string.Compare(m_sCulture,					other.m_sCulture,					true) == 0
			 && string.Compare(m_sPublicKeyToken,			other.m_sPublicKeyToken,			true) == 0
			)
				retVal = true;
			
			return retVal;
		}
		
		public bool IsUnsigned()
		{
			bool retVal = false;

			if( string.IsNullOrEmpty(m_sPublicKeyToken) 
			||  0 == string.Compare(m_sPublicKeyToken, "PublicKeyToken=null", true)
			)
				retVal = true;

			return retVal;
		}

	}
}
