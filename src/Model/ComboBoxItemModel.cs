/*
 * Pairs display text with a value for combo boxes; ToString returns Text because a ComboBox shows
 * each item's ToString when no DisplayMember is set.
 */
namespace CardPlatClient.Model
{
    /// <summary>
    /// 下拉框选项：显示文本和对应的值
    /// </summary>
    class ComboBoxItemModel
    {
        public string Text { get; set; }
        public object Value { get; set; }

        public ComboBoxItemModel(string text, object value)
        {
            Text = text;
            Value = value;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
