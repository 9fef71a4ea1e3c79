/*
 * Contract for adding colored log lines and showing messages with a title.
 */
namespace WusModApi
{
    public interface ILog
    {
        void AddLog(string _text, string _color);
        void ShowMessage(string title, string message);
    }
}
