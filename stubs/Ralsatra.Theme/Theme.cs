// Stand-in for the maker's theme: the items of a screen's message list and the themed check box
// and radio button (plain WPF controls here).
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Ralsatra.ApplicationFramework.Internationalization;

namespace Ralsatra.Theme.Utility
{
    public enum MessagePriority
    {
        Error,
        Warning,
        Success,
        Information,
        Info = Information
    }

    /// <summary>
    /// A message shown in a screen's list, with its priority; it shows as its text.
    /// </summary>
    public abstract class MessageItem
    {
        protected MessageItem(RalsatraMessageBase message, MessagePriority priority)
        {
            RalsatraMessage = message;
            Priority = priority;
        }

        public RalsatraMessageBase RalsatraMessage { get; private set; }

        public MessagePriority Priority { get; private set; }

        public override string ToString()
        {
            return RalsatraMessage.ToStringUI();
        }

        /// <summary>
        /// Two items are equal when they are of one kind and show the same text.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as MessageItem;
            return other != null && other.GetType() == GetType() && other.ToString() == ToString();
        }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }
    }

    public static class ValidationResultConverter
    {
        /// <summary>
        /// One validation error item for each result.
        /// </summary>
        public static IEnumerable<MessageItem> ConvertToMessageItems(ValidationResults results)
        {
            return results.Select(result => (MessageItem)new ValidationErrorMessageItem(new FixedValueRalsatraMessage(result.Message))).ToList();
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

    public class SortableListView : ListView
    {
    }
}
