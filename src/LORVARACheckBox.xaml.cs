/*
 * Declares the styling settings of a checkbox as dependency properties, so its XAML template can
 * bind sizes, corner rounding and brushes for the tick and for the hover, pressed and disabled
 * states. The class adds no behaviour of its own: checking and unchecking come from the base
 * CheckBox, and every property here only feeds the appearance.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace LORVARA.LordaRia.UI.WPF
{
    /// <summary>
    /// Interaction logic for LORVARACheckBox.xaml
    /// </summary>
    public partial class LORVARACheckBox : CheckBox
    {
        public LORVARACheckBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Box size in device-independent units; height and width both default to 40, which gives a
        /// square box unless one of them is changed.
        /// </summary>
        public static readonly DependencyProperty CheckBoxHeightProperty = DependencyProperty.Register(
            "CheckBoxHeight", typeof(double), typeof(LORVARACheckBox), new PropertyMetadata(40d));

        public double CheckBoxHeight
        {
            get => (double)GetValue(CheckBoxHeightProperty);
            set => SetValue(CheckBoxHeightProperty, value);
        }

        public static readonly DependencyProperty CheckBoxWidthProperty = DependencyProperty.Register(
           "CheckBoxWidth", typeof(double), typeof(LORVARACheckBox), new PropertyMetadata(40d));

        public double CheckBoxWidth
        {
            get => (double)GetValue(CheckBoxWidthProperty);
            set => SetValue(CheckBoxWidthProperty, value);
        }

        /// <summary>
        /// Defaults to a zero CornerRadius, so the corners stay square until a value is set.
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register(
            "CornerRadius", typeof(CornerRadius), typeof(LORVARACheckBox), new PropertyMetadata(new CornerRadius()));

        public CornerRadius CornerRadius
        {
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }

        /// <summary>
        /// Brush used by the template for the tick mark; the brushes below each colour one
        /// interaction state, so changing one alters only that state's look.
        /// </summary>
        public static readonly DependencyProperty TickColorProperty = DependencyProperty.Register(
            "TickColor", typeof(Brush), typeof(LORVARACheckBox), new PropertyMetadata(Brushes.White));

        public Brush TickColor
        {
            get => (Brush)GetValue(TickColorProperty);
            set => SetValue(TickColorProperty, value);
        }

        /// <summary>
        /// Hover and pressed default to two gold tones, so the box shows a visible change while the
        /// pointer is over it and while it is held down.
        /// </summary>
        public static readonly DependencyProperty HoverColorProperty = DependencyProperty.Register(
            "HoverColor", typeof(Brush), typeof(LORVARACheckBox), new PropertyMetadata(Brushes.DarkGoldenrod));

        public Brush HoverColor
        {
            get => (Brush)GetValue(HoverColorProperty);
            set => SetValue(HoverColorProperty, value);
        }

        public static readonly DependencyProperty PressedColorProperty = DependencyProperty.Register(
            "PressedColor", typeof(Brush), typeof(LORVARACheckBox), new PropertyMetadata(Brushes.Goldenrod));

        public Brush PressedColor
        {
            get => (Brush)GetValue(PressedColorProperty);
            set => SetValue(PressedColorProperty, value);
        }

        public static readonly DependencyProperty DisabledColorProperty = DependencyProperty.Register(
            "DisabledColor", typeof(Brush), typeof(LORVARACheckBox), new PropertyMetadata(new SolidColorBrush(new Color()
            {
                A = 255,
                R = 64,
                G = 64,
                B = 64,
            })));

        public Brush DisabledColor
        {
            get => (Brush)GetValue(DisabledColorProperty);
            set => SetValue(DisabledColorProperty, value);
        }
    }
}
