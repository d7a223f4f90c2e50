namespace PreVid.UI
{
    /// <summary>
    /// A list entry that shows Text and carries the Value sent to the camera.
    /// </summary>
    public class ComboBoxItem
    {
        public string Text { get; set; }
        public string Value { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
