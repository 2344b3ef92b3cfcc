/*
 * A theme style is a set of colour strings, border and corner sizes and a font, read from JSON,
 * that can inherit from a named parent style. Inheritance fills only unset fields: FillFromParent
 * copies a parent value wherever this style's string is null or empty, its number is zero, or its
 * font is null. The copy constructor duplicates every field, including the parent name.
 */
using System;
using Newtonsoft.Json;


namespace MvvmCrossLib.Theme
{
    public class Style
    {
        public Style()
        {

        }
        /// <summary>
        /// Copies field by field; Font is a class, so the copy and the source share one FontTheme
        /// object.
        /// </summary>
        public Style(Style style)
        {
            Parent = style.Parent;
            BackgroundColor = style.BackgroundColor;
            GradientColorEnd = style.GradientColorEnd;
            ForegroundColor = style.ForegroundColor;
            SecondForegroundColor = style.SecondForegroundColor;
            BorderColor = style.BorderColor;
            BorderSize = style.BorderSize;
            CornerRadius = style.CornerRadius;
            TextColor = style.TextColor;
            Font = style.Font;

        }

        /// <summary>
        /// Name of the style to inherit from; it is a key in the same style dictionary, not an
        /// object reference.
        /// </summary>
        [JsonProperty("Parent")]
        public string Parent { get; set; }


        [JsonProperty("BackgroundColor")]
        public string BackgroundColor { get; set; }

        [JsonProperty("GradientColorEnd")]
        public string GradientColorEnd { get; set; }

        [JsonProperty("ForegroundColor")]
        public string ForegroundColor { get; set; }

        [JsonProperty("SecondForegroundColor")]
        public string SecondForegroundColor { get; set; }

        [JsonProperty("BorderColor")]
        public string BorderColor { get; set; }

        [JsonProperty("BorderSize")]
        public float BorderSize { get; set; }

        [JsonProperty("CornerRadius")]
        public float CornerRadius { get; set; }

        [JsonProperty("TextColor")]
        public string TextColor { get; set; }

        [JsonProperty("Font")]
        public FontTheme Font { get; set; }

        public void FillFromParent(Style parent)
        {
            if (String.IsNullOrEmpty(BackgroundColor))
                BackgroundColor = parent.BackgroundColor;

            if (String.IsNullOrEmpty(GradientColorEnd))
                GradientColorEnd = parent.GradientColorEnd;

            if (String.IsNullOrEmpty(ForegroundColor))
                ForegroundColor = parent.ForegroundColor;

            if (String.IsNullOrEmpty(SecondForegroundColor))
                SecondForegroundColor = parent.SecondForegroundColor;

            // Zero counts as unset, so a style cannot keep an explicit zero border when its parent
            // has a nonzero one; the same holds for CornerRadius.
            if (BorderSize == 0)
                BorderSize = parent.BorderSize;

            if (CornerRadius == 0)
                CornerRadius = parent.CornerRadius;

            if (String.IsNullOrEmpty(TextColor))
                TextColor = parent.TextColor;

            if (String.IsNullOrEmpty(BorderColor))
                BorderColor = parent.BorderColor;

            if (Font == null)
                Font = parent.Font;
        }
    }
}
