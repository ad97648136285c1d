using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Xml.Serialization;
using SortSpecs;
using SortKey = SortSpecs.SortKey;

namespace PropertyComparers
{
    /// <summary>
    /// Compiles the configured sort keys into one dynamic method, so each comparison runs the
    /// emitted code instead of reflecting over the properties on every call.
    /// </summary>
    public class PropertyComparer<T> : System.Collections.Generic.IComparer<T>
    {
        protected System.Reflection.Emit.DynamicMethod CompareMethod;
        protected CompareHandler CompiledCompare;

        public PropertyComparer()
        {
        }

        public PropertyComparer(string value)
        {
            this.Configure(value);
        }

        //
        // Summary:
        //     Configures the comparer from a comma separated list of property names,
        //     each optionally followed by ASC or DESC.
        //
        // Parameters:
        //   value:
        //     The sort description.
        public void Configure(string value)
        {
            // For example, "Name, Date DESC" yields two keys: Name ascending, then Date
            // descending.
            this.Configure(this.ParseSortKeys(value));
        }


        //
        // Summary:
        //     Configures the comparer from the specified sort keys.
        //
        // Parameters:
        //   properties:
        //     The sort keys.
        //
        // Exceptions:
        //   System.ArgumentException:
        //     A property does not exist, has no get method, or does not implement IComparable.
        public void Configure(SortKey[] properties)
        {
            // Validation runs before emitting, so a bad key raises ArgumentException here rather
            // than producing invalid IL.
            ValidateKeys(properties);
            this.CompareMethod = this.EmitComparer(properties);
            // Compare depends on this delegate, so Configure must be called before the first
            // comparison.
            this.CompiledCompare = (CompareHandler)this.CompareMethod.CreateDelegate(typeof(CompareHandler));
        }

        //
        // Summary:
        //     Compares two objects.
        //
        // Parameters:
        //   x:
        //     The first object to compare.
        //
        //   y:
        //     The second object to compare.
        //
        // Returns:
        //     A signed number indicating the relative values of x and y.

        public int Compare(T x, T y)
        {
            // Null items sort before any non-null item, and two nulls are equal. The compiled
            // method never receives null arguments.
            if (x == null && y == null)
                return 0;

            if (x == null)
                return -1;

            if (y == null)
                return 1;

            return this.CompiledCompare.Invoke(x, y);
        }

        //
        // Summary:
        //     Parses the sort keys from a comma separated sort description.
        //
        // Parameters:
        //   value:
        //     The sort description.
        //
        // Returns:
        //     The sort keys.
        //
        // Exceptions:
        //   System.ArgumentException:
        //     value is null or empty.
        protected SortKey[] ParseSortKeys(string value)
        {
            if (value == null || value.Trim().Length == 0)
                throw new ArgumentException("Cannot initialize ObjectCompararer with empty values.");

            // An empty segment, as in "A,,B", reaches the SortKey constructor and throws
            // ArgumentException there.
            string[] bsons = value.Split(',');
            SortKey[] sortKeys = new SortKey[bsons.Length];

            for (int i = 0; i < bsons.Length; i++)
            {
                bool ascending = false;
                string text = bsons[i].Trim();

                // The suffix check is case-insensitive, so "desc" and "Desc" also match. The space
                // before DESC is required, so a name that merely ends in those letters is kept
                // whole.
                if (text.ToUpper().EndsWith(" DESC"))
                {
                    text = text.Substring(0, text.ToUpper().LastIndexOf(" DESC"));

                    // This value is passed as the descending flag, so a DESC suffix makes the key
                    // sort in reverse.
                    ascending = true;
                }
                else if (text.ToUpper().EndsWith(" ASC"))
                {
                    text = text.Substring(0, text.ToUpper().LastIndexOf(" ASC"));
                }

                text = text.Trim();
                sortKeys[i] = new SortKey(text, ascending);
            }

            return sortKeys;
        }

