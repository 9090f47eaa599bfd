/*
 * Builds a swipe preview whose view model holds a single brush for the indicator. The brush is
 * resolved from the swipe settings through the drawing helper and bound through DataContext, which
 * is set before InitializeComponent.
 */
namespace Vant.WpfControls.DrawingObject
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using GrapeCity.Forguncy.CellTypes;

    /// <summary>
    /// SwipeDrawingObject.xaml 的交互逻辑
    /// </summary>
    public partial class SwipeDrawingObject : UserControl
    {
        /// <summary>
        /// Only the indicator colour is read from the settings.
        /// </summary>
        public SwipeDrawingObject(Vant.CellTypes.Swipe swipe, IDrawingHelper drawingHelper)
        {
            SwipeDrawingObjectViewModel viewModel = new SwipeDrawingObjectViewModel();

            viewModel.InditatorColor = drawingHelper.GetBrush(swipe.indicatorColor);
            this.DataContext = viewModel;
            InitializeComponent();
        }

        /// <summary>
        /// Returns null if DataContext has been replaced by an object of another type.
        /// </summary>
        public SwipeDrawingObjectViewModel ViewModel => this.DataContext as SwipeDrawingObjectViewModel;

        #region View Model
        public class SwipeDrawingObjectViewModel : ModelBase
        {
            /// <summary>
            /// Set once in the constructor from indicatorColor through the drawing helper.
            /// </summary>
            public System.Windows.Media.Brush InditatorColor { get; set; }

        }

        #endregion
    }
}
