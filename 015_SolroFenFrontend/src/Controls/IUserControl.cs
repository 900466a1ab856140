using System.Runtime.InteropServices;
using System.Collections.Generic;
using SolroFen.Frontend.Controls.Events;


    namespace SolroFen.Frontend.Controls
    {
        /// <summary>
        /// This is a generic user control interface.
        /// It is assigned to every control which is shown at one of the EntityView's pages.
        /// </summary>
        public interface IUserControl<T>
        {
            event ContextMenuShowingEventHandler ContextMenuShowing;
            /// <summary>
            /// The current handle is the entity's handle of the current selection of the EntityList time window.
            /// </summary>
            int CurrentEntityHandle
            {                
                set;
            }
            /// <summary>
            /// If this property is false all controls belonging to the page
            /// will be disabled and no interaction is possible at all
            /// </summary>
            bool IsEnabled
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get;
            }
            /// <summary>
            /// This T is of type string, real, boolean or integer.
            /// </summary>
            T AttributeValue
            {
                set;
            }
            /// <summary>
            /// The system NULL value for type T
            /// </summary>
            T NullValue
            {
                get;
            }
            /// <summary>
            /// This property provides the metadata for a user control, like
            /// the array of allowed users if the attribute type is a reference.
            /// The entry in the array is a dictionary where key is the field and value is the value.
            /// </summary>
            Dictionary<string, string> DataArray
            {
                set;
            }
        }
    }
