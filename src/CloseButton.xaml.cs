/*
 * Exposes the close button's hover, pressed and disabled brushes as dependency properties and
 * binds its own layout to itself, so the XAML can bind those brushes without any data context from
 * the caller. The defaults are red on hover, a partly transparent red when pressed, and an opaque
 * grey when disabled.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LORVARA.LordaRia.UI.WPF
{
    /// <summary>
    /// Interaction logic for CloseButton.xaml
    /// </summary>
    public partial class CloseButton : UserControl
    {
        public static readonly DependencyProperty HoverColorProperty = DependencyProperty.Register(nameof(HoverColor),
            typeof(Brush), typeof(CloseButton), new PropertyMetadata(Brushes.Red));

        public Brush HoverColor
        {
            get { return (Brush)GetValue(HoverColorProperty); }
            set { SetValue(HoverColorProperty, value); }
        }

        public static readonly DependencyProperty PressedColorProperty = DependencyProperty.Register(nameof(PressedColor),
            typeof(Brush), typeof(CloseButton), new PropertyMetadata(new SolidColorBrush(Color.FromArgb(0xbb, 0xff, 0, 0))));

        public Brush PressedColor
        {
            get { return (Brush)GetValue(PressedColorProperty); }
            set { SetValue(PressedColorProperty, value); }
        }

        public static readonly DependencyProperty DisabledColorProperty = DependencyProperty.Register(nameof(DisabledColor),
          typeof(Brush), typeof(CloseButton), new PropertyMetadata(new SolidColorBrush(Color.FromArgb(0xff, 0x60, 0x60, 0x60))));

        public Brush DisabledColor
        {
            get { return (Brush)GetValue(DisabledColorProperty); }
            set { SetValue(DisabledColorProperty, value); }
        }

        public CloseButton()
        {
            InitializeComponent();
            // Setting the data context on LayoutRoot rather than on the control leaves the
            // control's own DataContext free to inherit from its parent.
            LayoutRoot.DataContext = this;
        }
    }
}
