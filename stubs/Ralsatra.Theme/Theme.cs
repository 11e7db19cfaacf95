// Stand-in for the maker's theme: the items of a screen's message list and the themed check box
// and radio button (plain WPF controls here).
using System.Windows.Controls;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ralsatra.Theme.Utility
{
    public enum MessagePriority
    {
        Error,
        Warning,
        Information
    }

    /// <summary>
    /// A message shown in a screen's list, with its priority; it shows as its text.
    /// </summary>
    public abstract class MessageItem
    {
        protected MessageItem(RalsatraMessageBase message, MessagePriority priority)
        {
            Message = message;
            Priority = priority;
        }

        public RalsatraMessageBase Message { get; private set; }

        public MessagePriority Priority { get; private set; }

        public override string ToString()
        {
            return Message.ToStringUI();
        }
    }

    public class ErrorMessageItem : MessageItem
    {
        public ErrorMessageItem(RalsatraMessageBase message) : base(message, MessagePriority.Error)
        {
        }
    }

    /// <summary>
    /// An error found by validating an entered value.
    /// </summary>
    public class ValidationErrorMessageItem : MessageItem
    {
        public ValidationErrorMessageItem(RalsatraMessageBase message) : base(message, MessagePriority.Error)
        {
        }
    }

    public class WarningMessageItem : MessageItem
    {
        public WarningMessageItem(RalsatraMessageBase message) : base(message, MessagePriority.Warning)
        {
        }
    }

    public class InfoMessageItem : MessageItem
    {
        public InfoMessageItem(RalsatraMessageBase message) : base(message, MessagePriority.Information)
        {
        }
    }
}

namespace Ralsatra.Theme.Controls
{
    public class RalsatraCheckBox : CheckBox
    {
    }

    public class RalsatraRadioButton : RadioButton
    {
    }
}
