/*
 * Builds a static preview of a pager from the Pagination settings. It fills a view model with the
 * previous and next captions, a row of numbered page buttons drawn with the accent brush, and
 * visibility flags that choose between that button row and a compact page counter. The view model
 * is set as DataContext before InitializeComponent, so the XAML bindings find it when the markup
 * loads.
 */
namespace Vant.WpfControls.DrawingObject
{
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using GrapeCity.Forguncy.CellTypes;

    /// <summary>
    /// PaginationDrawingObject.xaml 的交互逻辑
    /// </summary>
    public partial class PaginationDrawingObject : UserControl
    {
        public PaginationDrawingObject(Vant.CellTypes.Pagination pagination, IDrawingHelper drawingHelper)
        {
            PaginationDrawingObjectViewModel viewModel = new PaginationDrawingObjectViewModel();
            // A null nextText falls back to the built-in resource text. Either value then goes
            // through GetApplicationResource, so the fallback is resolved the same way as a user
            // value.
            viewModel.NextText = pagination.nextText?.ToString() ?? Properties.Resources.Pagination_NextPage;
            viewModel.NextText = pagination.GetApplicationResource(viewModel.NextText);
            viewModel.PreText = pagination.prevText?.ToString() ?? Properties.Resources.Pagination_PrePage;
            viewModel.PreText = pagination.GetApplicationResource(viewModel.PreText);

            viewModel.Color = drawingHelper.GetBrush("Accent 1");
            var grayColor = drawingHelper.GetBrush("#EBEDF0");
            // Page one is drawn as the selected page, filled with the accent brush and with white
            // text. Every later page is transparent, with accent text and the light border. With
            // showPageSize 3 this yields "1", "2" and "3".
            for (int i = 0; i < pagination.showPageSize; i++)
            {
                viewModel.Buttons.Add(new PagerButtonViewModel()
                {
                    Text = (i + 1).ToString(),
                    Background = i == 0 ? viewModel.Color : System.Windows.Media.Brushes.Transparent,
                    Foreground = i != 0 ? viewModel.Color : System.Windows.Media.Brushes.White,
                    BorderBrush = i == 0 ? viewModel.Color : grayColor,
                });
            }
            
            // The ellipsis is added only when at least one numbered button exists, so showPageSize
            // 0 leaves the list empty.
            if (pagination.forceEllipsis && pagination.showPageSize > 0)
            {
                viewModel.Buttons.Add(
                    new PagerButtonViewModel()
                    {
                        Text = "...",
                        Foreground = viewModel.Color,
                        BorderBrush = grayColor
                    });
            }

            // Buttons default to top, right and bottom borders. The last one also loses its right
            // edge, whether it is a page number or the ellipsis. The result is null when the list
            // is empty.
            var lastPagerViewModel = viewModel.Buttons.LastOrDefault();
            if (lastPagerViewModel != null)
            {
                lastPagerViewModel.BorderThickness = new Thickness(0, 1, 0, 1);
            }
            
            // "multi" shows the numbered buttons and lets the middle column size to fit them. Any
            // other mode shows the counter text in a star-sized column.
            viewModel.ButtonVisiblity = pagination.mode == "multi" ? Visibility.Visible : Visibility.Hidden;
            viewModel.PagerVisibility = pagination.mode != "multi" ? Visibility.Visible : Visibility.Hidden;
            viewModel.MiddleColumnGridWidth = pagination.mode == "multi" ? GridLength.Auto : new GridLength(1, GridUnitType.Star);

            // 只用作显示 1/10 这个是假数据
            viewModel.PagingText = "1/10";
            this.DataContext = viewModel;
            InitializeComponent();
        }
    }
}
