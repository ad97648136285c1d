/*
 * Lets design-time serialization describe a ListItem as a call to its parameterless constructor.
 * CanConvertTo reports InstanceDescriptor as a supported target, and ConvertTo builds that
 * descriptor. Any other value or target goes to the base TypeConverter.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Reflection;
using GridListItems;

namespace TypeConversion
{
#region TypeConversion

    public class InstanceTypeConverter : System.ComponentModel.TypeConverter
    {
        // CanConvertTo

        public override bool CanConvertTo(
            ITypeDescriptorContext context,
            Type destinationType)
        {
            if (destinationType == typeof(InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        // ConvertTo

        public override object ConvertTo(
            ITypeDescriptorContext context,
            CultureInfo culture,
            object value,
            Type destinationType)
        {
            ConstructorInfo objConstructorInfo;

            if (destinationType == typeof(InstanceDescriptor) && value is ListItem)
            {
                // An empty type array selects the public constructor that takes no arguments; if
                // none exists, the base converter is used instead.
                objConstructorInfo = typeof(ListItem).GetConstructor(new Type[0]);
                if (objConstructorInfo != null)
                {
                    // Null arguments and isComplete false mean the constructor alone does not
                    // fully describe the item, so its properties are still serialized separately.
                    return new InstanceDescriptor(
                        objConstructorInfo, null, false);
                }
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

#endregion TypeConversion




}
