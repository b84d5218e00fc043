namespace IxtaNia
{
    /// <summary>A key with the text a combo box shows for it.</summary>
    internal class ComboBoxKeyValuePair<TKey, TValue>
    {
        public ComboBoxKeyValuePair(TKey key, TValue value)
        {
            Key = key;
            Value = value;
        }

        public TKey Key { get; set; }
        public TValue Value { get; set; }

        public override string ToString() => Value == null ? string.Empty : Value.ToString();
    }
}
