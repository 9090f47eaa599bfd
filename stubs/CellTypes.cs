// Stand-in for the host designer's plugin API: only the members this project calls, so that the
// previews build and can be drawn without the designer.
using System.Windows;
using System.Windows.Media;

namespace GrapeCity.Forguncy.CellTypes
{
    /// <summary>
    /// The base of every cell type. The designer calls GetDrawingControl to draw a cell's preview.
    /// </summary>
    public abstract class CellType
    {
        public virtual FrameworkElement GetDrawingControl(ICellInfo cellInfo, IDrawingHelper drawingHelper)
        {
            return null;
        }

        /// <summary>
        /// The designer resolves the text against the application's own resources; this stand-in
        /// has none, so the text comes back unchanged.
        /// </summary>
        public string GetApplicationResource(string text)
        {
            return text;
        }
    }

    /// <summary>
    /// The cell being drawn.
    /// </summary>
    public interface ICellInfo
    {
        object Value { get; }

        /// <summary>
        /// The cell's text colour, null when unset.
        /// </summary>
        string ForegroundStr { get; }

        double FontSize { get; }
    }

    /// <summary>
    /// What the designer offers a cell type while it draws.
    /// </summary>
    public interface IDrawingHelper
    {
        Brush GetBrush(string color);

        Size GetImageCellSize();

        /// <summary>
        /// The file of an image, built into the designer or added by the application.
        /// </summary>
        string GetImageFile(string name, bool builtIn);

        /// <summary>
        /// The picture in the file, drawn in the colour.
        /// </summary>
        FrameworkElement GetImageControl(string file, string color);
    }
}
