/*
 * Grid is a cell type for a grid of items, with four columns and a border by default. It draws its
 * preview by passing itself, a StyleHelper text style, the cell and the helper to
 * GridDrawingObject.
 */
using System.Collections.Generic;
using System.Windows;
using GrapeCity.Forguncy.CellTypes;
using GrapeCity.Forguncy.Plugin;
using Vant.WpfControls;
using Vant.WpfControls.DrawingObject;

namespace Vant.CellTypes
{
    public class Grid : CellType
    {
        public bool useBinding { get; set; }

        public int columnNum { get; set; } = 4;

        public List<object> options { get; set; } = new List<object>();

        public double gutter { get; set; }

        public bool border { get; set; } = true;

        public bool square { get; set; }

        public string direction { get; set; } = "vertical";

        public bool reverse { get; set; }

        public bool center { get; set; } = true;

        public double iconSize { get; set; } = 28;

        public override FrameworkElement GetDrawingControl(ICellInfo cellInfo, IDrawingHelper drawingHelper)
        {
            return new GridDrawingObject(this, StyleHelper.CreateStyleViewModel(cellInfo, drawingHelper), cellInfo, drawingHelper);
        }
    }

    /// <summary>
    /// One item of a grid, made of its text and an optional icon image.
    /// </summary>
    public class GridItem
    {
        public string text { get; set; }

        public ImageValue icon { get; set; }
    }
}
