using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace LORVARA.LordaRia.UI.WPF
{
    /// <summary>
    /// Interaction logic for Splash.xaml
    /// </summary>
    public partial class Splash : Window
    {
        public static readonly DependencyProperty LabelTextStyleProperty = DependencyProperty.Register("LabelTextStyle", typeof(Style), typeof(Splash), new PropertyMetadata());

        private double Step;
        private int totalOperations;

        #region constructor

        public Splash(int totalOperations = 100, Style labelTextStyle = null)
        {
            InitializeComponent();

            DataContext = this;

            this.totalOperations = totalOperations;
            Step = MainPBar.Maximum / this.totalOperations;

            // if there is a style passed, it's applied to the Label, otherwise a default one is set
            LabelTextStyle = (labelTextStyle != null)? labelTextStyle : (Style)FindResource("LabelText"); 

            MainPBar.Value = 0;

            // progress bar updates with event "BackgroundOpPerformed" of SharedEvents class
            SharedEvents.BackgroundOpPerformed += SharedEvents_BackgroundOpPerformed;
            Closed += (s, e) => SharedEvents.BackgroundOpPerformed -= SharedEvents_BackgroundOpPerformed;
        }

        #endregion

        #region public properties

        public Style GetDefaultStyle
        {
            get
            {
                return new Style(typeof(TextBlock), (Style)FindResource("LabelText"));
            }
        }

        public Style LabelTextStyle
        {
            get { return (Style)GetValue(LabelTextStyleProperty); }
            set
            {
                SetValue(LabelTextStyleProperty, value);
            }
        }

        #endregion

        /// <summary>
        /// Shows the message of the performed operation and advances the progress bar.
        /// After the last operation the window is closed with a short delay.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SharedEvents_BackgroundOpPerformed(object sender, EventArgs e)
        {
            if (e is BaseBackgroundOpPerformedEventArgs arg)
            {
                Dispatcher.Invoke(() => {
                    TblMessage.Text = arg.Message;

                    if (arg.LastOperation)
                    {
                        MainPBar.Value = MainPBar.Maximum;

                        SharedEvents.BackgroundOpPerformed -= SharedEvents_BackgroundOpPerformed;
                        Task.Run(() => DelayedClose(1500));
                    }
                    else
                    {
                        if (MainPBar.Value + Step <= MainPBar.Maximum)
                            MainPBar.Value += Step;
                    }
                });
            }
        }

        private void DelayedClose(int milliseconds)
        {
            Thread.Sleep(milliseconds);

            Dispatcher.Invoke(Close);
        }
    }
}
