using System;

namespace SolroFen.Designer.Controls.ComponentModel
{
	/// <summary>
	/// Struct to describe an additional property of a control.
	/// </summary>
	[System.Serializable]
	public struct AdditionalProperty
	{
		#region Fields

		private System.Type _Control;
		private PropertyDefinition _property;
		private object _DefaultValue;

		#endregion

		#region Constructors
		
        /// <summary>
        /// Initializes a new instance of the <see cref="AdditionalProperty"/> struct.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <param name="property">The additional property.</param>
		/// <param name="defaultValue">The default value of this property</param>
		public AdditionalProperty(System.Type control, PropertyDefinition property, object defaultValue)
        {
            _Control = control;
            _property = property;
            _DefaultValue = defaultValue;
        }

		public AdditionalProperty(System.Type control, PropertyDefinition property)
		{
			_Control = control;
			_property = property;
			_DefaultValue = string.Empty;
		}

		#endregion

		#region Methods

		public bool IsPropertyFor(object control)
		{
            if (_Control == control.GetType())
            {
                return true;
            }
                    
            return false;
		}		
		
		#endregion

		#region Properties

		/// <summary>
		/// Gets the default value to the additional proeprty
		/// </summary>
		public object DefaultValue
		{
			get { return _DefaultValue; }
		}

		/// <summary>
		/// Gets the description for the given additional property.
		/// </summary>
		public string Description
		{
			get { return _property.Description; }
		}

		/// <summary>
		/// Gets the display name for the given additional property.
		/// </summary>
		public string DisplayName
		{
			get { return _property.DisplayName; }
		}

		/// <summary>
		/// Gets the key for the given additional property.
		/// </summary>
		public string Key
		{
			get { return _property.Key; }
		}

		/// <summary>
		/// Gets the data type for the given additional property.
		/// </summary>
		public System.Type PropertyType
		{
			get { return _property.Typ; }
		}
		
		public System.Type ControlType
		{
			get { return _Control; }
		}

		#endregion
	}
}
