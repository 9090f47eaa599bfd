/*
 * Pagination is a cell type for page buttons. Its preview gets only this cell type and the drawing
 * helper, so neither the cell's value nor its text style reaches it.
 */
using System.Windows;
using GrapeCity.Forguncy.CellTypes;
using Vant.WpfControls.DrawingObject;

namespace Vant.CellTypes
{
    public class Pagination : CellType
    {
        public object prevText { get; set; }

        public object nextText { get; set; }

        public int showPageSize { get; set; } = 5;

        public bool forceEllipsis { get; set; }

        public string mode { get; set; } = "multi";

        public override FrameworkElement GetDrawingControl(ICellInfo cellInfo, IDrawingHelper drawingHelper)
        {
            return new PaginationDrawingObject(this, drawingHelper);
        }
    }
}