        //
        // Summary:
        //     Creates the compare method using a DynamicMethod.
        //
        // Parameters:
        //   properties:
        //     The sort properties.
        //
        // Returns:
        //     The compare method.
        protected System.Reflection.Emit.DynamicMethod EmitComparer(SortKey[] properties)
        {
            System.Collections.Generic.Dictionary<Type, System.Reflection.Emit.LocalBuilder> localsByType = new System.Collections.Generic.Dictionary<Type, System.Reflection.Emit.LocalBuilder>();

            // The owner type gives the method access to the comparer type's members. The emitted
            // signature must match CompareHandler exactly for CreateDelegate to succeed.
            System.Reflection.Emit.DynamicMethod dynamicMethod = new System.Reflection.Emit.DynamicMethod("dynamicobjcompare", typeof(Int32), new Type[] { typeof(T), typeof(T) }, typeof(PropertyComparer<T>));
            System.Reflection.Emit.ILGenerator iLGenerator = dynamicMethod.GetILGenerator();
            System.Reflection.Emit.Label label = iLGenerator.DefineLabel();

            // Local 0 holds the running result. Locals of property types are declared after it, so
            // index 0 is always the result.
            iLGenerator.DeclareLocal(typeof(Int32));

            iLGenerator.Emit(System.Reflection.Emit.OpCodes.Ldc_I4_0);
            // With no keys, the method returns this 0 and every pair compares equal.
            iLGenerator.Emit(System.Reflection.Emit.OpCodes.Stloc_0);

            foreach (SortKey sortKey in properties)
            {
                System.Reflection.PropertyInfo propertyInfo = typeof(T).GetProperty(sortKey.Name);

                // Once an earlier key has produced a nonzero result, later keys are skipped by
                // jumping straight to the return.
                iLGenerator.Emit(System.Reflection.Emit.OpCodes.Ldloc_0);
                iLGenerator.Emit(System.Reflection.Emit.OpCodes.Brtrue_S, label);
                // A reference-type value may be null, so it is compared by Comparer<T>.Default,
                // which orders null first, instead of by CompareTo on the first value.
                Type comparerType = typeof(System.Collections.Generic.Comparer<>).MakeGenericType(propertyInfo.PropertyType);
                if (!propertyInfo.PropertyType.IsValueType)
                    iLGenerator.EmitCall(System.Reflection.Emit.OpCodes.Call, comparerType.GetProperty("Default").GetGetMethod(), null);
                iLGenerator.Emit(System.Reflection.Emit.OpCodes.Ldarg_0);
                iLGenerator.EmitCall(System.Reflection.Emit.OpCodes.Callvirt, propertyInfo.GetGetMethod(), null);

                // CompareTo on a value type needs the address of the instance, so the first value
                // is stored to a local and its address is loaded.
                if (propertyInfo.PropertyType.IsValueType)
                {
                    // One local is reused for each distinct value type across keys. This is fine
                    // because each value is consumed before the next key stores into it.
                    if (!localsByType.ContainsKey(propertyInfo.PropertyType))
                        localsByType.Add(propertyInfo.PropertyType, iLGenerator.DeclareLocal(propertyInfo.PropertyType));

                    int index = localsByType[propertyInfo.PropertyType].LocalIndex;

                    iLGenerator.Emit(System.Reflection.Emit.OpCodes.Stloc, (short)index);
                    iLGenerator.Emit(System.Reflection.Emit.OpCodes.Ldloca_S, (byte)index);
                }

                iLGenerator.Emit(System.Reflection.Emit.OpCodes.Ldarg_1);
                iLGenerator.EmitCall(System.Reflection.Emit.OpCodes.Callvirt, propertyInfo.GetGetMethod(), null);
                // This resolves CompareTo (or the comparer's Compare) with the property's own type
                // as the parameter, so both operands must be of that exact type.
                iLGenerator.EmitCall(System.Reflection.Emit.OpCodes.Callvirt, propertyInfo.PropertyType.IsValueType ? propertyInfo.PropertyType.GetMethod("CompareTo", new Type[] { propertyInfo.PropertyType }) : comparerType.GetMethod("Compare", new Type[] { propertyInfo.PropertyType, propertyInfo.PropertyType }), null);

                if (sortKey.GetDescending())
                    iLGenerator.Emit(System.Reflection.Emit.OpCodes.Neg);

                iLGenerator.Emit(System.Reflection.Emit.OpCodes.Stloc_0);
            }

            iLGenerator.MarkLabel(label);
            iLGenerator.Emit(System.Reflection.Emit.OpCodes.Ldloc_0);
            iLGenerator.Emit(System.Reflection.Emit.OpCodes.Ret);

            return dynamicMethod;
        }

