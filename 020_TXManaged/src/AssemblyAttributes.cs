/*
 * Reports facts about the assembly that holds this code, each property asking
 * Assembly.GetExecutingAssembly again on every get, with nothing cached. Text attributes fall back
 * to an empty string when absent, except the title, which falls back to the file name. The bitness
 * check reads the kind recorded in the image header.
 */
using System;
using System.Reflection;
using System.IO;

namespace TXManaged
{
    #region Utilities

    /// <summary>
    ///     Contains assembly based attributes (title, version..)
    /// </summary>
    internal sealed class AssemblyAttributes
    {
        /// <summary>
        /// Access to assembly Title attribute
        /// </summary>
        /// <returns>title</returns>
        public static string AssemblyTitle
        {
            get
            {
                // An empty title counts as missing, so both cases fall through to the file name.
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                // CodeBase is a URI, but only its last segment without the extension is kept; a
                // code base ending in Foo.dll yields Foo.
                return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        /// <summary>
        /// Access to assembly Version 
        /// </summary>
        /// <returns>version</returns>
        public static Version AssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version;
            }
        }

        /// <summary>
        /// Access to assembly Description attribute
        /// </summary>
        public static string AssemblyDescription
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                // An empty string means the attribute is absent; an attribute with empty text
                // returns the same value.
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        /// <summary>
        /// Access to assembly Product attribute
        /// </summary>
        public static string AssemblyProduct
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        /// <summary>
        /// Access to assembly Copyright attribute
        /// </summary>
        public static string AssemblyCopyright
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }       

        /// <summary>
        /// Figures out whether this assembly is 32- or 64-bit
        /// </summary>
        public static bool Is64BitAssembly
        {
            get
            {
                ImageFileMachine imageFileArchitecture;
                PortableExecutableKinds flagsPeKind = PortableExecutableKinds.NotAPortableExecutableImage;

                try
                {
                    // A failure is swallowed, leaving the flags at NotAPortableExecutableImage, so
                    // the result is then false.
                    Assembly.GetExecutingAssembly().ManifestModule.GetPEKind(out flagsPeKind, out imageFileArchitecture);
                }
                catch { }

                // PE32Plus is set only for images built for a 64-bit platform; an AnyCPU build is
                // PE32 and gives false even when running in a 64-bit process.
                return (flagsPeKind & PortableExecutableKinds.PE32Plus) != 0;
            }
        }
    }

    #endregion
}
