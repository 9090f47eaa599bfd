/*
 * Shows a preview of an input field in a cell. The constructor forces single-line text, fills in a
 * default text color when the style has none, and binds an InputDrawingObjectViewModel, which is
 * exposed through ViewModel. Its visibility properties are derived from the icon, link and text
 * values.
 */
using GrapeCity.Forguncy.Plugin;
using System.Windows;
using System.Windows.Controls;

namespace Vant.WpfControls.DrawingObject
{
    /// <summary>
    /// InputDrawingObject.xaml 的交互逻辑
    /// </summary>
    public partial class InputDrawingObject : UserControl
    {
        public InputDrawingObject(CellTypeViewModelStyle cellStyle)
        {
            InitializeComponent();
            cellStyle.TextWrapping = TextWrapping.NoWrap;
            InputDrawingObjectViewModel vm = new InputDrawingObjectViewModel();
            if (cellStyle.Foreground == null)
            {
                cellStyle.Foreground = ColorHelper.Text;
            }
            vm.CellStyle = cellStyle;
            DataContext = vm;
        }

        /// <summary>
        /// Returns null if DataContext has been replaced by an object of another type.
        /// </summary>
        public InputDrawingObjectViewModel ViewModel
        {
            get
            {
                return DataContext as InputDrawingObjectViewModel;
            }
        }
    }

    public class InputDrawingObjectViewModel : ModelBase
    {
        private CellTypeViewModelStyle _cellStyle;

        /// <summary>
        /// Virtual, so a derived view model can override it.
        /// </summary>
        public virtual string placeholder { get; set; }

        public object leftIcon { get; set; }

        public object rightIcon { get; set; }

        public object arrowIcon { get; set; }

        public virtual bool isLink { get; set; }

        public bool border { get; set; }

        public bool required { get; set; }

        public bool IsDisabled { get; set; }

        public string text { get; set; }

        public HorizontalAlignment HorizontalAlignment { get; set; }

        public VerticalAlignment VerticalAlignment { get; set; } = VerticalAlignment.Center;

        /// <summary>
        /// Visible only when leftIcon is set.
        /// </summary>
        public Visibility LeftIconVisibility
        {
            get
            {
                if(leftIcon == null)
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }

        public Visibility RightIconVisibility
        {
            get
            {
                if(rightIcon == null)
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }

        /// <summary>
        /// The link arrow shows only when isLink is true; arrowIcon plays no part in this check.
        /// </summary>
        public Visibility LinkIconVisibility
        {
            get
            {
                if(!isLink)
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }

        /// <summary>
        /// The placeholder shows only while text is null or empty.
        /// </summary>
        public Visibility PlaceholderVisibility
        {
            get
            {
                if(!string.IsNullOrEmpty(text))
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }

        public CellTypeViewModelStyle CellStyle
        {
            get
            {
                return this._cellStyle;
            }
            set
            {
                // A change notification is raised only when a different style object is assigned;
                // reassigning the same instance does nothing.
                if(this._cellStyle != value)
                {
                    this._cellStyle = value;
                    OnPropertyChanged("CellStyle");
                }
            }
        }
    }
}
