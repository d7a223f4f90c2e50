namespace PreVid.UI
{
    /// <summary>
    /// The about box in English: the Czech one with English texts.
    /// </summary>
    public partial class AboutBoxEN : AboutBox
    {
        public AboutBoxEN()
        {
            InitializeTexts();
        }
    }
}
