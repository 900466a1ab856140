using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using SolroFen.Internal.Frontend;
using SolroFen.Internal.Frontend.Interfaces;
using SolroFen.Designer.Controls;

namespace SolroFen.Designer.PageDesigner
{
    /// <summary>
    /// The serialization service that the page designer's host hands the design surface, for copy and
    /// paste and for the undo engine. Mono's CodeDom serializer can't write these controls (their
    /// properties hold the kernel's descriptors, which it follows until the stack overflows), so a store
    /// here keeps the components' property values in memory: a copy is pasted as a new control with a
    /// copy of the copied control's descriptor; undo and redo set the values back and make a component
    /// that is gone again, a control on its descriptor.
    /// </summary>
    public class DesignerSerializationService : ComponentSerializationService, IDesignerSerializationService
    {
        // What a pasted control takes over from the copied control's descriptor.
        private static readonly string[] Copied = { "Visible", "ReadOnly", "Needed", "DataField", "Label", "HelpText", "TabPosition", "Unit", "AttributeDesc", "ComplexAttributeDesc", "Location", "SizeProp" };

        private readonly IServiceProvider _provider;

        public DesignerSerializationService(IServiceProvider provider)
        {
            _provider = provider;
        }

        private class Store : SerializationStore
        {
            public readonly List<Entry> Entries = new List<Entry>();

            public override ICollection Errors
            {
                get { return new object[0]; }
            }

            public override void Close()
            {
            }

            public override void Save(Stream stream)
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>A component with the values of its properties (a whole one) or of one member; child controls by name.</summary>
        private class Entry
        {
            public IComponent Component;
            public string Name;
            public bool Whole;
            public readonly List<KeyValuePair<PropertyDescriptor, object>> Values = new List<KeyValuePair<PropertyDescriptor, object>>();
        }

        private IDesignerHost Host
        {
            get { return (IDesignerHost)_provider.GetService(typeof(IDesignerHost)); }
        }

        public override SerializationStore CreateStore()
        {
            return new Store();
        }

        public override SerializationStore LoadStore(Stream stream)
        {
            throw new NotSupportedException();
        }

        public override void Serialize(SerializationStore store, object value)
        {
            Add(store, (IComponent)value, null);
        }

        public override void SerializeAbsolute(SerializationStore store, object value)
        {
            Add(store, (IComponent)value, null);
        }

        public override void SerializeMember(SerializationStore store, object owningObject, MemberDescriptor member)
        {
            Add(store, (IComponent)owningObject, (PropertyDescriptor)member);
        }

        public override void SerializeMemberAbsolute(SerializationStore store, object owningObject, MemberDescriptor member)
        {
            Add(store, (IComponent)owningObject, (PropertyDescriptor)member);
        }

        private static void Add(SerializationStore store, IComponent component, PropertyDescriptor member)
        {
            Entry entry = new Entry { Component = component, Name = component.Site == null ? null : component.Site.Name, Whole = member == null };
            IEnumerable<PropertyDescriptor> properties = member != null ? new[] { member } : TypeDescriptor.GetProperties(component).Cast<PropertyDescriptor>()
                .Where(p => !p.IsReadOnly && p.SerializationVisibility == DesignerSerializationVisibility.Visible && p.Name != "Name" || p.Name == "Parent" || p.Name == "Controls");
            foreach (PropertyDescriptor property in properties)
            {
                object value = property.GetValue(component);
                Control.ControlCollection controls = value as Control.ControlCollection;
                if (controls != null)
                    value = controls.Cast<Control>().Where(c => c.Site != null).Select(c => c.Site.Name).ToArray();
                entry.Values.Add(new KeyValuePair<PropertyDescriptor, object>(property, value));
            }
            ((Store)store).Entries.Add(entry);
        }

        public override ICollection Deserialize(SerializationStore store)
        {
            return Deserialize(store, Host.Container);
        }

        /// <summary>
        /// Pastes the copied controls on the selected page, else on the page of each copied control; on
        /// the copied control's own page a little below and right of it.
        /// </summary>
        public override ICollection Deserialize(SerializationStore store, IContainer container)
        {
            IDesignerHost host = Host;
            object selected = ((ISelectionService)host.GetService(typeof(ISelectionService))).PrimarySelection;
            List<IComponent> copies = new List<IComponent>();
            foreach (Entry entry in ((Store)store).Entries.Where(e => e.Whole && e.Component is ObvoTia && ((ObvoTia)e.Component).Descriptor != null))
            {
                IDesignModeControlDescriptor source = ((ObvoTia)entry.Component).Descriptor;
                IComponent copy = host.CreateComponent(entry.Component.GetType());
                IDesignModeControlDescriptor desc = DesignModeControlDescriptor.NewControl(source.Controltype, copy.Site.Name);
                foreach (PropertyInfo property in Copied.Select(name => typeof(IDesignModeControlDescriptor).GetProperty(name)))
                {
                    if (property.GetValue(source) != null)
                        property.SetValue(desc, property.GetValue(source));
                }
                Control page = selected as PropertyPageControl ?? (Control)entry.Values.Single(v => v.Key.Name == "Parent").Value;
                if (page == ((Control)entry.Component).Parent)
                    desc.Location += new Size(8, 8);   // beside the copied control, not over it
                ((ObvoTia)copy).InitControl(desc, ref host);
                TypeDescriptor.GetProperties(copy)["Parent"].SetValue(copy, page);
                copies.Add(copy);
            }
            return copies;
        }

        /// <summary>Sets the stored values back (child controls, then the parent, last), making a component that is gone again.</summary>
        public override void DeserializeTo(SerializationStore store, IContainer container, bool validateRecycledTypes, bool applyDefaults)
        {
            IDesignerHost host = Host;
            foreach (Entry entry in ((Store)store).Entries.Where(e => e.Name != null))
            {
                IComponent component = container.Components[entry.Name];
                IEnumerable<KeyValuePair<PropertyDescriptor, object>> values = entry.Values;
                if (component == null)
                {
                    component = host.CreateComponent(entry.Component.GetType(), entry.Name);
                    ObvoTia old = entry.Component as ObvoTia;
                    if (old != null && old.Descriptor != null)
                    {
                        ((ObvoTia)component).InitControl(old.Descriptor, ref host);
                        values = values.Where(v => v.Key.Name == "Parent" || v.Key.Name == "Controls");
                    }
                }
                foreach (KeyValuePair<PropertyDescriptor, object> value in values.OrderBy(v => v.Key.Name == "Parent" ? 2 : v.Key.Name == "Controls" ? 1 : 0))
                {
                    if (value.Key.Name == "Controls")
                        SetControls((Control)component, ((string[])value.Value).Select(name => container.Components[name] as Control).Where(c => c != null).ToList());
                    else if (!Equals(value.Key.GetValue(component), value.Value))
                        value.Key.SetValue(component, value.Value);
                }
            }
        }

        private static void SetControls(Control parent, List<Control> children)
        {
            foreach (Control control in parent.Controls.Cast<Control>().Where(c => c.Site != null && !children.Contains(c)).ToList())
                parent.Controls.Remove(control);
            foreach (Control control in children.Where(c => c.Parent != parent))
                parent.Controls.Add(control);
        }

        object IDesignerSerializationService.Serialize(ICollection objects)
        {
            SerializationStore store = CreateStore();
            foreach (object component in objects)
                Serialize(store, component);
            return store;
        }

        ICollection IDesignerSerializationService.Deserialize(object serializationData)
        {
            return Deserialize((SerializationStore)serializationData);
        }
    }
}
