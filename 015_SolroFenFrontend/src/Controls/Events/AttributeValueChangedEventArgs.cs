/*
 * Event data that carries a value of type T for AttributeValueChanged. The constructor stores the
 * value, and handlers can read or replace it through the settable property.
 */
using System;

namespace SolroFen.Frontend.Controls.Events
{
    public class AttributeValueChangedEventArgs<T>:EventArgs
    {
        private T m_tAttributeValue;
        public T AttributeValue
        {
            get
            {
                return m_tAttributeValue;
            }
            set
            {
                m_tAttributeValue = value;
            }
        }

        public AttributeValueChangedEventArgs(T tValue)
        {
            m_tAttributeValue = tValue;
        }
    }
}
