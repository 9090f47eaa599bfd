using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Media;
using GrapeCity.Forguncy.CellTypes;
using GrapeCity.Forguncy.Plugin;

namespace Vant.WpfControls
{
    public class ModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// The cell's text style as the previews bind it.
    /// </summary>
    public class CellTypeViewModelStyle
    {
        public Brush Foreground { get; set; }

        public double FontSize { get; set; }

        public TextWrapping TextWrapping { get; set; } = TextWrapping.Wrap;
    }

    public static class StyleHelper
    {
        /// <summary>
        /// Foreground stays null when the cell sets no colour, so each caller can supply its own
        /// default.
        /// </summary>
        public static CellTypeViewModelStyle CreateStyleViewModel(ICellInfo cellInfo, IDrawingHelper drawingHelper)
        {
            return new CellTypeViewModelStyle()
            {
                FontSize = cellInfo.FontSize,
                Foreground = drawingHelper.GetBrush(cellInfo.ForegroundStr),
            };
        }
    }

    public static class ColorHelper
    {
        public static Brush Text { get; } = new SolidColorBrush(Color.FromRgb(0x32, 0x32, 0x33));
    }

    public static class IconHelper
    {
        /// <summary>
        /// Null when no image is set, so callers can fall back to a dot or another icon.
        /// </summary>
        public static FrameworkElement GetIcon(ImageValue image, IDrawingHelper drawingHelper)
        {
            if (string.IsNullOrEmpty(image?.Name))
            {
                return null;
            }

            return drawingHelper.GetImageControl(drawingHelper.GetImageFile(image.Name, image.BuiltIn), image.Color);
        }

        /// <summary>
        /// One of the project's own icons, Resources/Icons/name.svg beside the assembly.
        /// </summary>
        public static FrameworkElement GetBuiltInIcon(string name, IDrawingHelper drawingHelper, string color)
        {
            var folder = Path.GetDirectoryName(typeof(IconHelper).Assembly.Location);
            return drawingHelper.GetImageControl(Path.Combine(folder, "Resources", "Icons", name + ".svg"), color);
        }
    }
}
