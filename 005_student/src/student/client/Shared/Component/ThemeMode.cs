namespace Alea.Student.Client.Shared.Component
{
    /// <summary>
    /// Darstellungsform bzgl. des Themes
    /// </summary>
    public enum ThemeMode
    {
    }
}
