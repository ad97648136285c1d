using System;
using System.Reflection;

/// <summary>
/// Animates a property of a panel towards a value. The end value is set at once; the timing is not
/// played out.
/// </summary>
public static class TrackedEntity
{
	/// <summary>Sets the named property of the target to the value (converted to the property's type).</summary>
	public static void oLL13u222mw(object target, string propertyName, object value, KCH68IZ8tOyDtcvd3vr timing)
	{
		if (target == null)
			return;
		PropertyInfo property = target.GetType().GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public);
		if (property == null || !property.CanWrite)
			return;
		property.SetValue(target, Convert.ChangeType(value, property.PropertyType), null);
	}
}
