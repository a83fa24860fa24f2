/*
 * Provides a reusable image button: XAML sets a normal image, a pressed image and a caption. The
 * mouse and touch handlers swap the displayed image between the two while the button is held. The
 * inner button's click is re-raised as this control's own Click event. The layout root binds to
 * the control itself, so the caption and images shown come from these properties.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls;
using System.ComponentModel;

namespace LORVARA.LordaRia.UI.WPF
{
    /// <summary>
    /// Interaction logic for LORVARAButton.xaml
    /// </summary>
    public partial class LORVARAButton : UserControl, INotifyPropertyChanged
    {
        #region dependency properties

        /// <summary>
        /// Both image properties default to null, and the press and release handlers treat null as
        /// leaving the current image in place.
        /// </summary>
        public static readonly DependencyProperty StandardImageProperty = DependencyProperty.Register("StandardImage", typeof(ImageSource), typeof(LORVARAButton), new PropertyMetadata(null));
        public static readonly DependencyProperty MouseDownImageProperty = DependencyProperty.Register("MouseDownImage", typeof(ImageSource), typeof(LORVARAButton), new PropertyMetadata(null));
        /// <summary>
        /// Unless it is set, the caption shows the default text Button.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(LORVARAButton), new PropertyMetadata("Button"));

        #endregion

        #region constructor

        public LORVARAButton()
        {
            InitializeComponent();

            // Bindings inside the XAML resolve against this control. Because only the layout root
            // gets the context, bindings a consumer places on the control itself keep the
            // inherited DataContext.
            this.LayoutRoot.DataContext = this;
        }

        #endregion

        #region implement INotifyPropertyChanged interface

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string property)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
        }

        #endregion

        #region implement Click event

        public event RoutedEventHandler Click;

        private void OnButtonClick(object sender, RoutedEventArgs e)
        {
            if (Click != null)
            {
                // The event is re-raised with this control as sender, so subscribers see the
                // LORVARAButton rather than the inner element; the original routed event arguments
                // are passed through unchanged.
                Click(this, e);
            }
        }

        #endregion

        #region public properties

        public ImageSource StandardImage
        {
            get { return (ImageSource)GetValue(StandardImageProperty); }
            set
            {
                SetValue(StandardImageProperty, value);
                // Only assignments through this CLR setter raise PropertyChanged; values applied
                // to the dependency property by bindings or styles go through SetValue directly.
                OnPropertyChanged("StandardImage");
            }
        }

        public ImageSource MouseDownImage
        {
            get { return (ImageSource)GetValue(MouseDownImageProperty); }
            set
            {
                SetValue(MouseDownImageProperty, value);
                OnPropertyChanged("MouseDownImage");
            }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set
            {
                SetValue(TextProperty, value);
                OnPropertyChanged("Text");
            }
        }

        #endregion

        #region events handles

        // the pressed image is shown only for left clicks
        private void Generic_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (MouseDownImage != null)
            {
                // Right or middle presses leave the image unchanged, but the mouse-up handler
                // restores the standard image for any button.
                if (e.ChangedButton == MouseButton.Left)
                    ImgButton.Source = MouseDownImage;
            }
        }

        private void Generic_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (StandardImage != null)
            {
                ImgButton.Source = StandardImage;
            }
        }

        private void Generic_PreviewTouchDown(object sender, TouchEventArgs e)
        {
            // Touch has no button distinction, so any touch-down shows the pressed image when one
            // is set.
            if (MouseDownImage != null)
            {
                ImgButton.Source = MouseDownImage;
            }
        }

        private void Generic_PreviewTouchUp(object sender, TouchEventArgs e)
        {
            if (StandardImage != null)
            {
                ImgButton.Source = StandardImage;
            }
        }

        #endregion
    }
}
