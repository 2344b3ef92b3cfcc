/*
 * Paints a themed background for a view from a Style. The fill is a solid color, a vertical
 * gradient, or the view's own ColorDrawable color, and it can carry a stroke border with square or
 * rounded corners. When the control has a non-empty Text property, found through reflection, the
 * text is then drawn centred in the bounds. One background paint is reused for both the fill and
 * the text, so its text color, size, alignment and typeface are set after the shapes are drawn.
 * Text color and size are read from the control by reflection on each draw, and the text color is
 * also written back to the control.
 */
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using MvvmCrossLib.Theme;
using System;
using System.Linq;
using System.Reflection;

namespace MvvmCrossLib.Droid.Theme
{
    public class ThemeDrawable<TKey> : Drawable where TKey : class
    {
        public Style StyleDrawable { get; set; }
        /// <summary>
        /// Must be an Android View at draw time: Draw casts it with as and uses the result without
        /// a null check, and reads Text, TextSize and CurrentTextColor from its runtime type.
        /// </summary>
        public TKey Control { get; set; }

        public override int Opacity => 1;

        private Paint _paintBorder;
        /// <summary>
        /// Shared by the fill and the text; it persists between draws, so alignment, text size and
        /// typeface set in one draw stay in force until a later draw overwrites them.
        /// </summary>
        private Paint _paintBackround;

        public ThemeDrawable(Style style, TKey view)
        {
            _paintBackround = new Paint();
            _paintBorder = new Paint();
            this.StyleDrawable = style;
            this.Control = view;
        }

