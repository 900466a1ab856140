using System;
using System.ComponentModel;
using SolroFen.Model;
using SolroFen.Designer.Controls.Properties;

namespace SolroFen.Designer.Controls
{
    /// <summary>
    /// Description, category and display name of the designer's properties, events and controls, given
    /// by the key of their text in the resources; the text is translated as Locale does.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    internal sealed class SRDescriptionAttribute : DescriptionAttribute
    {
        public SRDescriptionAttribute(string key) : base(SR.GetString(key)) { }
    }

    [AttributeUsage(AttributeTargets.All)]
    internal sealed class SRCategoryAttribute : CategoryAttribute
    {
        public SRCategoryAttribute(string key) : base(key) { }

        protected override string GetLocalizedString(string value)
        {
            return SR.GetString(value);
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    internal sealed class SRDisplayNameAttribute : DisplayNameAttribute
    {
        public SRDisplayNameAttribute(string key) : base(SR.GetString(key)) { }
    }

    internal static class SR
    {
        /// <summary>The translated resource text of the key; the key where the resources lack it.</summary>
        public static string GetString(string key)
        {
            return Locale.GetTranslation(Resources.ResourceManager.GetString(key, Resources.Culture) ?? key);
        }
    }
}
