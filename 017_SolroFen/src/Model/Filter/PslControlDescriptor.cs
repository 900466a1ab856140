/*
 * Describes how a control is laid out and shown. It holds a plain rectangle for the control, named
 * rectangles for its label, group box and button, and also a name, type, help text, needed flag,
 * parent name and show mode. Every contract member is optional, so any one that is absent keeps
 * its default: null references, false, and ShowMode 0, which matches none of the named modes.
 */
using System;
using System.Runtime.Serialization;

using SolroFen.Model.Drawing;

namespace SolroFen.Model.Filter
{
	[DataContract]
	public class PslControlDescriptor
	{
		/// <summary>
		/// eBoth equals eSearch combined with eQuicksearch, since 1 | 2 = 3.
		/// </summary>
		public enum SHOWMODE
		{
			eSearch = 1,
			eQuicksearch = 2,
			eBoth = 3
		}

		[DataMember(Name="ControlRect", IsRequired = false)]
		internal Rectangle m_tControlRect;
		/// <summary>
		/// Field names differ from their contract keys, so m_tNamedLabelRect is written as
		/// LabelRect. Renaming the field keeps the serialized form, but changing the Name string
		/// breaks existing data.
		/// </summary>
		[DataMember(Name="LabelRect", IsRequired = false)]
		internal NamedRectangle m_tNamedLabelRect;
		[DataMember(Name="GroupBoxRect", IsRequired = false)]
		internal NamedRectangle m_tNamedGroupBoxRect;
		[DataMember(Name="ButtonRect", IsRequired = false)]
		internal NamedRectangle m_tNamedButtonRect;
		[DataMember(Name="Name", IsRequired = false)]
		internal string m_sName;
		[DataMember(Name="Type", IsRequired = false)]
		internal string m_sType;
		[DataMember(Name="HelpText", IsRequired = false)]
		internal string m_sHelpText;
		[DataMember(Name="Needed", IsRequired = false)]
		internal Boolean m_bNeeded;
		/// <summary>
		/// Only a string; nothing here resolves it to another descriptor.
		/// </summary>
		[DataMember(Name="ParentName", IsRequired = false)]
		internal string m_sParentName;
		[DataMember(Name="ShowMode", IsRequired = false)]
		internal SHOWMODE m_eShowMode;

		public PslControlDescriptor() { }

		public Rectangle ControlRect
		{
			get {return m_tControlRect;}
			set {m_tControlRect = value;}
		}

		public NamedRectangle LabelRect
		{
			get {return m_tNamedLabelRect;}
			set {m_tNamedLabelRect = value;}
		}

		public NamedRectangle GroupBoxRect
		{
			get { return m_tNamedGroupBoxRect; }
			set { m_tNamedGroupBoxRect = value; }
		}

		public NamedRectangle ButtonRect
		{
			get { return m_tNamedButtonRect; }
			set { m_tNamedButtonRect = value; }
		}

		public string Name
		{
			get {return m_sName;}
			set {m_sName = value;}
		}
		
		public string Type
		{
			get {return m_sType;}
			set {m_sType = value;}
		}

		public string HelpText
		{
			get {return m_sHelpText;}
			set {m_sHelpText = value;}
		}

        public Boolean Needed
		{
			get {return m_bNeeded;}
			set {m_bNeeded = value;}
		}

		public string ParentName
		{
			get {return m_sParentName;}
			set {m_sParentName = value;}
		}

		public SHOWMODE ShowMode
		{
			get {return m_eShowMode;}
			set {m_eShowMode = value;}
		}
	}
}
