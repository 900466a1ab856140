/*
 * Whenever its selection changes, this property grid sets the ReadOnly attribute on each
 * browsable, non-collection property of the selected object's type. The properties become
 * read-only when the object is an ObvoTia with IsDerived set, and editable otherwise. This happens
 * before the base handler runs, so the grid shows the updated state.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

namespace SolroFen.Designer.Controls
{
	public class PropGrid : PropertyGrid
	{
		public PropGrid() { }

		protected override void OnSelectedObjectsChanged(EventArgs e)
		{
			ObvoTia cc = SelectedObject as ObvoTia;

			if (cc == null)
			{
				SetBrowsablePropertiesAsReadOnly(SelectedObject, false);
				base.OnSelectedObjectsChanged(e);
				return;
			}

			SetBrowsablePropertiesAsReadOnly(SelectedObject, cc.IsDerived);
			base.OnSelectedObjectsChanged(e);
		}
		private void SetBrowsablePropertiesAsReadOnly(object selectedObject, bool redonly)
		{
			if (selectedObject != null)
			{
				PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(selectedObject.GetType());

				foreach (PropertyDescriptor pd in pdc)
				{
					// Collection-typed properties are skipped, so their read-only state is left as
					// it was.
					if (pd.IsBrowsable && pd.PropertyType.GetInterface("ICollection", true) == null)
					{
						ReadOnlyAttribute RO_attribute = pd.Attributes[typeof(ReadOnlyAttribute)] as ReadOnlyAttribute;
						if (RO_attribute != null)
						{
							// ReadOnlyAttribute exposes no setter, so its private field is written
							// through reflection under either runtime's field name.
							FieldInfo isReadOnly = RO_attribute.GetType().GetField("isReadOnly",
								BindingFlags.NonPublic | BindingFlags.Instance) ?? RO_attribute.GetType().GetField("<IsReadOnly>k__BackingField",
								BindingFlags.NonPublic | BindingFlags.Instance); // Mono's name

							isReadOnly.SetValue(RO_attribute, redonly, BindingFlags.NonPublic | BindingFlags.Instance,
								null, null);


						}
					}
				}
			}
		}
	}
	
}
