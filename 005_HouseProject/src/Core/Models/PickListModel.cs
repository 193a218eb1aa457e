namespace HouseProject.Core.Models
{
    /// <summary>
    /// One entry of a pick list: the text shown and the value it stands for.
    /// </summary>
    public class PickListModel
    {
        public PickListModel(string text, string value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; }

        public string Value { get; }
    }
}
