using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace LORVARA.LordaRia.UI.WPF
{
    /// <summary>
    /// Interaction logic for CollectionPad.xaml
    /// </summary>
    public partial class CollectionPad : Window
    {
        private string userInput;

        #region constructor

        private CollectionPad(IEnumerable<string> values)
        {
            InitializeComponent();

            IcValues.ItemsSource = values;
        }

        #endregion

        #region Button Click events handles

        /// <summary>
        /// Universal event handle for every value button: the button's item is the chosen value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnValue_Click(object sender, RoutedEventArgs e)
        {
            if (sender is Button btn)
            {
                userInput = btn.DataContext as string;

                Close();
            }
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            userInput = null;

            Close();
        }

        #endregion

        #region public methods

        /// <summary>
        /// This method create a new UI.WPF window showing one button per value and returning the value whose button the user clicked once that window has been closed
        /// </summary>
        /// <param name="values">Values the user can choose from</param>
        /// <returns>The chosen value, or null when the user cancelled</returns>
        public static string GetUserInput(IEnumerable<string> values)
        {
            CollectionPad cp = new CollectionPad(values);

            cp.ShowDialog();

            return cp.userInput;
        }

        #endregion
    }
}
