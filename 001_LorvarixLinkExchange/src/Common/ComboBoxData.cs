namespace Lorvarix.LinkExchange.Common
{
    /// <summary>
    /// One item of a bound combo box: the text shown and its value.
    /// </summary>
    public class ComboBoxData<T>
    {
        public ComboBoxData(string text, T value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; set; }

        public T Value { get; set; }

        /// <summary>The text, as a list with no display member shows it and the hall compares it.</summary>
        public override string ToString()
        {
            return Text;
        }
    }
}
