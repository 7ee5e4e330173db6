// Stand-in for the third-party NBear.Mapping library (not served by any registry): copies the
// values of same-named public properties from one object into a new object of the target type.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace NBear.Mapping
{
    public static class ObjectConvertor
    {
        /// <summary>A new D holding the values of source's properties that D has by the same name; null for null.</summary>
        public static D ToObject<S, D>(S source)
        {
            return source == null ? default(D) : Copy<D>(source);
        }

        /// <summary>A new T filled from obj's same-named properties; null for null.</summary>
        public static T ToObject<T>(object obj)
        {
            return obj == null ? default(T) : Copy<T>(obj);
        }

        /// <summary>Converts every element of list (elements of type S) into a new D.</summary>
        public static List<D> ToList<S, D>(IEnumerable list)
        {
            var result = new List<D>();
            if (list == null) return result;
            foreach (var item in list)
            {
                result.Add(item == null ? default(D) : Copy<D>(item));
            }
            return result;
        }

        private static D Copy<D>(object source)
        {
            // Created even when D's parameterless constructor is not public.
            object boxed = Activator.CreateInstance(typeof(D), true);
            var sourceType = source.GetType();
            foreach (var dp in typeof(D).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!dp.CanWrite || dp.GetIndexParameters().Length > 0) continue;
                var sp = sourceType.GetProperty(dp.Name, BindingFlags.Public | BindingFlags.Instance);
                if (sp == null || !sp.CanRead || sp.GetIndexParameters().Length > 0) continue;
                if (!dp.PropertyType.IsAssignableFrom(sp.PropertyType)) continue;
                dp.SetValue(boxed, sp.GetValue(source, null), null);
            }
            return (D)boxed;
        }
    }
}
