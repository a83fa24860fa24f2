namespace LORVARA.LordaRia.UI.WPF
{
    /// <summary>
    /// Kind of input an InputTextBox asks the user for, and so which pad or dialog it opens
    /// </summary>
    public enum UserInputType
    {
        /// <summary>A number, entered on the Numpad</summary>
        Numeric,
        /// <summary>A text, entered on the Alphapad</summary>
        Alphabetic,
        /// <summary>One of the InputTextBox's Values, chosen on the CollectionPad</summary>
        Collection,
        /// <summary>TRUE or FALSE, chosen on the CollectionPad</summary>
        Bool,
        /// <summary>A folder path, chosen in the folder browser dialog</summary>
        Folder
    }
}
