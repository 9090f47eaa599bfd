/*
 * Renders a preview of a progress bar cell. It reads colours, stroke width and the pivot label
 * from the Progress settings, takes the percentage from the cell value, and turns it into two
 * star-weighted grid columns: one for the filled part and one for the remaining track. It also
 * changes the passed-in cell style before storing it in the view model, which becomes the
 * DataContext ahead of InitializeComponent.
 */
namespace Vant.WpfControls.DrawingObject
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using GrapeCity.Forguncy.CellTypes;

    /// <summary>
    /// ProgressDrawingObject.xaml 的交互逻辑
    /// </summary>
    public partial class ProgressDrawingObject : UserControl
    {
        public ProgressDrawingObject(Vant.CellTypes.Progress progress, CellTypeViewModelStyle cellStyle, ICellInfo cell, IDrawingHelper drawingHelper)
        {
            ProgressDrawingObjectViewModel viewModel = new ProgressDrawingObjectViewModel();

            // 条形进度条看起来是竖着居中的，而不是值在字体中居中的。因此将 TextWrapping 设置成 false
            cellStyle.TextWrapping = TextWrapping.NoWrap;

            // color 支持渐变 #ee0a24 要求插入类型为 color
            viewModel.ProgressColor = drawingHelper.GetBrush(progress.color);
            viewModel.TextBackColor = drawingHelper.GetBrush(progress.pivotColor);

            // track-color 如果给很淡的渐变，没有效果 track-color	#e5e5e5 要求插入类型为 color
            viewModel.TrackColor = drawingHelper.GetBrush(progress.trackColor);
            
            // 30 is used only when the cell value is null or empty. A non-empty value that fails
            // to parse makes TryParse set percentage to 0.
            double percentage = 30;
            if(!String.IsNullOrEmpty(cell.Value?.ToString()))
            {
                double.TryParse(cell.Value?.ToString(), out percentage);
            }

            // Without pivotText the label is the number followed by "%", for example "45%".
            viewModel.Text = string.IsNullOrEmpty(progress.pivotText?.ToString()) ? percentage.ToString() + "%" : progress.pivotText?.ToString();
            viewModel.Text = progress.GetApplicationResource(viewModel.Text);

            // 进度条的宽度。
            viewModel.ValueColumn = new GridLength(Math.Max(0, percentage), GridUnitType.Star);
            // Each column is clamped at zero separately. A value of 120 gives weights 120* and 0*,
            // so the bar looks full. A value of -5 gives 0* and 105*.
            viewModel.TrackColumn = new GridLength(Math.Max(0, 100 - percentage), GridUnitType.Star);

            viewModel.TrackHeight = progress.strokeWidth;
            // The corner radius is half the stroke width, capped at 4. strokeWidth 4 gives 2 and
            // strokeWidth 10 gives 4.
            viewModel.TrackCornerRadius = new CornerRadius(Math.Min(4, progress.strokeWidth / 2));
            // The radius is half of the font size plus 6, which rounds the ends of the pivot
            // label. FontSize 12 gives 9.
            viewModel.TextCornerRadius = new CornerRadius((cellStyle.FontSize + 6) / 2);
            viewModel.TextVisibility = progress.showPivot ? Visibility.Visible : Visibility.Hidden;

            // White is used only when no foreground was set. This writes into the style object
            // passed in by the caller.
            cellStyle.Foreground = cellStyle.Foreground ?? System.Windows.Media.Brushes.White;

            viewModel.CellStyle = cellStyle;
            this.DataContext = viewModel;
            InitializeComponent();
        }

        /// <summary>
        /// Returns null if DataContext has been replaced by an object of another type.
        /// </summary>
        public ProgressDrawingObjectViewModel ViewModel => this.DataContext as ProgressDrawingObjectViewModel;
    }
}
