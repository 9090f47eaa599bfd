/*
 * Carries the brushes, column weights, radii and label computed for the progress preview. The
 * progress control sets every property once in its constructor, before binding.
 */
namespace Vant.WpfControls.DrawingObject
{
    using System.Windows;
    using System.Windows.Media;

    public class ProgressDrawingObjectViewModel: ModelBase
    {
        public Brush ProgressColor { get; set; }

        public Brush TextBackColor { get; set; }

        public Brush TrackColor { get; set; }

        /// <summary>
        /// ValueColumn and TrackColumn are star weights that together split the bar, for example
        /// 45* and 55*.
        /// </summary>
        public GridLength ValueColumn { get; set; }

        public GridLength TrackColumn { get; set; }

        public string Text { get; set; }

        public double TrackHeight { get; set; }

        public Visibility TextVisibility { get; set; }

        public CornerRadius TrackCornerRadius { get; set; }

        public CornerRadius TextCornerRadius { get; set; }

        public CellTypeViewModelStyle CellStyle { get; set; }
    }
}
