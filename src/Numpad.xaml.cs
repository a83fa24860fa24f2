/*
 * Shows a modal numeric keypad window and returns the typed number, optionally limited to a range.
 * GetUserInput builds the window through the private constructor, shows it with ShowDialog and,
 * once it closes, parses the text that the Enter or Cancel handler stored in userInput. Keypad
 * buttons append, delete or clear characters in TbxInput based on their caption. Each text change
 * revalidates against min and max and stores the verdict in resultOK for the Enter handler. Press
 * and release handlers swap each key's background image to show a pressed state.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace LORVARA.LordaRia.UI.WPF
{
    /// <summary>
    /// Interaction logic for Numpad.xaml
    /// </summary>
    public partial class Numpad : Window
    {
        /// <summary>
        /// Set only by the Enter and Cancel handlers; null means no usable value and makes
        /// GetUserInput return null.
        /// </summary>
        private string userInput;
        private readonly double min;
        private readonly double max;
        /// <summary>
        /// False when both bounds are zero, which is how the parameterless GetUserInput asks for
        /// unrestricted input; a range of exactly 0 to 0 therefore also turns the check off.
        /// </summary>
        private readonly bool checkBoundaries;
        /// <summary>
        /// Written by TbxInput_TextChanged on every edit while bounds are checked; it starts false,
        /// so pressing Enter before any typing yields no value.
        /// </summary>
        private bool resultOK;

        #region constructor

        private Numpad(double min, double max)
        {
            InitializeComponent();

            this.min = min;
            this.max = max;

            if (this.min == 0 && this.max == 0)
            {
                checkBoundaries = false;
            }
            else
            {
                checkBoundaries = true;

                // A non-negative minimum allows no negative number, so the minus key is hidden,
                // the dot key moves into column 2 and the zero key widens to two columns.
                if (this.min >= 0)
                {
                    BtnMinus.Visibility = Visibility.Hidden;
                    BtnDot.SetValue(Grid.ColumnProperty, 2);
                    BtnZero.SetValue(Grid.ColumnSpanProperty, 2);
                }
            }
        }

        #endregion

        #region change image events handles

        private void Generic_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ChangeImage(sender, "down");
        }

        private void Generic_MouseUp(object sender, MouseButtonEventArgs e)
        {
            ChangeImage(sender, "up");
        }

        private void Generic_PreviewTouchUp(object sender, TouchEventArgs e)
        {
            ChangeImage(sender, "up");
        }

        private void Generic_PreviewTouchDown(object sender, TouchEventArgs e)
        {
            ChangeImage(sender, "down");
        }

        #endregion

        #region Button Click events handles

        /// <summary>
        /// Universal event handle for every numeric button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Generic_Click(object sender, RoutedEventArgs e)
        {
            if (sender is Button btn)
            {
                // The key's caption is the first TextBlock inside the Grid used as button content;
                // keys without one are ignored.
                if (btn.Content is Grid gr)
                {
                    string content = "";
                    foreach(object o in gr.Children)
                    {
                        if (o is TextBlock tbl)
                        {
                            content = tbl.Text;
                            break;
                        }
                    }
                    if (content == "")
                        return;

                    // Lower-casing makes the special captions match regardless of case. Every
                    // other caption, such as a digit, is appended as typed, so pressing 1, 2 and
                    // then backspace leaves 1.
                    switch (content.ToLower())
                    {
                        case "backspace":
                            // A one-character or empty text becomes empty instead of reaching
                            // Substring with a zero or negative length.
                            TbxInput.Text = (TbxInput.Text.Length > 1) ? TbxInput.Text.Substring(0, TbxInput.Text.Length - 1) : "";
                            break;

                        case "clear":
                            TbxInput.Text = "";
                            break;

                        default:
                            TbxInput.Text += content;
                            break;
                    }
                }
            }
        }

        private void BtnEnter_Click(object sender, RoutedEventArgs e)
        {
            if(checkBoundaries)
            {
                // In bounded mode the text is passed on only if the latest validation succeeded;
                // GetUserInput still re-parses it and rechecks the range.
                userInput = resultOK ? TbxInput.Text : null;
            }
            else
            {
                userInput = TbxInput.Text;
            }
            Close();
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            // A null result makes GetUserInput return null, the same as invalid input.
            userInput = null;

            Close();
        }

        #endregion

        /// <summary>
        /// This update the result textblock with a message depending on the validness of the input value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TbxInput_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Without bounds the result line is never updated.
            if (checkBoundaries)
            {
                // An empty text or a lone minus sign fails to parse and is reported as invalid.
                // For example, with bounds -5 and 5, typing 1 then 2 gives 12, which is out of
                // range and sets resultOK to false.
                if (double.TryParse(TbxInput.Text, out double res))
                {
                    if (res < min || res > max)
                    {
                        TblResult.Text = $"Please insert a value between {min} and {max}.";
                        resultOK = false;
                    }
                    else
                    {
                        TblResult.Text = "OK";
                        resultOK = true;
                    }
                }
                else
                {
                    TblResult.Text = "Insert a valid number";
                    resultOK = false;
                }
            }
        }

        #region private methods

        /// <summary>
        /// Used to apply border and shadow to buttons when pressed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="state"></param>
        private void ChangeImage(object sender, string state)
        {
            // Unlike Generic_Click, this scans every child, so the last TextBlock and the last
            // Image in the Grid are the ones used; keys lacking either are left alone.
            if (sender is Button btn)
            {
                if (btn.Content is Grid gr)
                {
                    string content = "";
                    Image img = null;
                    foreach (object o in gr.Children)
                    {
                        if (o is TextBlock tbl)
                        {
                            content = tbl.Text;
                        }
                        if (o is Image image)
                        {
                            img = image;
                        }
                    }
                    if (content == "" || img == null)
                        return;

                    switch (content.ToLower())
                    {
                        case "backspace":
                            // Any state other than up counts as pressed. Each key kind has its own
                            // released image, while backspace, clear and cancel share the same
                            // pressed image.
                            if (state == "up")
                                img.Source = new BitmapImage(new Uri("/LORVARA.LordaRia.UI.WPF;component/Resources/Buttons/Colors/Orange_NoWhite_NoBorder.png", UriKind.Relative));
                            else
                                img.Source = new BitmapImage(new Uri("/LORVARA.LordaRia.UI.WPF;component/Resources/Buttons/Colors/Yellow_NoWhite_NoBorder.png", UriKind.Relative));
                            break;

                        case "clear":
                            if(state == "up")
                                img.Source = new BitmapImage(new Uri("/LORVARA.LordaRia.UI.WPF;component/Resources/Buttons/Colors/Orange_NoWhite_NoBorder.png", UriKind.Relative));
                            else
                                img.Source = new BitmapImage(new Uri("/LORVARA.LordaRia.UI.WPF;component/Resources/Buttons/Colors/Yellow_NoWhite_NoBorder.png", UriKind.Relative));
                            break;

                        case "cancel":
                            if(state == "up")
                                img.Source = new BitmapImage(new Uri("/LORVARA.LordaRia.UI.WPF;component/Resources/Buttons/Colors/Red_NoWhite_NoBorder.png", UriKind.Relative));
                            else
                                img.Source = new BitmapImage(new Uri("/LORVARA.LordaRia.UI.WPF;component/Resources/Buttons/Colors/Yellow_NoWhite_NoBorder.png", UriKind.Relative));
                            break;

                        case "enter":
                            if(state == "up")
                                img.Source = new BitmapImage(new Uri("/LORVARA.LordaRia.UI.WPF;component/Resources/Buttons/Colors/DarkGreen_NoWhite_NoBorder.png", UriKind.Relative));
                            else
                                img.Source = new BitmapImage(new Uri("/LORVARA.LordaRia.UI.WPF;component/Resources/Buttons/Colors/LightGreen_NoWhite_NoBorder.png", UriKind.Relative));
                            break;

                        // Any caption not listed above, such as a digit, uses the generic key
                        // images.
                        default:
                            if(state == "up")
                                img.Source = new BitmapImage(new Uri("/LORVARA.LordaRia.UI.WPF;component/Resources/Buttons/Colors/Blue_NoWhite_NoBorder.png", UriKind.Relative));
                            else
                                img.Source = new BitmapImage(new Uri("/LORVARA.LordaRia.UI.WPF;component/Resources/Buttons/Colors/Light Blue_NoWhite_NoBorder.png", UriKind.Relative));
                            break;
                    }
                }
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// This method create a new UI.WPF window allowing the user to enter a double value and returning it once that window has been closed
        /// </summary>
        /// <returns></returns>
        public static double? GetUserInput()
        {
            return GetUserInput(0, 0);
        }

        /// <summary>
        /// This method create a new UI.WPF window allowing the user to enter a double value and returning it once that window has been closed
        /// </summary>
        /// <param name="min">Minimun value that can be entered</param>
        /// <param name="max">Maximum value that can be entered</param>
        /// <returns></returns>
        public static double? GetUserInput(double min, double max)
        {
            // An inverted range returns null without showing the window.
            if (min > max)
                return null;

            Numpad np = new Numpad(min, max);

            // ShowDialog blocks until the window closes, so userInput is final when read below;
            // closing the window by other means than Enter or Cancel leaves userInput at its
            // initial null.
            np.ShowDialog();

            // check validity of the result entered by the user
            if (double.TryParse(np.userInput, out double res))
            {
                // Result is OK
                if (!np.checkBoundaries || (res >= min && res <= max))
                {
                    // For example, GetUserInput(-5, 5) with 3 entered returns 3, while the
                    // unbounded overload returns any parsable text, such as -12.
                    return res;
                }
                // Result isn't OK
                else
                {
                    return null;
                }
            }
            else
            { 
                return null;
            }
        }

        #endregion
    }
}
