/*
 * Provides WPF value converters that turn bound source values into display values: a bool into a
 * Visibility, an int into zero-padded text, an id into text with a language-dependent word for 0,
 * protocol and speech codes into selector indexes, and ints into one of two gradient brushes. Each
 * converter keeps no state, and WPF calls Convert whenever the bound source value changes. Every
 * Convert except Converter_ID's unboxes value directly, so the source must supply exactly a boxed
 * bool or int, or the cast throws. Every ConvertBack except Converter_xieyi_index's throws
 * NotSupportedException.
 */
using System;

namespace WpfApplication13.BindMode
{
    /// <summary>
    /// Converts a bool into a Visibility. False yields Hidden, which still reserves the element's
    /// layout space, rather than Collapsed.
    /// </summary>
    public class Converter_V:System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// Unboxes value as bool, so a null value throws NullReferenceException and any other boxed
        /// type throws InvalidCastException before either branch runs. targetType, parameter and
        /// culture are not used.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A bool can only be false or true, so one of the two branches below always overwrites
            // this starting value, and every call returns Hidden or Visible.
            System.Windows.Visibility Visibility_temp = System.Windows.Visibility.Hidden;

            if ((bool)value == false)
            {
                Visibility_temp = System.Windows.Visibility.Hidden;
            }
            else if ((bool)value == true)
            {
                Visibility_temp = System.Windows.Visibility.Visible;
            }

