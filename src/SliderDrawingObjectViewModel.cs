/*
 * Holds the sizes, brushes and flags for the slider preview. All visibilities start hidden, so the
 * slider control only switches on the orientation and the extra knob it needs.
 */
namespace Vant.WpfControls.DrawingObject
{
    using System.Windows;
    using System.Windows.Media;

    public class SliderDrawingObjectViewModel
    {
        public double BarHeight { get; set; }

        public Brush InactiveColor { get; set; }

        public CornerRadius BarCornerRadius { get; set; }

        public Brush ActiveColor { get; set; }

        public double ButtonSize { get; set; }

        public CornerRadius ButtonCornerRadius { get; set; }

        public Thickness ButtonMargin { get; set; }

        public Thickness Margin { get; set; }

        /// <summary>
        /// Grid position of the bar: 0 by default and 1 when the slider is reversed.
        /// </summary>
        public double BarGridIndex { get; set; }

        public Visibility HVisibility { get; set; } = Visibility.Hidden;

        public Visibility VVisibility { get; set; } = Visibility.Hidden;

        public Visibility SecondButtonVisiblity { get; set; } = Visibility.Hidden;

        public Visibility ThridButtonVisiblity { get; set; } = Visibility.Hidden;

        /// <summary>
        /// Full opacity unless the slider is disabled, in which case the constructor sets 0.5.
        /// </summary>
        public double BarOpacity { get; set; } = 1;
    }
}
