/*
 * Renders a circular progress ring for a cell on a WPF drawing surface. The constructor reads the
 * cell value as a percentage and chooses the label text. It also fills in a default text color and
 * binds a small view model for the XAML part, while keeping the value and the circle settings in
 * fields for OnRender. OnRender then draws inside a clip of the cell size. It paints an optional
 * fill disc and a full background track, then an arc whose sweep is proportional to the value,
 * starting from the configured side and turning in the configured direction.
 */
using GrapeCity.Forguncy.CellTypes;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Vant.WpfControls.DrawingObject
{
    /// <summary>
    /// CircleDrawingObject.xaml 的交互逻辑
    /// </summary>
    public partial class CircleDrawingObject : UserControl
    {
        /// <summary>
        /// Percentage taken from the cell and kept for OnRender; values of 100 or more draw a
        /// complete ring.
        /// </summary>
        private double _value;
        private Vant.CellTypes.Circle _circle;
        private IDrawingHelper _drawingHelper;
        public CircleDrawingObject(Vant.CellTypes.Circle circle, CellTypeViewModelStyle cellStyle, ICellInfo cell, IDrawingHelper drawingHelper)
        {
            var vm = new CircleDrawingObjectViewModel();
            cellStyle.TextWrapping = TextWrapping.NoWrap;
            _circle = circle;
            _drawingHelper = drawingHelper;
            // A null cell value becomes "0" and so parses to 0; only text that fails to parse
            // falls back to 30.
            if (!double.TryParse(cell.Value?.ToString() ?? "0", out var value))
            {
                value = 30;
            }

            if (circle.text != null)
            {
                vm.Text = circle.GetApplicationResource(circle.text?.ToString());
            }
            else
            {
                // Math.Round rounds halves to even by default, so 42.5 is shown as 42%.
                vm.Text = Math.Round(value) + "%";
            }

            cellStyle.Foreground = cellStyle.Foreground ?? _drawingHelper.GetBrush("#323233");

            _value = value;
            vm.Size = circle.size;
            vm.CellStyle = cellStyle;

            DataContext = vm;

            InitializeComponent();
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            base.OnRender(drawingContext);

            var cellSize = _drawingHelper.GetImageCellSize();

            var halfStorkeWidth = _circle.strokeWidth / 2;

            // The clip keeps the stroke and its caps inside the cell. Translating by half the
            // stroke width puts the outer edge of the stroke at the control's top-left edge.
            drawingContext.PushClip(new RectangleGeometry(new Rect(0, 0, cellSize.Width, cellSize.Height)));
            drawingContext.PushTransform(new TranslateTransform(halfStorkeWidth, halfStorkeWidth));

            try
            {
                // This is the radius of the stroke's centerline. For size 100 and stroke 4, r is
                // 48, and the center at (48, 48) lands at (50, 50) after the translate, so the
                // stroke spans 0 to 100.
                var r = _circle.size / 2 - halfStorkeWidth;

                if (_circle.fill != null)
                {
                    drawingContext.DrawEllipse(_drawingHelper.GetBrush(_circle.fill), null, new Point(r, r), r, r);
                }

                drawingContext.DrawEllipse(null
                    , new Pen(_drawingHelper.GetBrush(_circle.layerColor), _circle.strokeWidth)
                    , new Point(r, r)
                    , r
                    , r);

                // An arc whose end point equals its start point draws nothing, so a full ring is
                // drawn as an ellipse instead. The early return still runs the finally block.
                if (_value >= 100)
                {
                    drawingContext.DrawEllipse(null
                    , new Pen(_drawingHelper.GetBrush(_circle.color), _circle.strokeWidth)
                    , new Point(r, r)
                    , r
                    , r);
                    return;
                }

                var pg = new PathGeometry();
                var pf = new PathFigure();

                // The default start is the top of the circle; startPosition values other than the
                // three cases below also start here.
                Point startPoint = new Point(r, 0);

                switch (_circle.startPosition)
                {
                    case "bottom":
                        startPoint = new Point(r, r * 2);
                        break;
                    case "left":
                        startPoint = new Point(0, r);
                        break;
                    case "right":
                        startPoint = new Point(r * 2, r);
                        break;
                }

                Point centerPoint = new Point(r, r);

                // Sweep angle in radians, capped at one full turn.
                var rad = Math.Min(2 * Math.PI, _value / 100 * 2 * Math.PI);

                if (!_circle.clockwise)
                {
                    // For counter-clockwise drawing, the end point is found by rotating through
                    // the remaining angle instead.
                    rad = 2 * Math.PI - rad;
                }

                //计算角度旋转后的坐标
                double x = (startPoint.X - centerPoint.X) * Math.Cos(rad)
                        - (startPoint.Y - centerPoint.Y) * Math.Sin(rad)
                        + centerPoint.X;
                // This is a standard rotation about the center. With WPF's downward y axis, a
                // positive angle turns clockwise on screen. For example, 25% clockwise from the
                // top gives rad π/2 and an end point of (2r, r), the right-hand side.
                double y = (startPoint.X - centerPoint.X) * Math.Sin(rad)
                        + (startPoint.Y - centerPoint.Y) * Math.Cos(rad)
                        + centerPoint.Y;

                Point endPoint = new Point(x, y);

                var sweepDirection = SweepDirection.Counterclockwise;

                // The large-arc flag must match the angle actually swept. Counter-clockwise sweeps
                // 2π - rad, which exceeds π exactly when rad < π.
                var isLargeArc = rad < Math.PI;

                if (_circle.clockwise)
                {
                    sweepDirection = SweepDirection.Clockwise;
                    isLargeArc = rad > Math.PI;
                }

                pf.StartPoint = startPoint;
                pf.Segments.Add(new ArcSegment(endPoint, new Size(r, r), 0, isLargeArc, sweepDirection, true));
                pg.Figures.Add(pf);

                var pen = new Pen(_drawingHelper.GetBrush(_circle.color), _circle.strokeWidth);

                // Linecap values other than these three keep the Pen's default caps.
                switch (_circle.strokeLinecap)
                {
                    case "round":
                        pen.StartLineCap = PenLineCap.Round;
                        pen.EndLineCap = PenLineCap.Round;
                        break;
                    case "square":
                        pen.StartLineCap = PenLineCap.Square;
                        pen.EndLineCap = PenLineCap.Square;
                        break;
                    case "butt":
                        pen.StartLineCap = PenLineCap.Flat;
                        pen.EndLineCap = PenLineCap.Flat;
                        break;
                }

                drawingContext.DrawGeometry(null, pen, pg);
            }
            finally
            {
                // The two pops balance the clip and the transform pushed above, including after
                // the early return.
                drawingContext.Pop();
                drawingContext.Pop();
            }
        }
    }

    /// <summary>
    /// These values are bound by the XAML and are set once in the constructor, before DataContext
    /// is assigned.
    /// </summary>
    public class CircleDrawingObjectViewModel : ModelBase
    {
        public int Size { get; set; }

        public CellTypeViewModelStyle CellStyle { get; set; }

        public string Text { get; set; }
    }
}