            return Visibility_temp;           
        }

        /// <summary>
        /// Only the source-to-target direction is supported. A binding that tries to write a
        /// Visibility back to its bool source reaches this throw.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Formats an int as text with a leading zero for small values. For example, 7 becomes "07" and
    /// 12 stays "12".
    /// </summary>
    public class Converter_M_S : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// Value must be a boxed int or the cast throws. The culture argument is not used.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string str;

            // The test is <= 9, so 0 gives "00" and 9 gives "09", while 10 goes to the else branch
            // and is printed unchanged.
            if ((int)value <= 9)
            {
                str = "0" + value.ToString();
            }
            else
            {
                // Values of 10 or more are printed as they are, so 100 stays "100" and is not cut
                // to two characters.
                str = value.ToString();
            }
            // Returns a string, so the target property must accept text.
            return str;
        }

        /// <summary>
        /// Throws because the padded text is never parsed back into an int.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Shows an id as text, but replaces 0 with a word chosen by Window3.Language_Flag.
    /// </summary>
    public class Converter_ID : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// Compares value.ToString() with "0", so a boxed int 0 and the string "0" both match. A
        /// null value throws NullReferenceException at that call.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Starts empty, so in the 0 case any Language_Flag other than "CH" or "EN" returns an
            // empty string. The switch has no default, so C# also needs str assigned here before
            // the return.
            string str="";

            if (value.ToString()=="0")
            {
                // Language_Flag is read on each conversion. Text already on screen keeps the old
                // word until WPF calls Convert again for that binding.
                switch(Window3.Language_Flag)
                {
                    // The flag match is exact and case-sensitive, so "ch" or "en" match neither
                    // case and give the empty string.
                    case "CH":
                        str = "无";
                        break;
                    case "EN":
                        // For English the word null is shown as literal text. It is not a null
                        // reference.
                        str = "null";
                        break;
                }

                return str;
            }
            else
            {
                // Any other id, negatives included, is shown as its plain ToString text.
                return value.ToString();
            }                        
        }

        /// <summary>
        /// Throws, since the word shown for 0 cannot be turned back into an id.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Maps camera protocol codes to a selector index and back. 16, 32 and 48 become 0, 1 and 2.
    /// Any other code becomes 0, which is the same result as 16.
    /// </summary>
    public class Converter_xieyi_index : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// Returns a boxed int, so the target property must accept an int. Value must be a boxed
        /// int or the cast throws.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            int temp = 0;

            switch ((int)value)
            {
                case 16: temp = 0; break;

                case 32: temp = 1; break;

                // The three codes step by 16, but the mapping is a fixed table. For example, 64
                // does not give 3 and instead keeps the default 0.
                case 48: temp = 2; break;                
            }

            return temp;
        }

        /// <summary>
        /// The only ConvertBack in this file that does work, so this is the only converter here
        /// that suits a TwoWay binding. Index 1 gives 32, so 32 → 1 → 32 round-trips. An unknown
        /// code such as 20 comes back as 16 after 20 → 0 → 16.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Any index other than 0, 1 or 2, such as -1, leaves temp at 0, which is not one of
            // the three codes.
            int temp = 0;

            switch ((int)value)
            {
                case 0: temp = 16; break;

                case 1: temp = 32; break;

                // Index 2 gives back 48, the largest code this method returns.
                case 2: temp = 48; break;
            }

            return temp;
        }
    }
    /// <summary>
    /// Paints a blue top-to-bottom gradient when the bound int is 32 and a grey one otherwise. Each
    /// other Converter_background class repeats this body and differs only in the value it tests.
    /// </summary>
    public class Converter_background1 : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// Builds a new brush on every call, so no brush instance is shared between elements or
        /// between conversions. Value must be a boxed int or the cast throws.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only exactly 32 selects the blue brush. Every other int, including 0, selects grey.
            if ((int)value == 32)
            {
                System.Windows.Media.LinearGradientBrush e = new System.Windows.Media.LinearGradientBrush();

                // StartPoint (0.5, 0) and EndPoint (0.5, 1) are in the default
                // bounding-box-relative units, so the gradient runs straight down whatever element
                // it fills, whatever its size.
                e.StartPoint = new System.Windows.Point(0.5, 0);
                e.EndPoint = new System.Windows.Point(0.5, 1);

                System.Windows.Media.GradientStop g = new System.Windows.Media.GradientStop();

                // The Offset 0 stop gives the top colour (24, 76, 225) and the Offset 1 stop the
                // bottom colour (22, 136, 242). Both have alpha 255, so the brush is fully opaque.
                g.Color = System.Windows.Media.Color.FromArgb(255, 24, 76, 225);
                g.Offset = 0;
                e.GradientStops.Add(g);

                System.Windows.Media.GradientStop g1 = new System.Windows.Media.GradientStop();

                g1.Color = System.Windows.Media.Color.FromArgb(255, 22, 136, 242);
                g1.Offset = 1;
                e.GradientStops.Add(g1);

                return e;
            }
            else
            {
                // Grey brush for every value other than 32, with the same vertical direction as
                // the blue one.
                System.Windows.Media.LinearGradientBrush e = new System.Windows.Media.LinearGradientBrush();

                e.StartPoint = new System.Windows.Point(0.5, 0);
                e.EndPoint = new System.Windows.Point(0.5, 1);

                // Stops are placed by their Offset, not by the order they are added. So although
                // the Offset 1 stop is added first, (40, 42, 45) still sits at the top and (86,
                // 90, 96) at the bottom.
                System.Windows.Media.GradientStop g1 = new System.Windows.Media.GradientStop();
                g1.Color = System.Windows.Media.Color.FromArgb(255, 86, 90, 96);
                g1.Offset = 1;
                e.GradientStops.Add(g1);

                System.Windows.Media.GradientStop g2 = new System.Windows.Media.GradientStop();
                g2.Color = System.Windows.Media.Color.FromArgb(255, 40, 42, 45);
                g2.Offset = 0;
                e.GradientStops.Add(g2);

                return e;
            }
            
        }

        /// <summary>
        /// A brush carries no int to send back, so this direction throws.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Same blue and grey gradients as Converter_background1, with 64 as the value that selects
    /// blue.
    /// </summary>
    public class Converter_background2 : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // This is an equality test only. 63 or 65 give grey, so the source must hold exactly
            // 64 for the blue gradient.
            if ((int)value == 64)
            {
                System.Windows.Media.LinearGradientBrush e = new System.Windows.Media.LinearGradientBrush();

                e.StartPoint = new System.Windows.Point(0.5, 0);
                e.EndPoint = new System.Windows.Point(0.5, 1);

                System.Windows.Media.GradientStop g = new System.Windows.Media.GradientStop();

                g.Color = System.Windows.Media.Color.FromArgb(255, 24, 76, 225);
                g.Offset = 0;
                e.GradientStops.Add(g);

                System.Windows.Media.GradientStop g1 = new System.Windows.Media.GradientStop();

                g1.Color = System.Windows.Media.Color.FromArgb(255, 22, 136, 242);
                g1.Offset = 1;
                e.GradientStops.Add(g1);

                return e;
            }
            else
            {
                // Every value except 64 gets the grey gradient.
                System.Windows.Media.LinearGradientBrush e = new System.Windows.Media.LinearGradientBrush();

                e.StartPoint = new System.Windows.Point(0.5, 0);
                e.EndPoint = new System.Windows.Point(0.5, 1);

                System.Windows.Media.GradientStop g1 = new System.Windows.Media.GradientStop();
                g1.Color = System.Windows.Media.Color.FromArgb(255, 86, 90, 96);
                g1.Offset = 1;
                e.GradientStops.Add(g1);

                System.Windows.Media.GradientStop g2 = new System.Windows.Media.GradientStop();
                g2.Color = System.Windows.Media.Color.FromArgb(255, 40, 42, 45);
                g2.Offset = 0;
                e.GradientStops.Add(g2);

                return e;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Maps a speech mode code to the index of the speaker-count tab. 80 and 16 both give 2, 96
    /// gives 1, and every other value gives 0. Because two codes share index 2, this converter
    /// cannot be reversed.
    /// </summary>
    public class Converter_ren_shu_index:System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// Unboxes value at each comparison, so a boxed non-int throws InvalidCastException at the
        /// first test. For example, 96 fails the first test and passes the second, giving 1, while
        /// 48 fails both and gives 0.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            int temp = 0;

            if ((int)value==80|| (int)value==16)
            {
                temp = 2;
            }
            else if ((int)value == 96)
            {
                temp = 1;
            }
            else
                temp = 0;

            return temp;
        }

        /// <summary>
        /// Throws, so a binding that pushes an index change back to the mode code reaches this
        /// exception.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Blue when the value is 80, grey otherwise. 80 is also one of the two codes
    /// Converter_ren_shu_index maps to index 2.
    /// </summary>
    public class Converter_background3 : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only 80 is tested here, although Converter_ren_shu_index treats 16 the same as 80. A
            // source value of 16 therefore gives grey from this converter.
            if ((int)value == 80)
            {
                System.Windows.Media.LinearGradientBrush e = new System.Windows.Media.LinearGradientBrush();

                e.StartPoint = new System.Windows.Point(0.5, 0);
                e.EndPoint = new System.Windows.Point(0.5, 1);

                System.Windows.Media.GradientStop g = new System.Windows.Media.GradientStop();

                g.Color = System.Windows.Media.Color.FromArgb(255, 24, 76, 225);
                g.Offset = 0;
                e.GradientStops.Add(g);

                System.Windows.Media.GradientStop g1 = new System.Windows.Media.GradientStop();

                g1.Color = System.Windows.Media.Color.FromArgb(255, 22, 136, 242);
                g1.Offset = 1;
                e.GradientStops.Add(g1);

                return e;
            }
            else
            {
                System.Windows.Media.LinearGradientBrush e = new System.Windows.Media.LinearGradientBrush();

                e.StartPoint = new System.Windows.Point(0.5, 0);
                e.EndPoint = new System.Windows.Point(0.5, 1);

                System.Windows.Media.GradientStop g1 = new System.Windows.Media.GradientStop();
                g1.Color = System.Windows.Media.Color.FromArgb(255, 86, 90, 96);
                g1.Offset = 1;
                e.GradientStops.Add(g1);

                System.Windows.Media.GradientStop g2 = new System.Windows.Media.GradientStop();
                g2.Color = System.Windows.Media.Color.FromArgb(255, 40, 42, 45);
                g2.Offset = 0;
                e.GradientStops.Add(g2);

                return e;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Blue when the value is 16, grey otherwise. 16 is also the code Converter_xieyi_index maps to
    /// index 0.
    /// </summary>
    public class Converter_background4 : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Exactly 16 selects blue, while 32, 48 and every other value give grey.
            if ((int)value == 16)
            {
                System.Windows.Media.LinearGradientBrush e = new System.Windows.Media.LinearGradientBrush();

                e.StartPoint = new System.Windows.Point(0.5, 0);
                e.EndPoint = new System.Windows.Point(0.5, 1);

                System.Windows.Media.GradientStop g = new System.Windows.Media.GradientStop();

                g.Color = System.Windows.Media.Color.FromArgb(255, 24, 76, 225);
                g.Offset = 0;
                e.GradientStops.Add(g);

                System.Windows.Media.GradientStop g1 = new System.Windows.Media.GradientStop();

                g1.Color = System.Windows.Media.Color.FromArgb(255, 22, 136, 242);
                g1.Offset = 1;
                e.GradientStops.Add(g1);

                return e;
            }
            else
            {
                System.Windows.Media.LinearGradientBrush e = new System.Windows.Media.LinearGradientBrush();

                e.StartPoint = new System.Windows.Point(0.5, 0);
                e.EndPoint = new System.Windows.Point(0.5, 1);

                System.Windows.Media.GradientStop g1 = new System.Windows.Media.GradientStop();
                g1.Color = System.Windows.Media.Color.FromArgb(255, 86, 90, 96);
                g1.Offset = 1;
                e.GradientStops.Add(g1);

                System.Windows.Media.GradientStop g2 = new System.Windows.Media.GradientStop();
                g2.Color = System.Windows.Media.Color.FromArgb(255, 40, 42, 45);
                g2.Offset = 0;
                e.GradientStops.Add(g2);

                return e;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Blue for 48 only. 48 is the code Converter_xieyi_index maps to index 2.
    /// </summary>
    public class Converter_background5 : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((int)value == 48)
            {
                System.Windows.Media.LinearGradientBrush e = new System.Windows.Media.LinearGradientBrush();

                e.StartPoint = new System.Windows.Point(0.5, 0);
                e.EndPoint = new System.Windows.Point(0.5, 1);

                System.Windows.Media.GradientStop g = new System.Windows.Media.GradientStop();

                g.Color = System.Windows.Media.Color.FromArgb(255, 24, 76, 225);
                g.Offset = 0;
                e.GradientStops.Add(g);

                System.Windows.Media.GradientStop g1 = new System.Windows.Media.GradientStop();

                g1.Color = System.Windows.Media.Color.FromArgb(255, 22, 136, 242);
                g1.Offset = 1;
                e.GradientStops.Add(g1);

                return e;
            }
            else
            {
                System.Windows.Media.LinearGradientBrush e = new System.Windows.Media.LinearGradientBrush();

                e.StartPoint = new System.Windows.Point(0.5, 0);
                e.EndPoint = new System.Windows.Point(0.5, 1);

                System.Windows.Media.GradientStop g1 = new System.Windows.Media.GradientStop();
                g1.Color = System.Windows.Media.Color.FromArgb(255, 86, 90, 96);
                g1.Offset = 1;
                e.GradientStops.Add(g1);

                System.Windows.Media.GradientStop g2 = new System.Windows.Media.GradientStop();
                g2.Color = System.Windows.Media.Color.FromArgb(255, 40, 42, 45);
                g2.Offset = 0;
                e.GradientStops.Add(g2);

                return e;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Blue for 96 only. 96 is the code Converter_ren_shu_index maps to index 1.
    /// </summary>
    public class Converter_background6 : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Background1 to background7 test 32, 64, 80, 16, 48, 96 and 112, which are all
            // different. So for any one source value, at most one of them returns the blue brush.
            if ((int)value == 96)
            {
                System.Windows.Media.LinearGradientBrush e = new System.Windows.Media.LinearGradientBrush();

                e.StartPoint = new System.Windows.Point(0.5, 0);
                e.EndPoint = new System.Windows.Point(0.5, 1);

                System.Windows.Media.GradientStop g = new System.Windows.Media.GradientStop();

                g.Color = System.Windows.Media.Color.FromArgb(255, 24, 76, 225);
                g.Offset = 0;
                e.GradientStops.Add(g);

                System.Windows.Media.GradientStop g1 = new System.Windows.Media.GradientStop();

                g1.Color = System.Windows.Media.Color.FromArgb(255, 22, 136, 242);
                g1.Offset = 1;
                e.GradientStops.Add(g1);

                return e;
            }
            else
            {
                System.Windows.Media.LinearGradientBrush e = new System.Windows.Media.LinearGradientBrush();

                e.StartPoint = new System.Windows.Point(0.5, 0);
                e.EndPoint = new System.Windows.Point(0.5, 1);

                System.Windows.Media.GradientStop g1 = new System.Windows.Media.GradientStop();
                g1.Color = System.Windows.Media.Color.FromArgb(255, 86, 90, 96);
                g1.Offset = 1;
                e.GradientStops.Add(g1);

                System.Windows.Media.GradientStop g2 = new System.Windows.Media.GradientStop();
                g2.Color = System.Windows.Media.Color.FromArgb(255, 40, 42, 45);
                g2.Offset = 0;
                e.GradientStops.Add(g2);

                return e;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Blue for 112 only. No other converter in this file tests 112.
    /// </summary>
    public class Converter_background7 : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((int)value == 112)
            {
                System.Windows.Media.LinearGradientBrush e = new System.Windows.Media.LinearGradientBrush();

                e.StartPoint = new System.Windows.Point(0.5, 0);
                e.EndPoint = new System.Windows.Point(0.5, 1);

                System.Windows.Media.GradientStop g = new System.Windows.Media.GradientStop();

                g.Color = System.Windows.Media.Color.FromArgb(255, 24, 76, 225);
                g.Offset = 0;
                e.GradientStops.Add(g);

                System.Windows.Media.GradientStop g1 = new System.Windows.Media.GradientStop();

                g1.Color = System.Windows.Media.Color.FromArgb(255, 22, 136, 242);
                g1.Offset = 1;
                e.GradientStops.Add(g1);

                return e;
            }
            else
            {
                // Grey for every value except 112.
                System.Windows.Media.LinearGradientBrush e = new System.Windows.Media.LinearGradientBrush();

                e.StartPoint = new System.Windows.Point(0.5, 0);
                e.EndPoint = new System.Windows.Point(0.5, 1);

                System.Windows.Media.GradientStop g1 = new System.Windows.Media.GradientStop();
                g1.Color = System.Windows.Media.Color.FromArgb(255, 86, 90, 96);
                g1.Offset = 1;
                e.GradientStops.Add(g1);

                System.Windows.Media.GradientStop g2 = new System.Windows.Media.GradientStop();
                g2.Color = System.Windows.Media.Color.FromArgb(255, 40, 42, 45);
                g2.Offset = 0;
                e.GradientStops.Add(g2);

                return e;
            }
        }

        /// <summary>
        /// Throws, because a gradient brush carries no int to send back.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Blue only when the value is 1, grey otherwise. The Converter_background2_N series marks
    /// button N as selected, for N from 1 to 6.
    /// </summary>
    public class Converter_background2_1 : System.Windows.Data.IValueConverter
    {
        /// <summary>
        /// Unboxes value as int and compares it with 1. Like the other background converters, it
        /// builds a new LinearGradientBrush on each call.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Compared with 1, not 0, so a value of 0 leaves this converter grey.
            if ((int)value == 1)
            {
                System.Windows.Media.LinearGradientBrush e = new System.Windows.Media.LinearGradientBrush();

                e.StartPoint = new System.Windows.Point(0.5, 0);
                e.EndPoint = new System.Windows.Point(0.5, 1);

                System.Windows.Media.GradientStop g = new System.Windows.Media.GradientStop();

                g.Color = System.Windows.Media.Color.FromArgb(255, 24, 76, 225);
                g.Offset = 0;
                e.GradientStops.Add(g);

                System.Windows.Media.GradientStop g1 = new System.Windows.Media.GradientStop();

                g1.Color = System.Windows.Media.Color.FromArgb(255, 22, 136, 242);
                g1.Offset = 1;
                e.GradientStops.Add(g1);

                return e;
            }
            else
            {
                System.Windows.Media.LinearGradientBrush e = new System.Windows.Media.LinearGradientBrush();

                e.StartPoint = new System.Windows.Point(0.5, 0);
                e.EndPoint = new System.Windows.Point(0.5, 1);

                System.Windows.Media.GradientStop g1 = new System.Windows.Media.GradientStop();
                g1.Color = System.Windows.Media.Color.FromArgb(255, 86, 90, 96);
                g1.Offset = 1;
                e.GradientStops.Add(g1);

                System.Windows.Media.GradientStop g2 = new System.Windows.Media.GradientStop();
                g2.Color = System.Windows.Media.Color.FromArgb(255, 40, 42, 45);
                g2.Offset = 0;
                e.GradientStops.Add(g2);

                return e;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Blue only for 2. If all six Converter_background2_N converters are bound to the same int,
    /// exactly one of them is blue for a value from 1 to 6, and none is blue for any value outside
    /// that range.
    /// </summary>
    public class Converter_background2_2 : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((int)value == 2)
            {
                System.Windows.Media.LinearGradientBrush e = new System.Windows.Media.LinearGradientBrush();

                e.StartPoint = new System.Windows.Point(0.5, 0);
                e.EndPoint = new System.Windows.Point(0.5, 1);

                System.Windows.Media.GradientStop g = new System.Windows.Media.GradientStop();

                g.Color = System.Windows.Media.Color.FromArgb(255, 24, 76, 225);
                g.Offset = 0;
                e.GradientStops.Add(g);

                System.Windows.Media.GradientStop g1 = new System.Windows.Media.GradientStop();

                g1.Color = System.Windows.Media.Color.FromArgb(255, 22, 136, 242);
                g1.Offset = 1;
                e.GradientStops.Add(g1);

                return e;
            }
            else
            {
                System.Windows.Media.LinearGradientBrush e = new System.Windows.Media.LinearGradientBrush();

                e.StartPoint = new System.Windows.Point(0.5, 0);
                e.EndPoint = new System.Windows.Point(0.5, 1);

                System.Windows.Media.GradientStop g1 = new System.Windows.Media.GradientStop();
                g1.Color = System.Windows.Media.Color.FromArgb(255, 86, 90, 96);
                g1.Offset = 1;
                e.GradientStops.Add(g1);

                System.Windows.Media.GradientStop g2 = new System.Windows.Media.GradientStop();
                g2.Color = System.Windows.Media.Color.FromArgb(255, 40, 42, 45);
                g2.Offset = 0;
                e.GradientStops.Add(g2);

                return e;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Blue only for 3. Any other value, including 0, gives the grey gradient.
    /// </summary>
    public class Converter_background2_3 : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((int)value == 3)
            {
                System.Windows.Media.LinearGradientBrush e = new System.Windows.Media.LinearGradientBrush();

                e.StartPoint = new System.Windows.Point(0.5, 0);
                e.EndPoint = new System.Windows.Point(0.5, 1);

                System.Windows.Media.GradientStop g = new System.Windows.Media.GradientStop();

                g.Color = System.Windows.Media.Color.FromArgb(255, 24, 76, 225);
                g.Offset = 0;
                e.GradientStops.Add(g);

                System.Windows.Media.GradientStop g1 = new System.Windows.Media.GradientStop();

                g1.Color = System.Windows.Media.Color.FromArgb(255, 22, 136, 242);
                g1.Offset = 1;
                e.GradientStops.Add(g1);

                return e;
            }
            else
            {
                System.Windows.Media.LinearGradientBrush e = new System.Windows.Media.LinearGradientBrush();

                e.StartPoint = new System.Windows.Point(0.5, 0);
                e.EndPoint = new System.Windows.Point(0.5, 1);

                System.Windows.Media.GradientStop g1 = new System.Windows.Media.GradientStop();
                g1.Color = System.Windows.Media.Color.FromArgb(255, 86, 90, 96);
                g1.Offset = 1;
                e.GradientStops.Add(g1);

                System.Windows.Media.GradientStop g2 = new System.Windows.Media.GradientStop();
                g2.Color = System.Windows.Media.Color.FromArgb(255, 40, 42, 45);
                g2.Offset = 0;
                e.GradientStops.Add(g2);

                return e;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Blue only for 4.
    /// </summary>
    public class Converter_background2_4 : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((int)value == 4)
            {
                System.Windows.Media.LinearGradientBrush e = new System.Windows.Media.LinearGradientBrush();

                e.StartPoint = new System.Windows.Point(0.5, 0);
                e.EndPoint = new System.Windows.Point(0.5, 1);

                System.Windows.Media.GradientStop g = new System.Windows.Media.GradientStop();

                g.Color = System.Windows.Media.Color.FromArgb(255, 24, 76, 225);
                g.Offset = 0;
                e.GradientStops.Add(g);

                System.Windows.Media.GradientStop g1 = new System.Windows.Media.GradientStop();

                g1.Color = System.Windows.Media.Color.FromArgb(255, 22, 136, 242);
                g1.Offset = 1;
                e.GradientStops.Add(g1);

                return e;
            }
            else
            {
                System.Windows.Media.LinearGradientBrush e = new System.Windows.Media.LinearGradientBrush();

                e.StartPoint = new System.Windows.Point(0.5, 0);
                e.EndPoint = new System.Windows.Point(0.5, 1);

                System.Windows.Media.GradientStop g1 = new System.Windows.Media.GradientStop();
                g1.Color = System.Windows.Media.Color.FromArgb(255, 86, 90, 96);
                g1.Offset = 1;
                e.GradientStops.Add(g1);

                System.Windows.Media.GradientStop g2 = new System.Windows.Media.GradientStop();
                g2.Color = System.Windows.Media.Color.FromArgb(255, 40, 42, 45);
                g2.Offset = 0;
                e.GradientStops.Add(g2);

                return e;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Blue only for 5.
    /// </summary>
    public class Converter_background2_5 : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((int)value == 5)
            {
                System.Windows.Media.LinearGradientBrush e = new System.Windows.Media.LinearGradientBrush();

                e.StartPoint = new System.Windows.Point(0.5, 0);
                e.EndPoint = new System.Windows.Point(0.5, 1);

                System.Windows.Media.GradientStop g = new System.Windows.Media.GradientStop();

                g.Color = System.Windows.Media.Color.FromArgb(255, 24, 76, 225);
                g.Offset = 0;
                e.GradientStops.Add(g);

                System.Windows.Media.GradientStop g1 = new System.Windows.Media.GradientStop();

                g1.Color = System.Windows.Media.Color.FromArgb(255, 22, 136, 242);
                g1.Offset = 1;
                e.GradientStops.Add(g1);

                return e;
            }
            else
            {
                // Same grey gradient as every other converter in this file: dark (40, 42, 45) at
                // the top and lighter (86, 90, 96) at the bottom.
                System.Windows.Media.LinearGradientBrush e = new System.Windows.Media.LinearGradientBrush();

                e.StartPoint = new System.Windows.Point(0.5, 0);
                e.EndPoint = new System.Windows.Point(0.5, 1);

                System.Windows.Media.GradientStop g1 = new System.Windows.Media.GradientStop();
                g1.Color = System.Windows.Media.Color.FromArgb(255, 86, 90, 96);
                g1.Offset = 1;
                e.GradientStops.Add(g1);

                System.Windows.Media.GradientStop g2 = new System.Windows.Media.GradientStop();
                g2.Color = System.Windows.Media.Color.FromArgb(255, 40, 42, 45);
                g2.Offset = 0;
                e.GradientStops.Add(g2);

                return e;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Blue only for 6, the highest value this series tests. Values above 6 leave every converter
    /// in the series grey.
    /// </summary>
    public class Converter_background2_6 : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((int)value == 6)
            {
                System.Windows.Media.LinearGradientBrush e = new System.Windows.Media.LinearGradientBrush();

                e.StartPoint = new System.Windows.Point(0.5, 0);
                e.EndPoint = new System.Windows.Point(0.5, 1);

                System.Windows.Media.GradientStop g = new System.Windows.Media.GradientStop();

                g.Color = System.Windows.Media.Color.FromArgb(255, 24, 76, 225);
                g.Offset = 0;
                e.GradientStops.Add(g);

                System.Windows.Media.GradientStop g1 = new System.Windows.Media.GradientStop();

                g1.Color = System.Windows.Media.Color.FromArgb(255, 22, 136, 242);
                g1.Offset = 1;
                e.GradientStops.Add(g1);

                return e;
            }
            else
            {
                System.Windows.Media.LinearGradientBrush e = new System.Windows.Media.LinearGradientBrush();

                e.StartPoint = new System.Windows.Point(0.5, 0);
                e.EndPoint = new System.Windows.Point(0.5, 1);

                System.Windows.Media.GradientStop g1 = new System.Windows.Media.GradientStop();
                g1.Color = System.Windows.Media.Color.FromArgb(255, 86, 90, 96);
                g1.Offset = 1;
                e.GradientStops.Add(g1);

                System.Windows.Media.GradientStop g2 = new System.Windows.Media.GradientStop();
                g2.Color = System.Windows.Media.Color.FromArgb(255, 40, 42, 45);
                g2.Offset = 0;
                e.GradientStops.Add(g2);

                return e;
            }
        }

        /// <summary>
        /// As in every converter of this file except Converter_xieyi_index, ConvertBack throws
        /// NotSupportedException.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
