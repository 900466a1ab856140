/*
 * Extends IUserControl for editable controls by adding change events for the value and the current
 * entity handle, a readable AttributeValue, and IsReadOnly, whose bool is marshalled as one byte.
 */
using System.Runtime.InteropServices;
using SolroFen.Frontend.Controls.Events;

namespace SolroFen.Frontend.Controls
{
    public interface IEditableUserControl<T> : IUserControl<T>
    {
        event AttributeValueChangedEventHandler<T> AttributeValueChanged;
        event CurrentEntityHandleChangedEventHandler CurrentEntityHandleChanged;
        T AttributeValue
        {
            get;
            set;
        }
        bool IsReadOnly {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }
    }
}
