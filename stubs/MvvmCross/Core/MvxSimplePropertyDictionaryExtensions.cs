// Stand-in for MvvmCross (core): turns an object's public properties into request parameter values.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace MvvmCross.Core
{
    public static class MvxSimplePropertyDictionaryExtensions
    {
        public static IDictionary<string, string> ToSimplePropertyDictionary(this object input)
        {
            var result = new Dictionary<string, string>();
            if (input == null)
                return result;
            foreach (var property in input.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                         .Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
            {
                var value = property.GetValue(input);
                result[property.Name] = value == null ? null : System.Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            return result;
        }
    }
}
