// Stand-in for the framework's message types: a key into a resource set and a message that
// formats the key's text with its arguments.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;

namespace Ralsatra.ApplicationFramework.Internationalization
{
    /// <summary>
    /// Names one entry of a resource set together with its message id. Nothing is looked up
    /// until a message is formatted.
    /// </summary>
    public class MessageKey
    {
        public MessageKey(ResourceManager resourceManager, string resourceName, int messageId)
        {
            ResourceManager = resourceManager;
            ResourceName = resourceName;
            MessageId = messageId;
        }

        public ResourceManager ResourceManager { get; private set; }

        public string ResourceName { get; private set; }

        public int MessageId { get; private set; }

        /// <summary>
        /// A key stands for its text in the current user interface culture.
        /// </summary>
        public static implicit operator string(MessageKey key)
        {
            return key == null ? null : key.ResourceManager.GetString(key.ResourceName, CultureInfo.CurrentUICulture);
        }
    }

    /// <summary>
    /// A text that is formatted for a culture when it is shown or logged.
    /// </summary>
    public abstract class RalsatraMessageBase
    {
        public abstract string ToString(CultureInfo culture);

        public override string ToString()
        {
            return ToString(CultureInfo.CurrentCulture);
        }

        public string ToStringUI()
        {
            return ToString(CultureInfo.CurrentUICulture);
        }

        /// <summary>
        /// Validation results and other text-only consumers take the message as text.
        /// </summary>
        public static implicit operator string(RalsatraMessageBase message)
        {
            return message == null ? null : message.ToStringUI();
        }
    }

    /// <summary>
    /// Several messages shown as one, each on its own line.
    /// </summary>
    public class CompositeRalsatraMessage : RalsatraMessageBase
    {
        private readonly List<RalsatraMessageBase> _messages;

        public CompositeRalsatraMessage()
            : this(new List<RalsatraMessageBase>())
        {
        }

        public CompositeRalsatraMessage(List<RalsatraMessageBase> messages)
        {
            _messages = messages;
        }

        public void AppendMessage(RalsatraMessageBase message)
        {
            _messages.Add(message);
        }

        public override string ToString(CultureInfo culture)
        {
            return string.Join(Environment.NewLine, _messages.Select(message => message.ToString(culture)));
        }
    }

    /// <summary>
    /// A message whose text is given as it is.
    /// </summary>
    public class FixedValueRalsatraMessage : RalsatraMessageBase
    {
        private readonly string _text;

        public FixedValueRalsatraMessage(string text)
        {
            _text = text;
        }

        public override string ToString(CultureInfo culture)
        {
            return _text;
        }
    }

    /// <summary>
    /// The text of a message key formatted with its arguments. A key without a text in its
    /// resource set gives the key's name followed by the arguments.
    /// </summary>
    public class RalsatraMessage : RalsatraMessageBase
    {
        public RalsatraMessage(MessageKey key, params object[] arguments)
        {
            Key = key;
            Arguments = arguments ?? new object[0];
        }

        public MessageKey Key { get; private set; }

        public object[] Arguments { get; private set; }

        public override string ToString(CultureInfo culture)
        {
            string text = Key.ResourceManager.GetString(Key.ResourceName, culture);
            if (text == null)
            {
                return Arguments.Length == 0
                    ? Key.ResourceName
                    : Key.ResourceName + ": " + string.Join(", ", Arguments.Select(argument => Convert.ToString(argument, culture)));
            }

            return string.Format(culture, text, Arguments);
        }
    }
}
