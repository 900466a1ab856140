/*
 * Wraps a native complex attribute descriptor and presents it in a property grid. Name, EntityDesc
 * and IsSimpleAttribute read the native object directly. Most other properties forward to
 * SelAttributeDesc, which fetches the selected attribute descriptor through the pooled
 * AttributeDescriptorFactory.GetObject on each get. If that native call yields a null pointer,
 * SelAttributeDesc is null and each forwarding property throws NullReferenceException.
 */
using System;
using System.ComponentModel;

using SolroFen.Internal.Model.Interfaces;

namespace SolroFen.Internal.Model.Descriptor
{
	[Serializable]
	public class ComplexAttributeDescriptor : ComplexAttributeDescriptorFactory, IComplexAttributeDescriptor
	{
		public ComplexAttributeDescriptor()
		{
		}

		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// Browsable(false) hides this from the property grid; the grid shows the forwarded values
		/// in the category pit instead.
		/// </summary>
		[Browsable(false)]
		public virtual unsafe string Name
		{
			// new string copies the native characters up to the first null character, so the
			// returned string is independent of the native buffer.
			get { return new string(m_pNative->getName()); }
		}

		[Browsable(false)]
		public virtual unsafe IEntityDescriptor EntityDesc
		{
			get { return EntityDescriptorFactory.GetObject(NativeMethods.ComplexAttributeDescriptor_GetEntityDesc(m_pNative)); }
		}

		public virtual unsafe bool IsSimpleAttribute
		{
			// Any nonzero native result counts as true.
			get { return NativeMethods.ComplexAttributeDescriptor_IsSimpleAttribute(m_pNative) != 0; }
		}

		[Browsable(false)]
		public virtual unsafe IAttributeDescriptor SelAttributeDesc
		{
			get { return AttributeDescriptorFactory.GetObject(NativeMethods.ComplexAttributeDescriptor_GetSelAttributeDesc(m_pNative)); }
		}

		public virtual UnitBase Unit
		{
			get { return SelAttributeDesc.Unit; }
		}

		[Description("Die Semantik des AttributeDescriptors")]
		[DisplayName("Semantik")]
		[Category("pit")]
		public virtual string Type
		{
			get { return SelAttributeDesc.Type; }
		}

		[Category("pit")]
		[DisplayName("Attributename")]
		[Description("Der Name des AttributeDescriptors")]
		public string AttName
		{
			get { return SelAttributeDesc.Name; }
		}

		[Description("Der Printname des AttributeDescriptors")]
		[Category("pit")]
		[DisplayName("Anzeigename")]
		public virtual string PrintName
		{
			get { return SelAttributeDesc.PrintName; }
		}

		[DisplayName("Toolbox")]
		[Category("pit")]
		[Description("Der Hilfetext des AttributeDescriptors")]
		public string HelpText
		{
			get { return SelAttributeDesc.HelpText; }
		}

		[Category("pit")]
		[Description("Die Nachkommaanzahl AttributeDescriptors")]
		[DisplayName("Nachkomma-Anzahl")]
		public ushort Precision
		{
			get { return SelAttributeDesc.Precision; }
		}

		[DisplayName("Länge")]
		[Category("pit")]
		[Description("Die Länge des AttributeDescriptors")]
		public uint Length
		{
			get { return SelAttributeDesc.Length; }
		}

		[DisplayName("Pflichtfeld")]
		[Category("pit")]
		[Description("Ist das Attribute ein Pflichtfeld?")]
		public bool Needed
		{
			get { return SelAttributeDesc.Needed; }
		}

		[Category("pit")]
		[DisplayName("EntityDescriptor")]
		[Description("Der EntityDescriptor des AttributeDescriptors")]
		public IEntityDescriptor AttEntityDesc
		{
			get { return SelAttributeDesc.EntityDesc; }
		}
	}
}
