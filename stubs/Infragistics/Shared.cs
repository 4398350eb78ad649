// Stand-in for the commercial WinForms control library: Infragistics.Shared (strings lookup, type descriptor helpers).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Infragistics.Shared
{
	/// <summary>
	/// Looks names up in the strings resource (a manifest resource ending in ".strings.resources")
	/// of the assembly that calls it.
	/// </summary>
	public class SR
	{
		static readonly Dictionary<Assembly, ResourceManager> managers = new Dictionary<Assembly, ResourceManager>();

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetString(string name)
		{
			return Lookup(Assembly.GetCallingAssembly(), name, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetString(string name, params object[] args)
		{
			return Lookup(Assembly.GetCallingAssembly(), name, args);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static object GetObject(string name)
		{
			ResourceManager manager = Manager(Assembly.GetCallingAssembly());
			return manager == null ? null : manager.GetObject(name, CultureInfo.CurrentUICulture);
		}

		static string Lookup(Assembly assembly, string name, object[] args)
		{
			ResourceManager manager = Manager(assembly);
			string text = manager == null ? null : manager.GetString(name, CultureInfo.CurrentUICulture);
			if (text != null && args != null && args.Length > 0)
				text = string.Format(CultureInfo.CurrentCulture, text, args);
			return text;
		}

		/// <summary>
		/// The caller's strings; for a caller with none of its own (a forwarding method of another
		/// assembly was inlined into it), those of a loaded assembly that references this library.
		/// </summary>
		static ResourceManager Manager(Assembly assembly)
		{
			lock (managers)
			{
				ResourceManager manager;
				if (!managers.TryGetValue(assembly, out manager))
				{
					manager = StringsOf(assembly);
					string self = typeof(SR).Assembly.GetName().Name;
					foreach (Assembly loaded in AppDomain.CurrentDomain.GetAssemblies())
					{
						if (manager == null && !loaded.IsDynamic && Array.Exists(loaded.GetReferencedAssemblies(), name => name.Name == self))
							manager = StringsOf(loaded);
					}
					managers[assembly] = manager;
				}
				return manager;
			}
		}

		static ResourceManager StringsOf(Assembly assembly)
		{
			foreach (string resource in assembly.GetManifestResourceNames())
			{
				if (resource.EndsWith(".strings.resources", StringComparison.Ordinal))
					return new ResourceManager(resource.Substring(0, resource.Length - ".resources".Length), assembly);
			}
			return null;
		}
	}

	/// <summary>
	/// Holder a design assembly keeps for customised resources.
	/// </summary>
	public class ResourceCustomizer
	{
	}

	/// <summary>
	/// ICustomTypeDescriptor over a component; GetProperties keeps the properties for which
	/// ShouldIncludeProperty says yes.
	/// </summary>
	public class CustomTypeDescriptorAdapter : ICustomTypeDescriptor
	{
		readonly object component;

		public CustomTypeDescriptorAdapter(object component)
		{
			this.component = component;
		}

		protected virtual bool ShouldIncludeProperty(PropertyDescriptor propertyDescriptor, Attribute[] attributes)
		{
			return true;
		}

		public virtual PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			return this.Filter(TypeDescriptor.GetProperties(this.component, attributes, true), attributes);
		}

		public virtual PropertyDescriptorCollection GetProperties()
		{
			return this.Filter(TypeDescriptor.GetProperties(this.component, true), null);
		}

		PropertyDescriptorCollection Filter(PropertyDescriptorCollection properties, Attribute[] attributes)
		{
			ArrayList kept = new ArrayList();
			foreach (PropertyDescriptor property in properties)
			{
				if (this.ShouldIncludeProperty(property, attributes))
					kept.Add(property);
			}
			return new PropertyDescriptorCollection((PropertyDescriptor[])kept.ToArray(typeof(PropertyDescriptor)));
		}

		public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(this.component, true); }
		public string GetClassName() { return TypeDescriptor.GetClassName(this.component, true); }
		public string GetComponentName() { return TypeDescriptor.GetComponentName(this.component, true); }
		public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(this.component, true); }
		public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this.component, true); }
		public PropertyDescriptor GetDefaultProperty() { return TypeDescriptor.GetDefaultProperty(this.component, true); }
		public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this.component, editorBaseType, true); }
		public EventDescriptorCollection GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this.component, attributes, true); }
		public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(this.component, true); }
		public object GetPropertyOwner(PropertyDescriptor pd) { return this.component; }
	}

	/// <summary>
	/// Converts between text and the primitive value a property holds: text typed in is turned
	/// into the type of the current value (a string when there is none).
	/// </summary>
	public class PrimitiveTypeConverter : TypeConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			string text = value as string;
			if (text == null)
				return base.ConvertFrom(context, culture, value);
			object current = context != null && context.PropertyDescriptor != null && context.Instance != null
				? context.PropertyDescriptor.GetValue(context.Instance) : null;
			if (current == null || current is string || !current.GetType().IsPrimitive)
				return text;
			return Convert.ChangeType(text, current.GetType(), culture);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if (destinationType == typeof(string))
				return value == null ? string.Empty : Convert.ToString(value, culture);
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
