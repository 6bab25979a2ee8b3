namespace Shared.Common
{
    /// <summary>
    /// An item offered for choice, with the text shown for it.
    /// </summary>
    public class Option<T>
    {
        public Option(T item, string text)
        {
            Item = item;
            Text = text;
        }

        public T Item { get; }

        public string Text { get; }
    }
}