        public override void Draw(Canvas canvas)
        {
            View controlView = Control as View;
            RectF rectF = new RectF(0, 0, controlView.Width, controlView.Height);
            // Clears a gradient left from the previous draw, so a style without GradientColorEnd
            // gets a plain fill.
            _paintBackround.SetShader(null);

            if (!string.IsNullOrEmpty(StyleDrawable.BackgroundColor))
            {
                // Only the first comma-separated entry is used as the fill or gradient start
                // color.
                string[] colorsBackColor = StyleDrawable.BackgroundColor.Split(',');
                _paintBackround.Color = Color.ParseColor(colorsBackColor[0]);

                if (!string.IsNullOrEmpty(StyleDrawable.GradientColorEnd))
                {
                    Color colorEnd = Color.ParseColor(StyleDrawable.GradientColorEnd);

                    // The gradient runs top to bottom over the first 100 pixels; Mirror reflects
                    // it below that, so a 250-pixel-tall view shows start to end, end to start,
                    // then half of start to end.
                    _paintBackround.SetShader(new LinearGradient(0, 0, 0, 100, _paintBackround.Color, colorEnd, Shader.TileMode.Mirror));
                }
            }
            else
            {
                // Without a style color the view's own solid background color is reused; any other
                // kind of background gives a transparent fill.
                if (controlView.Background is ColorDrawable colorDrawable)
                {
                    _paintBackround.Color = colorDrawable.Color;
                }
                else
                {
                    _paintBackround.Color = Color.Transparent;
                }
            }

            _paintBackround.SetStyle(Paint.Style.Fill);

            // Square corners are filled here, before the border; rounded corners are filled later
            // together with their border, so a negative CornerRadius draws no fill.
            if (StyleDrawable.CornerRadius == 0)
            {
                canvas.DrawRect(rectF, _paintBackround);
            }

            bool hasBorder = false;
            // A border needs both a color and a positive size, and like the fill it takes only the
            // first comma-separated color.
            if (!string.IsNullOrEmpty(StyleDrawable.BorderColor) && StyleDrawable.BorderSize > 0)
            {
                hasBorder = true;
                string[] colorsBackColor = StyleDrawable.BorderColor.Split(',');
                _paintBorder.Color = Color.ParseColor(colorsBackColor[0]);
                _paintBorder.StrokeWidth = StyleDrawable.BorderSize;
                _paintBorder.SetStyle(Paint.Style.Stroke);

                if (StyleDrawable.CornerRadius == 0)
                {
                    canvas.DrawRect(rectF, _paintBorder);
                }
            }

            // The fill is drawn before the stroke so the border sits on top of it.
            if (StyleDrawable.CornerRadius > 0)
            {
                float cornerRadius = StyleDrawable.CornerRadius;
                canvas.DrawRoundRect(rectF, cornerRadius, cornerRadius, _paintBackround);

                if (hasBorder)
                {
                    canvas.DrawRoundRect(rectF, cornerRadius, cornerRadius, _paintBorder);
                }
            }

            // Any control type with a public Text string property gets its text drawn onto this
            // background.
            var type = Control.GetType();
            var textProperty = type.GetProperty("Text");

            if(textProperty != null)
            {
                var text = textProperty.GetValue(Control, null) as string;

                if (!string.IsNullOrEmpty(text))
                {
                    // If alignment is not resolved yet, the paint keeps the TextAlign it had from
                    // an earlier draw or its default.
                    if(controlView.IsTextAlignmentResolved)
                    {
                        if(controlView.TextAlignment == TextAlignment.Center || controlView.TextAlignment == TextAlignment.Gravity)
                        {
                            _paintBackround.TextAlign = Paint.Align.Center;
                        }
                        else if (controlView.TextAlignment == TextAlignment.TextEnd)
                        {
                            _paintBackround.TextAlign = Paint.Align.Right;
                        }
                        else if(controlView.TextAlignment == TextAlignment.TextStart)
                        {
                            _paintBackround.TextAlign = Paint.Align.Left;
                        }
                    }
                    
                    // Finds the SetTextColor overload that accepts a ColorStateList by reflection.
                    var listMethodsForText = type.GetMethods().Where(m => m.Name.Contains("SetTextColor") && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType == typeof(ColorStateList)).ToList();

                    // Without a matching SetTextColor the paint keeps the fill color from above,
                    // so the text is drawn in that color.
                    if(listMethodsForText != null && listMethodsForText.Count > 0)
                    {
                        var setTextColor = listMethodsForText.First();

                        if (!string.IsNullOrEmpty(StyleDrawable.TextColor))
                        {
                            Color colorText = Color.ParseColor(StyleDrawable.TextColor);
                            _paintBackround.Color = colorText;
                            ColorStateList textColorStateList = ColorStateList.ValueOf(colorText);

                            setTextColor?.Invoke(Control, new object[] { textColorStateList });
                        }
                        else
                        {
                            var textColorProperty = type.GetProperty("CurrentTextColor");

                            if (textColorProperty != null)
                            {
                                // With no style text color, the control's current text color is
                                // read and written back, so the drawn text matches the control's
                                // own.
                                var color = (int)textColorProperty.GetValue(Control, null);
                                _paintBackround.Color = new Color(color);
                                ColorStateList textColorStateList = ColorStateList.ValueOf(new Color(color));

                                setTextColor?.Invoke(Control, new object[] { textColorStateList });
                            }
                        }
                    }

                    if (StyleDrawable.Font != null)
                    {
                        // A positive font size wins; otherwise the control's TextSize is read, and
                        // the cast needs it to be a boxed float.
                        if (StyleDrawable.Font.Size > 0)
                        {
                            _paintBackround.TextSize = (float)StyleDrawable.Font.Size;
                        }
                        else
                        {
                            var textSize = type.GetProperty("TextSize");

                            if (textSize != null && textSize.CanRead)
                            {
                                var size = textSize.GetValue(Control, null);
                                float si = (float)size;

                                _paintBackround.TextSize = si;
                            }

                        }

                        if(StyleDrawable.Font.IsBold)
                        {
                            Typeface currentTypeFace = Typeface.Create(Typeface.Default, TypefaceStyle.Bold);
                            _paintBackround.SetTypeface(currentTypeFace);
                        }
                    }

                    // Removes the gradient so the text is painted in the solid text color.
                    _paintBackround.SetShader(null);
                    var textBounds = new Rect();
                    // Text is centred from the view size. The x position accounts for the paint's
                    // TextAlign and the y position is offset by the centre of the text bounds.
                    var cx = controlView.Width / 2;
                    var cy = controlView.Height / 2;

                    _paintBackround.GetTextBounds(text, 0, text.Length, textBounds);

                    var textWidth = _paintBackround.MeasureText(text);
                    // Every alignment lands the text centred. With width 200 and text width 60, cx
                    // is 100: Center anchors at 100, Right anchors the end at 130 and Left anchors
                    // the start at 70, so each spans 70 to 130.
                    float textX = _paintBackround.TextAlign == Paint.Align.Center ? cx : _paintBackround.TextAlign == Paint.Align.Right ? cx + (textWidth / 2) : cx - (textWidth / 2);
                    // ExactCenterY is negative because bounds are measured from the baseline: for
                    // a top of -20 and a bottom of 0 it is -10, so the baseline goes at cy + 10.
                    canvas.DrawText(text, textX, cy - textBounds.ExactCenterY(), _paintBackround);
                }
            }
        }

        public override void SetAlpha(int alpha)
        {
            // Alpha and the color filter reach only the background paint, which draws the fill and
            // the text but not the border.
            _paintBackround.Alpha = alpha;
        }
        
        public override void SetColorFilter(ColorFilter colorFilter)
        {
            _paintBackround.SetColorFilter(colorFilter);
        }
    }
}
