using System.Collections.Generic;

namespace DMSAdapter
{
    public interface IExtendedAdapter: IAdapter
    {
        /// <summary>
        /// Initalises the event handler for retrieving setting from the main application
        /// </summary>
        /// <param name="EvtSettings">The event handler for the settings</param>
        void InitSettings(ref DelegateEvtSettings EvtSettings);

        /// <summary>
        /// Returns all settings from the adapter (User and System settings)
        /// </summary>
        /// <param name="bUserSettings">If true the result is only a collection of user settings</param>
        /// <returns>Collection of all settings</returns>
        Dictionary<string, string> GetSettings(bool bUserSettings = false);
    }
}
