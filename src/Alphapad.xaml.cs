/*
 * An on-screen keyboard window that collects one line of text in a modal dialog. GetUserInput
 * creates a private instance, shows it, and reads the UserInput field once it closes: Enter copies
 * the text box into that field, and Exit sets it to null. Each key is a Button whose content is a
 * Grid holding a TextBlock label and an Image background. Generic_Click reads the label to edit
 * TbxInput, ChangeImage swaps the background on press and release, and ChangeCaps flips the case
 * of every single-letter label in the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using LORVARA.LordaRia.UI.WPF;

namespace LORVARA.LordaRia.UI.WPF {
    /// <summary>
    /// Interaction logic for Alphapad.xaml
    /// </summary>
    public partial class Alphapad : Window {

	#region Properties
	/// <summary>
	/// Stays null unless Enter is pressed, so GetUserInput returns null for Exit.
	/// </summary>
	string UserInput;
	#endregion
	#region Constructors

	/// <summary>
	/// Private, so the dialog is only opened through GetUserInput.
	/// </summary>
	private Alphapad() {
	    InitializeComponent();
	}
	#endregion

	#region Functions
	private void Generic_MouseDown(object sender, MouseButtonEventArgs e) {
	    ChangeImage(sender, "down");
	}

	private void Generic_MouseUp(object sender, MouseButtonEventArgs e) {
	    ChangeImage(sender, "up");
	}

	private void Generic_PreviewTouchUp(object sender, TouchEventArgs e) {
	    ChangeImage(sender, "up");
	}
	private void Generic_PreviewTouchDown(object sender, TouchEventArgs e) {
	    ChangeImage(sender, "down");
	}

	private void BtnShift_Click(object sender, RoutedEventArgs e) {
	    ChangeCaps();
	}

	private void BtnEnter_Click(object sender, RoutedEventArgs e) {
	    // Stored before Close so the value is readable after ShowDialog returns.
	    UserInput = TbxInput.Text;
	    Close();
	}

	private void BtnExit_Click(object sender, RoutedEventArgs e) {
	    UserInput = null;
	    Close();
	}

	private void Generic_Click(object sender, RoutedEventArgs e) {
	    var btn = sender as Button;
	    if (btn != null) {
		var grid = btn.Content as Grid;
		if (grid != null) {
		    var text = "";
		    // Only the first TextBlock in the key's grid counts as its label.
		    foreach (var child in grid.Children) {
			var txt = child as TextBlock;
			if (txt == null) continue;
			text = txt.Text;
			break;
		    }

		    if (text == "") return;

		    // Labels are matched in lowercase, but the default branch appends the label as shown,
		    // so after Shift a key showing "A" appends "A".
		    switch (text.ToLower()) {
			case "backspace":
			    // Drops the last character, so "abc" becomes "ab". A length of 0 or 1 gives an
			    // empty string, which keeps Substring from getting a negative length.
			    TbxInput.Text = TbxInput.Text.Length <= 1 ? "" : TbxInput.Text.Substring(0, TbxInput.Text.Length - 1);
			    break;
			case "clear":
			    TbxInput.Text = "";
			    break;
			case "space":
			    TbxInput.Text += " ";
			    break;
			default:
			    TbxInput.Text += text;
			    break;
		    }
		}
	    }
	}

	private void ChangeImage(object sender, string state) {
	    var btn = sender as Button;

	    if (btn != null) {
		var grid = btn.Content as Grid;
		if (grid != null) {
		    var text = "";
		    Image img = null;

		    // Unlike Generic_Click, this loop keeps the last TextBlock and the last Image in the
		    // grid.
		    foreach (var child in grid.Children) {
			var txt = child as TextBlock;
			if (txt != null) {
			    text = txt.Text;
			}

			if (child is Image image) {
			    img = image;
			}
		    }

		    // A key with no label or no image is left unchanged.
		    if (text == "" || img == null) return;

		    switch (text.ToLower()) {
			// The exit key keeps its image in both states.
			case "exit":
			    break;
			case "backspace":
			    if (state.ToLower() == "up") {
				img.Source = new BitmapImage(new Uri("/LORVARA.LordaRia.UI.WPF;component/Resources/Buttons/Colors/Orange_NoWhite_NoBorder.png", UriKind.Relative));
			    } else {
				img.Source = new BitmapImage(new Uri("/LORVARA.LordaRia.UI.WPF;component/Resources/Buttons/Colors/Yellow_NoWhite_NoBorder.png", UriKind.Relative));
			    }
			    break;
			case "clear":
			    if (state.ToLower() == "up") {
				img.Source = new BitmapImage(new Uri("/LORVARA.LordaRia.UI.WPF;component/Resources/Buttons/Colors/Orange_NoWhite_NoBorder.png", UriKind.Relative));
			    } else {
				img.Source = new BitmapImage(new Uri("/LORVARA.LordaRia.UI.WPF;component/Resources/Buttons/Colors/Yellow_NoWhite_NoBorder.png", UriKind.Relative));
			    }
			    break;
			case "space":
			    if (state.ToLower() == "up") {
				img.Source = new BitmapImage(new Uri("/LORVARA.LordaRia.UI.WPF;component/Resources/Buttons/Colors/Purple_NoWhite_NoBorder.png", UriKind.Relative));
			    } else {
				img.Source = new BitmapImage(new Uri("/LORVARA.LordaRia.UI.WPF;component/Resources/Buttons/Colors/Pink_NoWhite_NoBorder.png", UriKind.Relative));
			    }
			    break;
			case "enter":
			    if (state.ToLower() == "up") {
				img.Source = new BitmapImage(new Uri("/LORVARA.LordaRia.UI.WPF;component/Resources/Buttons/Colors/DarkGreen_NoWhite_NoBorder.png", UriKind.Relative));
			    } else {
				img.Source = new BitmapImage(new Uri("/LORVARA.LordaRia.UI.WPF;component/Resources/Buttons/Colors/LightGreen_NoWhite_NoBorder.png", UriKind.Relative));
			    }
			    break;
			// Any other label, such as a letter or digit, shows blue when up and light blue when
			// down.
			default:
			    if (state.ToLower() == "up") {
				img.Source = new BitmapImage(new Uri("/LORVARA.LordaRia.UI.WPF;component/Resources/Buttons/Colors/Blue_NoWhite_NoBorder.png", UriKind.Relative));
			    } else {
				img.Source = new BitmapImage(new Uri("/LORVARA.LordaRia.UI.WPF;component/Resources/Buttons/Colors/Light Blue_NoWhite_NoBorder.png", UriKind.Relative));
			    }
			    break;
		    }
		}
	    }
	}

	private void ChangeCaps() {
	    var newCase = "";

	    // Each single-letter label toggles on its own, and newCase records only the direction of
	    // the first one found. For example, if that label is "a", it becomes "A" and newCase
	    // becomes "upper".
	    foreach (var txt in Tools.FindVisualChildren<TextBlock>(this)) {
		var c = txt.Text;

		if (c.Length == 1 && char.IsLetter(c[0])) {
		    if (char.IsUpper(c[0])) {
			txt.Text = txt.Text.ToLower();
			if (newCase == "") {
			    newCase = "lower";
			}
		    } else {
			txt.Text = txt.Text.ToUpper();
			if (newCase == "") {
			    newCase = "upper";
			}
		    }
		}
	    }

	    var shiftGrid = BtnShift.Content as Grid;

	    if (shiftGrid != null) {
		foreach (var child in shiftGrid.Children) {
		    var img = child as Image;

		    if (img == null) continue;

		    // Orange marks lowercase. Yellow is used for uppercase, and also when no letter label
		    // was found.
		    if (newCase == "lower") {
			img.Source = new BitmapImage(new Uri("/LORVARA.LordaRia.UI.WPF;component/Resources/Buttons/Colors/Orange_NoWhite_NoBorder.png", UriKind.Relative));
		    } else {
			img.Source = new BitmapImage(new Uri("/LORVARA.LordaRia.UI.WPF;component/Resources/Buttons/Colors/Yellow_NoWhite_NoBorder.png", UriKind.Relative));
		    }
		}
	    }
	}

	public static string GetUserInput(bool trimResult = true) {
	    var alphapad = new Alphapad();
	    // Blocks until one of the Close calls ends the dialog.
	    alphapad.ShowDialog();

	    // The null-conditional keeps an Exit result null instead of calling Trim on it.
	    return trimResult ? alphapad.UserInput?.Trim() : alphapad.UserInput;
	}
	#endregion
    }
}
