/*
 * Builds a slider preview from the Slider settings: bar and knob sizes, active and inactive
 * brushes, orientation, and which extra knob appears for a range. The knob offset and the outer
 * margins are derived from half the button size, so a knob sitting at either end of the bar is not
 * clipped. Disabled and reverse settings only change the bar's opacity and grid position.
 */
namespace Vant.WpfControls.DrawingObject
{
    using System.Windows;
    using System.Windows.Controls;
    using GrapeCity.Forguncy.CellTypes;

    /// <summary>
    /// SliderDrawingObject.xaml 的交互逻辑
    /// </summary>
    public partial class SliderDrawingObject : UserControl
    {
        public SliderDrawingObject(Vant.CellTypes.Slider slider, IDrawingHelper drawingHelper)
        {
            SliderDrawingObjectViewModel viewModel = new SliderDrawingObjectViewModel();

            // A radius of half the height makes the bar ends fully rounded, and half the button
            // size does the same for the knob. barHeight 4 gives radius 2.
            viewModel.BarCornerRadius = new CornerRadius(slider.barHeight / 2);
            viewModel.BarHeight = slider.barHeight;
            viewModel.ButtonCornerRadius = new CornerRadius(slider.buttonSize / 2);
            viewModel.ButtonSize = slider.buttonSize;
            viewModel.ActiveColor = drawingHelper.GetBrush(slider.activeColor);
            viewModel.InactiveColor = drawingHelper.GetBrush(slider.inactiveColor);

            if (!slider.vertical)
            {
                // The knob is pulled back by half its width, and the control is inset by the same
                // amount at each end. buttonSize 24 gives a -12 knob margin and 12 on both sides.
                viewModel.ButtonMargin = new Thickness(- slider.buttonSize / 2, 0, 0, 0);
                viewModel.HVisibility = Visibility.Visible;
                viewModel.Margin = new Thickness(slider.buttonSize / 2, 0, slider.buttonSize / 2, 0);
            }
            else
            {
                // Uses the same offsets as the horizontal case, applied to the top and bottom
                // instead.
                viewModel.ButtonMargin = new Thickness(0, -slider.buttonSize / 2, 0, 0);
                viewModel.VVisibility = Visibility.Visible;
                viewModel.Margin = new Thickness(0, slider.buttonSize / 2, 0, slider.buttonSize / 2);
            }
            // A range shows one more knob. Reverse decides which of the two extra knobs becomes
            // visible.
            if (slider.range)
            {
                if (slider.reverse)
                {
                    viewModel.ThridButtonVisiblity = Visibility.Visible;
                }
                else
                {
                    viewModel.SecondButtonVisiblity = Visibility.Visible;
                }
            }

            if(slider.IsDisabled)
            {
                viewModel.BarOpacity = 0.5;
            }

            // Reverse moves the bar to grid index 1. Otherwise it stays at the default 0.
            if (slider.reverse)
            {
                viewModel.BarGridIndex = 1;
            }

            this.DataContext = viewModel;
            InitializeComponent();
        }
    }
}
