/*
 * Turns a text box into a tap target. A mouse or touch press opens an input pad chosen by
 * InputType, and any accepted value goes to both a bindable command and a plain event; it is not
 * written into Text. The constructor hooks the preview press handlers and Dispose unhooks them.
 * GetInputFromUser picks the pad, drops cancelled or blank results, and passes the rest to
 * OnNewInputDataObtained, which wraps the text and the number in one NewInputDataEventArgs.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace LORVARA.LordaRia.UI.WPF
{
    /// <summary>
    /// Interaction logic for InputTextBox.xaml
    /// </summary>
    public partial class InputTextBox : TextBox , IDisposable
    {
        public InputTextBox()
        {
            InitializeComponent();
            // Preview (tunnelling) events are raised before the bubbling press events, so a press
            // anywhere on the control starts input.
            PreviewMouseDown += InputTextBox_PreviewMouseDown;
            PreviewTouchDown += InputTextBox_PreviewTouchDown;
            Cursor = Cursors.Hand;
            // Each box gets its own collection, so choices added to one box's Values stay in it.
            Values = new Collection<string>();
        }

        /// <summary>
        /// Only detaches the two press handlers added in the constructor; after it runs, presses no
        /// longer open any pad.
        /// </summary>
        public void Dispose()
        {
            PreviewMouseDown -= InputTextBox_PreviewMouseDown;
            PreviewTouchDown -= InputTextBox_PreviewTouchDown;
        }

        /// <summary>
        /// Bounds handed to the numeric pad; both default to 0 and are read only by the Numeric
        /// input type.
        /// </summary>
        public static readonly DependencyProperty MinimumProperty = DependencyProperty.Register(nameof(Minimum),
            typeof(double), typeof(InputTextBox), new PropertyMetadata(0d));

        public static readonly DependencyProperty MaximumProperty = DependencyProperty.Register(nameof(Maximum),
            typeof(double), typeof(InputTextBox), new PropertyMetadata(0d));

        public static readonly DependencyProperty InputTypeProperty = DependencyProperty.Register(nameof(InputType),
            typeof(UserInputType), typeof(InputTextBox), new PropertyMetadata(UserInputType.Numeric));

        /// <summary>
        /// Choices offered by the Collection input type; other input types ignore them.
        /// </summary>
        public static readonly DependencyProperty ValuesProperty = DependencyProperty.Register(nameof(Values),
            typeof(Collection<string>), typeof(InputTextBox), new PropertyMetadata(new Collection<string>()));

        public double Minimum
        {
            get { return (double)GetValue(MinimumProperty); }
            set { SetValue(MinimumProperty, value); }
        }

        public double Maximum
        {
            get { return (double)GetValue(MaximumProperty); }
            set { SetValue(MaximumProperty, value); }
        }

        public UserInputType InputType
        {
            get { return (UserInputType)GetValue(InputTypeProperty); }
            set { SetValue(InputTypeProperty, value); }
        }

        public Collection<string> Values
        {
            get { return (Collection<string>)GetValue(ValuesProperty); }
            set { SetValue(ValuesProperty, value); }
        }

        public event EventHandler<NewInputDataEventArgs> NewInputDataObtained;

        public static readonly DependencyProperty NewInputDataObtainedCommandProperty = DependencyProperty.Register(
            nameof(NewInputDataObtainedCommand), typeof(ICommand), typeof(InputTextBox), new PropertyMetadata(null));

        public ICommand NewInputDataObtainedCommand
        {
            get { return (ICommand)GetValue(NewInputDataObtainedCommandProperty); }
            set { SetValue(NewInputDataObtainedCommandProperty, value); }
        }

        /// <summary>
        /// Packs one result into one args object: numeric results arrive with TextData null, and
        /// text results with NumericData 0. The command runs before the event, and both get the
        /// same instance, so event handlers see any change the command makes to it.
        /// </summary>
        private void OnNewInputDataObtained(string s, double d)
        {
            var args = new NewInputDataEventArgs
            {
                TextData = s,
                NumericData = d
            };
            NewInputDataObtainedCommand?.Execute(args);
            NewInputDataObtained?.Invoke(this, args);
        }

        private void InputTextBox_PreviewTouchDown(object sender, TouchEventArgs e)
        {
            // Handled, so WPF does not promote the touch to a mouse press that would open a second pad.
            e.Handled = true;
            GetInputFromUser();
        }

        private void InputTextBox_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            GetInputFromUser();
        }

        private void GetInputFromUser()
        {
            // An InputType without a case here does nothing.
            switch (InputType)
            {
                case UserInputType.Numeric:
                    double? numericData = Numpad.GetUserInput(Minimum, Maximum);
                    // A null result is treated as no input, so nothing is reported.
                    if (numericData.HasValue)
                    {
                        OnNewInputDataObtained(null, numericData.Value);
                    }
                    break;
                case UserInputType.Alphabetic:
                    string textData = Alphapad.GetUserInput(true);
                    // Null, empty or whitespace-only text, such as "  ", is dropped instead of
                    // being reported.
                    if (!string.IsNullOrWhiteSpace(textData))
                    {
                        OnNewInputDataObtained(textData, 0);
                    }
                    break;
                case UserInputType.Collection:
                    string collData = CollectionPad.GetUserInput(Values);
                    if (!string.IsNullOrWhiteSpace(collData))
                    {
                        OnNewInputDataObtained(collData, 0);
                    }
                    break;
                case UserInputType.Bool:
                    // Reuses the choice pad with two fixed strings, so the reported value is the
                    // chosen text, not a bool, and listeners must parse it.
                    string boolData = CollectionPad.GetUserInput(new string[] { "TRUE", "FALSE" });
                    if (!string.IsNullOrWhiteSpace(boolData))
                    {
                        OnNewInputDataObtained(boolData, 0);
                    }
                    break;
                case UserInputType.Folder:
                    using (var dlg = new System.Windows.Forms.FolderBrowserDialog())
                    {
                        // Preselects the current Text only when it is an absolute file path to an
                        // existing folder. For example, C:\Data parses as a file URI and is used
                        // if the folder exists, while a relative name like Data fails TryCreate
                        // and the dialog opens at its default.
                        if (Uri.TryCreate(Text, UriKind.Absolute, out var uri) && uri.Scheme == Uri.UriSchemeFile && Directory.Exists(Text))
                        {
                            dlg.SelectedPath = Text;
                        }

                        // Only an OK with a non-blank path is reported; cancelling leaves Text and
                        // all listeners untouched.
                        if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK && !string.IsNullOrWhiteSpace(dlg.SelectedPath))
                        {
                            OnNewInputDataObtained(dlg.SelectedPath, 0);
                        }
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Carries one input result; which property is meaningful depends on the InputType that
    /// produced it.
    /// </summary>
    public class NewInputDataEventArgs : EventArgs
    {
        public string TextData { get; set; }
        public double NumericData { get; set; }
    }
}
