/*
 * Circle is a cell type that holds a progress ring's settings, each with a default, and draws a
 * cell's preview in the designer. GetDrawingControl passes four things to CircleDrawingObject: the
 * cell type itself, a text style that StyleHelper builds from the cell's font size and colour, the
 * cell, and the drawing helper.
 */
using System.Windows;
using GrapeCity.Forguncy.CellTypes;
using Vant.WpfControls;
using Vant.WpfControls.DrawingObject;

namespace Vant.CellTypes
{
    public class Circle : CellType
    {
        public object text { get; set; }

        public int size { get; set; } = 100;

        public int strokeWidth { get; set; } = 4;

        public string fill { get; set; }

        public string layerColor { get; set; } = "#ebedf0";

        public string color { get; set; } = "#1989fa";

        public string startPosition { get; set; } = "top";

        public string strokeLinecap { get; set; } = "round";

        public bool clockwise { get; set; } = true;

        public override FrameworkElement GetDrawingControl(ICellInfo cellInfo, IDrawingHelper drawingHelper)
        {
            return new CircleDrawingObject(this, StyleHelper.CreateStyleViewModel(cellInfo, drawingHelper), cellInfo, drawingHelper);
        }
    }
}
