/*
 * Builds an IComparer<T> that orders objects by a list of their properties, by emitting IL into a
 * DynamicMethod instead of reading properties through reflection on each comparison. Initialize
 * turns a comma-separated expression into SortKey values and hands them to CreateComparer, which
 * validates the properties, emits the comparison and compiles it into a delegate. One of those two
 * must run before Compare, which settles null arguments itself and passes everything else to the
 * compiled delegate. The emitted code compares key by key and stops at the first key whose result
 * is nonzero.
 */
using AEUl6yGgPi4hpshiaytN;
using SortModel;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;

#pragma warning disable
namespace PropertyComparison
{
    public class PropertyComparer<T> : IComparer<T>
    {
        protected DynamicMethod CompareMethod;
        /// <summary>
        /// Delegate that Compare calls once the null checks pass; it stays null until Initialize or
        /// CreateComparer has run, so comparing two non-null values before that fails.
        /// </summary>
        protected CompareDelegate CompiledCompare;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Initialize(string sortExpression)
        {
            // Parsing comes first, so a null or blank expression throws before any validation or
            // emission.
            this.CreateComparer(this.ParseSortKeys(sortExpression));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CreateComparer(SortKey[] sortKeys)
        {
            // Validation runs before emission because EmitComparison uses the PropertyInfo from
            // GetProperty without checking it; an unknown name would otherwise fail partway
            // through IL generation.
            this.ValidateProperties(sortKeys);
            this.CompareMethod = EmitComparison(sortKeys);
            // The emitted method and its compiled delegate are both replaced if this is called
            // again on the same instance.
            this.CompiledCompare = (CompareDelegate)this.CompareMethod.CreateDelegate(typeof(CompareDelegate));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Compare(T x, T y)
        {
            // Nulls are settled here, before the emitted code calls property getters on both
            // arguments: two nulls are equal and a null sorts before any non-null value, whatever
            // the direction of the keys.
            if (((T)x == null) && ((T)y == null))
            {
                return 0;
            }
            if ((T)x == null)
            {
                return -1;
            }
            if ((T)y == null)
            {
                return 1;
            }
            return this.CompiledCompare(x, y);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected SortKey[] ParseSortKeys(string sortExpression)
        {
            string[] array = null;
            SortKey[] array2;
            string text;
            bool flag;
            // A null, empty or all-whitespace expression falls through to the ArgumentException at
            // the end.
            if (sortExpression != null && sortExpression.Trim().Length != 0)
            {
                array = sortExpression.Split(new char[]
                {
                    ','
                });
                // Each comma-separated term becomes one key in the same order, so earlier terms
                // take precedence; an empty term, such as the middle of "A,,B", reaches the
                // SortKey constructor as blank and throws there.
                array2 = new SortKey[array.Length];
                for (int num = 0; num < (int)array.Length; num++)
                {
                    flag = false;
                    text = array[num].Trim();
                    // The suffix tests run on an upper-cased copy, so they ignore case; a term
                    // ending with this suffix is marked descending and is cut at the suffix's last
                    // occurrence.
                    if (text.ToUpper().EndsWith(StringTable.CFrA7zMD9sS(16570)))
                    {
                        flag = true;
                        text = text.Substring(0, text.ToUpper().LastIndexOf(StringTable.CFrA7zMD9sS(16570)));
                    }
                    else if (text.ToUpper().EndsWith(StringTable.CFrA7zMD9sS(16584)))
                    {
                        // A term ending with this other suffix only loses the suffix and stays
                        // ascending, as does a term that has neither suffix.
                        text = text.Substring(0, text.ToUpper().LastIndexOf(StringTable.CFrA7zMD9sS(16584)));
                    }
                    // Trimming again removes any space that separated the name from the removed
                    // suffix.
                    text = text.Trim();
                    array2[num] = new SortKey(text, flag);
                }
                return array2;
            }
            throw new ArgumentException(StringTable.CFrA7zMD9sS(16470));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected DynamicMethod EmitComparison(SortKey[] sortKeys)
        {
            DynamicMethod dynamicMethod = new DynamicMethod(StringTable.CFrA7zMD9sS(16596), typeof(int), new Type[]
            {
                typeof(T),
                typeof(T)
            }, typeof(PropertyComparer<T>));
            ILGenerator iLGenerator = dynamicMethod.GetILGenerator();
            // Every key jumps to this label once an earlier key has produced a nonzero result, so
            // later properties are read only while all earlier ones compare equal.
            Label label = iLGenerator.DefineLabel();
            // CompareTo on a value type needs an addressable local; one local per property type is
            // declared and reused by every key of that type, since each value is stored and its
            // address taken straight away.
            Dictionary<Type, LocalBuilder> dictionary = new Dictionary<Type, LocalBuilder>();
            // Local 0 holds the running result and starts at 0, so an empty key list makes every
            // pair compare as equal.
            iLGenerator.DeclareLocal(typeof(int));
            iLGenerator.Emit(OpCodes.Ldc_I4_0);
            iLGenerator.Emit(OpCodes.Stloc_0);
            SortKey[] array = sortKeys;
            for (int num = 0; num < (int)array.Length; num++)
            {
                SortKey sortKey = array[num];
                string name = sortKey.Name;
                PropertyInfo pt = typeof(T).GetProperty(name);
                iLGenerator.Emit(OpCodes.Ldloc_0);
                // Leave for the end if the result stored by the previous key is nonzero.
                iLGenerator.Emit(OpCodes.Brtrue_S, label);
                // A reference-type value may be null, so it is compared by Comparer<T>.Default,
                // which orders null first, instead of by CompareTo on the first record's value.
                Type comparerType = typeof(Comparer<>).MakeGenericType(pt.PropertyType);
                if (!pt.PropertyType.IsValueType)
                {
                    iLGenerator.EmitCall(OpCodes.Call, comparerType.GetProperty("Default").GetGetMethod(), null);
                }
                iLGenerator.Emit(OpCodes.Ldarg_0);
                iLGenerator.EmitCall(OpCodes.Callvirt, pt.GetGetMethod(), null);
                if (pt.PropertyType.IsValueType)
                {
                    if (!dictionary.ContainsKey(pt.PropertyType))
                    {
                        dictionary.Add(pt.PropertyType, iLGenerator.DeclareLocal(pt.PropertyType));
                    }
                    // The first argument's value is stored and its address loaded, so CompareTo
                    // runs on it as the instance, with the second argument's value as the
                    // parameter.
                    iLGenerator.Emit(OpCodes.Stloc, dictionary[pt.PropertyType]);
                    iLGenerator.Emit(OpCodes.Ldloca, dictionary[pt.PropertyType]);
                }
                iLGenerator.Emit(OpCodes.Ldarg_1);
                iLGenerator.EmitCall(OpCodes.Callvirt, pt.GetGetMethod(), null);
                // For a value type the CompareTo overload taking the property's own type is looked
                // up; a type that only implements the object overload would get no match here. A
                // reference type takes the comparer's Compare for two values of its type.
                iLGenerator.EmitCall(OpCodes.Callvirt, pt.PropertyType.IsValueType ? pt.PropertyType.GetMethod(StringTable.CFrA7zMD9sS(16634), new Type[]
                {
                    pt.PropertyType
                }) : comparerType.GetMethod("Compare", new Type[]
                {
                    pt.PropertyType,
                    pt.PropertyType
                }), null);
                if (sortKey.IsDescending())
                {
                    // For example, comparing names "Ann" and "Bob" gives a negative value, which
                    // becomes positive here, so "Bob" sorts first.
                    iLGenerator.Emit(OpCodes.Neg);
                }
                // With keys Age then Name and both ages 30, this stores 0 for Age and Name is
                // compared next; if the ages differ, the Name key is skipped.
                iLGenerator.Emit(OpCodes.Stloc_0);
            }
            // Both the early branches and the fall-through after the last key arrive here and
            // return local 0.
            iLGenerator.MarkLabel(label);
            iLGenerator.Emit(OpCodes.Ldloc_0);
            iLGenerator.Emit(OpCodes.Ret);

            return dynamicMethod;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void ValidateProperties(SortKey[] sortKeys)
        {
            // A null key list is treated as empty and passes validation.
            if (sortKeys == null)
            {
                sortKeys = new SortKey[0];
            }
            Type type = typeof(T);
            SortKey[] array = sortKeys;
            for (int i = 0; i < (int)array.Length; i++)
            {
                SortKey sortKey = array[i];
                // The lookup finds a public property of T whose name matches exactly.
                PropertyInfo property = type.GetProperty(sortKey.Name);
                if (property == null)
                {
                    throw new ArgumentException(string.Format(StringTable.CFrA7zMD9sS(16656), sortKey.Name));
                }
                if (!property.CanRead)
                {
                    throw new ArgumentException(string.Format(StringTable.CFrA7zMD9sS(16742), sortKey.Name));
                }
                // The error message receives both the key name and the full name of the property's
                // type.
                if (!typeof(IComparable).IsAssignableFrom(property.PropertyType))
                {
                    throw new ArgumentException(string.Format(StringTable.CFrA7zMD9sS(16812), sortKey.Name, property.PropertyType.FullName));
                }
            }
        }

        /// <summary>
        /// Its return and parameter types match the DynamicMethod, int taking two T, which
        /// CreateDelegate requires.
        /// </summary>
        protected delegate int CompareDelegate(T x, T y);
    }
}
