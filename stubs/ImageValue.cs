// Stand-in for the host designer's plugin API: only the members this project calls.
namespace GrapeCity.Forguncy.Plugin
{
    /// <summary>
    /// An image setting: a built-in or application image, drawn in a colour.
    /// </summary>
    public class ImageValue
    {
        public string Name { get; set; }

        public bool BuiltIn { get; set; }

        public string Color { get; set; }

        /// <summary>
        /// When set, the image takes the cell's text colour instead of Color.
        /// </summary>
        public bool UseCellTypeForeColor { get; set; }

        public ImageValue Clone()
        {
            return (ImageValue)MemberwiseClone();
        }
    }
}
