using System.Runtime.InteropServices;
using SolroFen.Frontend.Views.Events;


namespace SolroFen.Frontend.Views
{
    /// <summary>
    /// Every client, who wants to listen to view events, must be a type
    /// of this class
    /// </summary>
    public interface IUserView
    {
        /// <summary>
        /// This method is called, when the view has occurred an action
        /// and informs all other views to change their state as well
        /// </summary>
        void OnUpdate(object sender, UpdateEventArgs e);

        /// <summary>
        /// Read the state, if the view is enabled
        /// </summary>
        bool IsEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            set;
        }
    }

}
