/*
 * Carries a user's logon data and session options as a data contract: user name, current and new
 * password, timeout, language and region, and how the password is encrypted. The constructor sets
 * the numeric and flag defaults, and the properties read and write the fields directly.
 * CreateFromWindowsLogon builds an instance from the Windows identity of the current WCF call and
 * fills in only the user name.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Runtime.Serialization;

namespace SolroFen.Model
{
    [DataContract]
    public class Logon
    {
        #region Data Members
        /// <summary>
        /// IsRequired = true makes the data contract serializer reject a message without Username.
        /// All other members may be missing and then keep their type defaults.
        /// </summary>
        [DataMember(Name = "Username", IsRequired = true)]
        internal string m_sUsername;
        [DataMember(Name = "Password", IsRequired = false)]
        internal string m_sPassword;
        [DataMember(Name = "NewPassword", IsRequired = false)]
        internal string m_sNewPassword;
        [DataMember(Name = "TimeoutMinutes", IsRequired = false)]
        internal int m_nTimeoutMinutes;
        [DataMember(Name = "CryptedPassword", IsRequired = false)]
        internal bool m_bCryptedPassword;
        [DataMember(Name = "MetadataMode", IsRequired = false)]
        internal bool m_bMetadataMode;
        [DataMember(Name = "LanguageName", IsRequired = false)]
        internal string m_sLanguageName;
        [DataMember(Name = "RegionName", IsRequired = false)]
        internal string m_sRegionName;
        [DataMember(Name = "PasswordEncryptionMethod", IsRequired = false)]
        internal PASSWORD_ENCRYPTION_METHOD m_ePasswordEncryptionMethod;
        #endregion


        #region Enumeration
        /// <summary>
        /// The constructor does not set m_ePasswordEncryptionMethod, so a new or deserialized Logon
        /// without that member holds 0, the first member here.
        /// </summary>
        public enum PASSWORD_ENCRYPTION_METHOD
        {
            eWeltaRoPublicSymmetricEncryption = 0,
            eWeltaRoInternalHashEncryption = 1
        }
        #endregion

        
        #region Constructor & Destructor
        /// <summary>
        /// These assignments equal the type defaults. Deserialized objects skip the constructor,
        /// but they end up with the same values for missing members.
        /// </summary>
        public Logon()
        {
            m_bCryptedPassword = false;
            m_nTimeoutMinutes = 0;
            m_bMetadataMode = false;
        }
        #endregion



        #region Set & Get
        public string Username { get { return m_sUsername; } set { m_sUsername = value; } }
        public string Password { get { return m_sPassword; } set { m_sPassword = value; } }
        public string NewPassword { get { return m_sNewPassword; } set { m_sNewPassword = value; } }
        public int TimeoutMinutes { get { return m_nTimeoutMinutes; } set { m_nTimeoutMinutes = value; } }
        public bool CryptedPassword { [return: MarshalAs(UnmanagedType.U1)]get { return m_bCryptedPassword; } [param: MarshalAs(UnmanagedType.U1)]set { m_bCryptedPassword = value; } }
        public bool MetadataMode { [return: MarshalAs(UnmanagedType.U1)]get { return m_bMetadataMode; } [param: MarshalAs(UnmanagedType.U1)]set { m_bMetadataMode = value; } }
        public string LanguageName { get { return m_sLanguageName; } set { m_sLanguageName = value; } }
        public string RegionName { get { return m_sRegionName; } set { m_sRegionName = value; } }
        public PASSWORD_ENCRYPTION_METHOD PasswordEncryptionMethod { get { return m_ePasswordEncryptionMethod; } set { m_ePasswordEncryptionMethod = value; } }
        #endregion
        

        #region Funktionen
        #region Create Logon with ...
        internal static Logon CreateFromWindowsLogon(string sPrincipalPermissionRule)
        {
            // Current is null outside a WCF operation that has a security context; that case is
            // reported as ArgumentException.
            System.ServiceModel.ServiceSecurityContext context = System.ServiceModel.ServiceSecurityContext.Current;
            if (context == null)
                throw new System.ArgumentException("Create Logon with Windows authentication failed because there is no current ServiceSecurityContext available for windows logon.");

            WindowsIdentity winIdent = context.WindowsIdentity;
            if (winIdent == null)
                throw new System.ArgumentException("Create Logon with Windows authentication failed because there is no current WindowsIdentity available for windows logon.");

            Logon loginData = new Logon();
            loginData.m_sUsername = winIdent.Name;
            return loginData;
        }
        #endregion
        #endregion

    }
}
