/*
 * Draws a stepper preview made of a minus button, a centre text area and a plus button. The
 * constructor builds a cell style from the cell and takes the displayed text from the cell value
 * or the placeholder. It styles both buttons by theme: "rec" gives flat gray buttons with squared
 * inner corners, and any other value gives round accent-coloured ones. It also decides whether the
 * centre input column takes any space. The two view model classes only carry these values for
 * binding, and SymbolSize is their one derived property.
 */
namespace Vant.WpfControls.DrawingObject
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using GrapeCity.Forguncy.CellTypes;

    /// <summary>
    /// StepperDrawingObject.xaml 的交互逻辑
    /// </summary>
    public partial class StepperDrawingObject : UserControl
    {
        public StepperDrawingObject(Vant.CellTypes.Stepper stepper, IDrawingHelper drawingHelper, ICellInfo cellInfo)
        {
            StepperDrawingObjectViewModel viewModel = new StepperDrawingObjectViewModel();
            viewModel.CellStyle = StyleHelper.CreateStyleViewModel(cellInfo, drawingHelper);
            // Sets a default dark foreground when the style has none. The empty-value check below
            // may replace it.
            viewModel.CellStyle.Foreground = viewModel.CellStyle.Foreground ?? drawingHelper.GetBrush("#323233");
            // The placeholder is used only when the value is null. An empty-string value gives
            // empty text instead of the placeholder.
            viewModel.Text = cellInfo.Value?.ToString() ?? stepper.placeholder?.ToString();
            viewModel.Text = stepper.GetApplicationResource(viewModel.Text);

            // A missing or empty value is drawn in dark gray, in the manner of placeholder text.
            // This replaces the foreground chosen above.
            viewModel.CellStyle.Foreground = string.IsNullOrEmpty(cellInfo.Value?.ToString()) ? System.Windows.Media.Brushes.DarkGray : viewModel.CellStyle.Foreground;

            viewModel.ButtonSize = stepper.buttonSize;

            var themeColor = drawingHelper.GetBrush("Accent 1");
            viewModel.LeftButton.ButtonSize = stepper.buttonSize;
            viewModel.RightButton.ButtonSize = stepper.buttonSize;

            viewModel.LeftButton.Visibility = stepper.showMinus ? Visibility.Visible : Visibility.Hidden;
            viewModel.RightButton.Visibility = stepper.showPlus ? Visibility.Visible : Visibility.Hidden;

            // Rectangular theme: the buttons match the gray background in both fill and border.
            // Only the outer corners are rounded, by 4: the left side of minus and the right side
            // of plus.
            if(stepper.theme == "rec")
            {
                viewModel.Background = drawingHelper.GetBrush("#f2f3f5");

                viewModel.LeftButton.Background = viewModel.Background;
                viewModel.RightButton.Background = viewModel.Background;

                viewModel.LeftButton.BorderBrush = viewModel.Background;
                viewModel.RightButton.BorderBrush = viewModel.Background;

                viewModel.LeftButton.SymbolColor = drawingHelper.GetBrush("#323233");
                viewModel.RightButton.SymbolColor = viewModel.LeftButton.SymbolColor;


                viewModel.LeftButton.CornerRadius = new CornerRadius(4,0,0,4);
                viewModel.RightButton.CornerRadius = new CornerRadius(0,4,4,0);
            }
            else
            {
                // Round theme: minus is an accent outline with an accent symbol, and plus is
                // filled with the accent and has a white symbol. A radius of half the button size
                // makes each one a circle, so buttonSize 28 gives 14. The overall Background stays
                // null in this theme.
                viewModel.LeftButton.Background = System.Windows.Media.Brushes.Transparent;
                viewModel.RightButton.Background = themeColor;

                viewModel.LeftButton.BorderBrush = themeColor;
                viewModel.RightButton.BorderBrush = themeColor;

                viewModel.LeftButton.SymbolColor = themeColor;
                viewModel.RightButton.SymbolColor = System.Windows.Media.Brushes.White;

                viewModel.LeftButton.CornerRadius = new CornerRadius(stepper.buttonSize / 2);
                viewModel.RightButton.CornerRadius = new CornerRadius(stepper.buttonSize / 2);
            }

            // Hiding the input also shrinks its column to zero width, so the two buttons sit next
            // to each other.
            if(stepper.showInput)
            {
                viewModel.TextGridWidth = new GridLength(1, GridUnitType.Star);
                viewModel.TextVisiblity = Visibility.Visible;
            }
            else
            {
                viewModel.TextGridWidth = new GridLength(0);
                viewModel.TextVisiblity = Visibility.Hidden;
            }

            this.DataContext = viewModel;

            // Dims the whole control, buttons and text alike, to half opacity.
            if(stepper.IsDisabled)
            {
                this.Opacity = 0.5;
            }

            InitializeComponent();
        }
    }

    public class StepperDrawingObjectViewModel
    {
        public StepperButtonViewModel LeftButton { get; set; } = new StepperButtonViewModel();

        public StepperButtonViewModel RightButton { get; set; }=new StepperButtonViewModel();

        public double ButtonSize { get; set; }

        public double Opacity { get; set; } = 1;

        public GridLength TextGridWidth { get; set; }

        public Brush Background { get; set; }

        public Visibility TextVisiblity { get; set; }

        public string Text { get; set; }

        public CellTypeViewModelStyle CellStyle { get; set; }
    }

    public class StepperButtonViewModel{

        public CornerRadius CornerRadius { get; set; }

        /// <summary>
        /// Also drives SymbolSize, which is half this value. A ButtonSize of 28 gives a symbol size
        /// of 14.
        /// </summary>
        public double ButtonSize { get; set; }

        public Visibility Visibility { get;  set; }

        public Brush Background { get; set; }

        public Brush BorderBrush { get; set; }


        public Brush SymbolColor { get; set; }

        /// <summary>
        /// 符号大小
        /// </summary>
        public double SymbolSize { get { return this.ButtonSize / 2; } }
    }
}
