/*
 * Shows a modal, draggable message window and returns which button closed it. The static Show
 * builds the window through the private constructor, which writes the title and message and shows
 * only the buttons that fit the requested MessageBoxButton. Show then applies the optional size
 * and brushes and blocks in ShowDialog. Each button handler stores its answer in result before
 * closing, and Show reads that field once the dialog returns.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace LORVARA.LordaRia.UI.WPF
{
    /// <summary>
    /// Interaction logic for LORVARAMessageBox.xaml
    /// </summary>
    public partial class LORVARAMessageBox : Window
    {
        /// <summary>
        /// Private, so callers must go through Show, the only path that reads the stored result.
        /// </summary>
        private LORVARAMessageBox(string title, string message, MessageBoxButton messageBoxButtons)
        {
            InitializeComponent();
            // The window is its own data context, so its XAML can bind to BorderBrush and
            // TitleForeground.
            DataContext = this;

            TblTitle.Text = title;
            TblMessage.Text = message;

            if (messageBoxButtons == MessageBoxButton.OKCancel)
            {
                BtnOK.Visibility = Visibility.Visible;
                BtnCancel.Visibility = Visibility.Visible;
                BtnYes.Visibility = Visibility.Collapsed;
                BtnNo.Visibility = Visibility.Collapsed;
            }
            else if (messageBoxButtons == MessageBoxButton.YesNoCancel)
            {
                BtnOK.Visibility = Visibility.Collapsed;
                BtnCancel.Visibility = Visibility.Visible;
                BtnYes.Visibility = Visibility.Visible;
                BtnNo.Visibility = Visibility.Visible;
            }
            else if (messageBoxButtons == MessageBoxButton.YesNo)
            {
                BtnOK.Visibility = Visibility.Collapsed;
                BtnCancel.Visibility = Visibility.Collapsed;
                BtnYes.Visibility = Visibility.Visible;
                BtnNo.Visibility = Visibility.Visible;
            }
            else
            {
                BtnOK.Visibility = Visibility.Visible;
                BtnCancel.Visibility = Visibility.Collapsed;
                BtnYes.Visibility = Visibility.Collapsed;
                BtnNo.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Border brush bound by the window's XAML; Show replaces the default only when a
        /// borderColor is passed.
        /// </summary>
        public static readonly DependencyProperty BorderBrushProperty = DependencyProperty.Register(nameof(BorderBrush),
            typeof(Brush), typeof(LORVARAMessageBox),
            new PropertyMetadata(new SolidColorBrush(Color.FromArgb(255, 105, 125, 209))));

        public Brush BorderBrush
        {
            get => (Brush)GetValue(BorderBrushProperty);
            set => SetValue(BorderBrushProperty, value);
        }

        public static readonly DependencyProperty TitleForegroundProperty = DependencyProperty.Register(nameof(TitleForeground),
            typeof(Brush), typeof(LORVARAMessageBox), new PropertyMetadata(Brushes.Black));

        public Brush TitleForeground
        {
            get => (Brush)GetValue(TitleForegroundProperty);
            set => SetValue(TitleForegroundProperty, value);
        }

        /// <summary>
        /// Stays at its default, MessageBoxResult.None, if the window closes without a button
        /// click, so Show then returns None.
        /// </summary>
        private MessageBoxResult result;

        private void BtnOK_Click(object sender, RoutedEventArgs e)
        {
            result = MessageBoxResult.OK;
            CloseWindow();
        }

        private void BtnYes_Click(object sender, RoutedEventArgs e)
        {
            result = MessageBoxResult.Yes;
            CloseWindow();
        }

        private void BtnNo_Click(object sender, RoutedEventArgs e)
        {
            result = MessageBoxResult.No;
            CloseWindow();
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            result = MessageBoxResult.Cancel;
            CloseWindow();
        }

        private void CloseWindow()
        {
            Close();
        }

        /// <summary>
        /// DragMove requires the left button to be held down and throws otherwise, hence the check.
        /// </summary>
        private void Grid_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        /// <summary>
        /// Height and width default to 170 by 400; each null brush argument leaves the window's
        /// existing value in place.
        /// </summary>
        public static MessageBoxResult Show(string title, string message, MessageBoxButton messageBoxButtons,
            double height = 170,
            double width = 400, Brush background = null, Brush borderColor = null, Brush titleForeground = null, Brush textForeground = null)
        {
            var messageBox = new LORVARAMessageBox(title, message, messageBoxButtons)
            {
                Width = width,
                Height = height
            };
            if (background != null)
            {
                messageBox.Background = background;
            }
            if (borderColor != null)
            {
                messageBox.BorderBrush = borderColor;
            }
            if (textForeground != null)
            {
                messageBox.Foreground = textForeground;
            }
            if (titleForeground != null)
            {
                messageBox.TitleForeground = titleForeground;
            }
            // ShowDialog blocks until the window closes, so any button's answer is already stored
            // in result when it is read below.
            messageBox.ShowDialog();

            return messageBox.result;
        }
    }
}
