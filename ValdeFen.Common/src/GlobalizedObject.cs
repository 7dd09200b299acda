using System;
using System.ComponentModel;

namespace ValdeFen.Common
{
	/// <summary>
	/// Base of the objects shown in a PropertyGrid: their properties show the category and description
	/// texts that their GlobalCategory/GlobalDescription attributes name by key in ResPropLabels
	/// (looked up anew each time, so a change of ResPropLabels.Culture shows).
	/// </summary>
	[Serializable]
	public class GlobalizedObject : ICustomTypeDescriptor
	{
		/// <summary>
		/// The text of szKey in ResPropLabels, or szKey itself when ResPropLabels has no such entry
		/// </summary>
		internal static string GetLabel(string szKey)
		{
			// A null ResPropLabels.Culture makes ResourceManager use the current UI culture.
			return ResPropLabels.ResourceManager.GetString(szKey, ResPropLabels.Culture) ?? szKey;
		}

		#region ICustomTypeDescriptor
		/// <summary>
		/// Passing true skips this custom descriptor; otherwise TypeDescriptor would call back into
		/// these methods without end.
		/// </summary>
		public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
		public string GetClassName() { return TypeDescriptor.GetClassName(this, true); }
		public string GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }
		public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(this, true); }
		public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }
		public PropertyDescriptor GetDefaultProperty() { return TypeDescriptor.GetDefaultProperty(this, true); }
		public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }
		public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(this, true); }
		public EventDescriptorCollection GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }
		/// <summary>
		/// The grid reads and writes values on this object itself.
		/// </summary>
		public object GetPropertyOwner(PropertyDescriptor pd) { return this; }
		public PropertyDescriptorCollection GetProperties() { return GetProperties(null); }

		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			// Every property is wrapped anew on each call, so a grid refresh picks up the current
			// category texts.
			PropertyDescriptorCollection cobjProps = TypeDescriptor.GetProperties(this, attributes, true);
			PropertyDescriptor[] cobjGlobalProps = new PropertyDescriptor[cobjProps.Count];
			for (int i = 0; i < cobjProps.Count; i++)
				cobjGlobalProps[i] = new GlobalPropertyDescriptor(cobjProps[i]);
			return new PropertyDescriptorCollection(cobjGlobalProps);
		}
		#endregion
	}

	/// <summary>
	/// A property whose category is looked up from its GlobalCategory key each time it is asked for
	/// (its description from GlobalDescription does so by itself)
	/// </summary>
	public class GlobalPropertyDescriptor : PropertyDescriptor
	{
		private PropertyDescriptor m_objBaseProp;

		public GlobalPropertyDescriptor(PropertyDescriptor objBaseProp)
			: base(objBaseProp)
		{
			m_objBaseProp = objBaseProp;
		}

		public override string Category
		{
			get
			{
				// Attributes are taken over from the wrapped property, so a GlobalCategory
				// attribute on it is found here.
				GlobalCategoryAttribute objCategory = Attributes[typeof(GlobalCategoryAttribute)] as GlobalCategoryAttribute;
				// base.Category would give the text cached at the first lookup, so the key is
				// looked up again to follow culture changes.
				return objCategory == null ? base.Category : GlobalizedObject.GetLabel(objCategory.Key);
			}
		}

		public override Type ComponentType { get { return m_objBaseProp.ComponentType; } }
		public override bool IsReadOnly { get { return m_objBaseProp.IsReadOnly; } }
		public override Type PropertyType { get { return m_objBaseProp.PropertyType; } }
		public override bool CanResetValue(object component) { return m_objBaseProp.CanResetValue(component); }
		public override object GetValue(object component) { return m_objBaseProp.GetValue(component); }
		public override void ResetValue(object component) { m_objBaseProp.ResetValue(component); }
		public override void SetValue(object component, object value) { m_objBaseProp.SetValue(component, value); }
		public override bool ShouldSerializeValue(object component) { return m_objBaseProp.ShouldSerializeValue(component); }
	}
}
