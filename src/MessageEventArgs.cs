using RAD.BaseClass;

namespace RAD
{
    /// <summary>
    /// Carries a message text and its MessageType to event handlers.
    /// </summary>
    public class MessageEventArgs : System.EventArgs
    {
        public string Message;
        public MessageType Type;

        public MessageEventArgs(string message, MessageType type)
        {
            Message = message;
            Type = type;
        }
    }
}