        //
        // Summary:
        //     Ensures the specified properties exist in the type.
        //
        // Parameters:
        //   properties:
        //     The properties to check; null is treated as empty.
        //
        // Exceptions:
        //   System.ArgumentException:
        //     Property does not exist in the type.
        //
        //   System.ArgumentException:
        //     Property does not have a get method.
        //
        //   System.ArgumentException:
        //     Property type does not implement IComparable.
        protected void ValidateKeys(SortKey[] properties)
        {
            // A null array is validated as empty and passes without error.
            if (properties == null)
                properties = new SortKey[0];

            Type type = typeof(T);

            foreach (SortKey sortProperty in properties)
            {
                PropertyInfo propertyInfo = type.GetProperty(sortProperty.Name);

                if (propertyInfo == null)
                    throw new ArgumentException(string.Format("Specified property '{0}' not found in object.", sortProperty.Name));
                if (!propertyInfo.CanRead)
                    throw new ArgumentException(string.Format("Specified property '{0}' does not have a get method.", sortProperty.Name));

                // Only the non-generic IComparable is checked here, but for a value type the emitted
                // code calls the typed CompareTo overload.
                if (!typeof(IComparable).IsAssignableFrom(propertyInfo.PropertyType))
                    throw new ArgumentException(string.Format("Specified property '{0}' with type '{1}' does not inherit from or implement IComparable.", sortProperty.Name, propertyInfo.PropertyType.FullName));
            }
        }

        protected delegate int CompareHandler(T x, T y);
    }
}

namespace SortSpecs
{
    /// <summary>
    /// A sort key is a property name, trimmed and never empty, plus a direction. Direction defaults
    /// to ascending.
    /// </summary>
    public struct SortKey
    {
        //
        // Summary:
        //     Sort property name.
        private string name;
        //
        // Summary:
        //     Sort is descending.
        private bool descending;

        //
        // Summary:
        //     Gets or sets the property name.

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                if (value == null || value.Trim().Length == 0)
                    throw new ArgumentException("Name cannot be empty, space, tab or new line.");

                // The name is stored trimmed, so " Name " matches the property Name.
                this.name = value.Trim();
            }
        }

        //
        // Summary:
        //     Gets a bool value indicating whether the sort is descending.
        public bool GetDescending()
        {
            return this.descending;
        }

        //
        // Summary:
        //     Sets a bool value indicating whether the sort is descending.
        public void SetDescending(bool value)
        {
            this.descending = value;
        }

        //
        // Summary:
        //     Initializes a new instance of the SortKey struct.
        //
        // Parameters:
        //   name:
        //     The property name.


        public SortKey(string name)
        {
            if (name == null || name.Trim().Length == 0)
                throw new ArgumentException("Name cannot be empty, space, tab or new line.");

            this.name = name.Trim();
            this.descending = false;
        }

        //
        // Summary:
        //     Initializes a new instance of the SortKey struct.
        //
        // Parameters:
        //   name:
        //     The property name.
        //
        //   descending:
        //     if set to true [descending] order.
        public SortKey(string name, bool descending)
        {
            if (name == null || name.Trim().Length == 0)
                throw new ArgumentException("Name cannot be empty, space, tab or new line.");

            this.name = name.Trim();
            this.descending = descending;
        }
    }
}
