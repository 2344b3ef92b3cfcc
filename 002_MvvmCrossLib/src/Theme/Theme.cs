/*
 * Looks up styles by name in a dictionary and, on each lookup, resolves the parent chain so the
 * returned style carries inherited values.
 */
using System;
using System.Collections.Generic;

namespace MvvmCrossLib.Theme
{
    public class Theme
    {
        private Dictionary<string, Style> _items { set; get; }  
        public Theme(Dictionary<string, Style> items)
        {
            _items = items; 
        }

        public Style GetStyleByName(string styleName)
        {
            Console.WriteLine(styleName);
            // An unknown name gives null rather than an exception.
            if (!_items.ContainsKey(styleName))
            {
                return null;
            }

            var style = _items[styleName];
            style = FillProperty(style);
            return style;

        }

        /// <summary>
        /// Fills ancestors first, so a grandparent's value reaches the child through the parent;
        /// styles are changed in place, so later lookups see already-filled values.
        /// </summary>
        private Style FillProperty(Style style)
        {
            if (!String.IsNullOrEmpty(style.Parent))
            {
                var parent = _items[style.Parent];
                FillProperty(parent);
                style.FillFromParent(parent);
            }

            return style;
        }
    }
}
