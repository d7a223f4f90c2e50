namespace PreVid.UI
{
    partial class AboutBoxEN
    {
        private void InitializeTexts()
        {
            this.lbVersion.Text = this.lbVersion.Text.Replace("Verze", "Version");
            this.lbDescription.Text = "Lecture recording: the presenter's screen and an IP camera at once.";
            this.Name = "AboutBoxEN";
            this.Text = "About";
        }
    }
}
