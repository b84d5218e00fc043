/*
 * Turns a message template with tags such as <T:pickup> into a display form and a set of typed
 * variables, then builds a completed text from them. The constructor scans each <...> tag once. It
 * rewrites DisplayMessage to show <tokenId> and registers TIME or DATE variables keyed by the
 * tag's second part. CompletedMessage later substitutes each variable's Tag with its Value in
 * RawMessage, unless the two-argument constructor supplied a fixed completed text.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace IxtaNia.Mobile
{
    internal class CustomerMessage
    {
        /// <summary>
        /// Set only by the two-argument constructor; when true, CompletedMessage ignores Variables
        /// entirely.
        /// </summary>
        private readonly bool _useDefaultCompletedMessage;
        private readonly string _completedMessage;

        public string RawMessage { get; }
        public string DisplayMessage { get; }

        public string CompletedMessage
        {
            get
            {
                if (_useDefaultCompletedMessage)
                {
                    return _completedMessage;
                }
                else
                {
                    string returnString = RawMessage;

                    if (Variables != null)
                    {
                        foreach (MessageVariable mv in Variables.Values)
                        {
                            returnString = returnString.Replace(mv.Tag, mv.Value);
                        }
                    }

                    return returnString;
                }
            }
        }

        public Dictionary<string, MessageVariable> Variables { get; set; }

        public CustomerMessage(string message)
        {
            this.RawMessage = this.DisplayMessage = message;
            this.Variables = new Dictionary<string, MessageVariable>();

            // The lazy match stops at the nearest '>', so "<T:a> and <D:b>" yields two matches,
            // T:a and D:b.
            MatchCollection mc = Regex.Matches(message, @"<(.+?)>");

            if (mc.Count > 0)
            {
                foreach (Match m in mc)
                {
                    if (m.Success)
                    {
                        string[] splitTokens = m.Groups[1].Value.Split(':');
                        string label = string.Empty;
                        string tokenId = string.Empty;

                        // We should really only ever have 2 parts b/c:
                        // 0 = type
                        // 1 = label
                        if (splitTokens.Length == 2)
                        {
                            label = splitTokens[0];
                            tokenId = splitTokens[1];
                        }

                        // A tag with no colon or more than one, such as <a:b:c>, leaves tokenId
                        // empty, so the tag stays unchanged in DisplayMessage and adds no
                        // variable.
                        if (!string.IsNullOrEmpty(tokenId))
                        {
                            // Replace rewrites every occurrence of this tag at once, so <T:pickup>
                            // becomes <pickup>. Tags whose first part is neither T nor D are
                            // rewritten here too but get no variable.
                            this.DisplayMessage = this.DisplayMessage.Replace(m.Groups[0].Value, "<" + tokenId + ">");
                        }

                        if (label == "T")
                        {
                            // Add throws ArgumentException if the same tokenId appears twice as T
                            // or D, even across the two types.
                            this.Variables.Add(tokenId, new MessageVariable(MessageVariableType.TIME, tokenId, m.Groups[0].Value, ""));
                        }
                        else if (label == "D")
                        {
                            this.Variables.Add(tokenId, new MessageVariable(MessageVariableType.DATE, tokenId, m.Groups[0].Value, ""));
                        }
                    }
                }
            }
        }

        public CustomerMessage(string message, string completedMessage) : this(message)
        {
            _useDefaultCompletedMessage = true;
            _completedMessage = completedMessage;
        }

        /// <summary>
        /// Looks up by tokenId, the part after the colon; an absent key leaves mv at its default
        /// value.
        /// </summary>
        public MessageVariable GetVariableByLabel(string label)
        {
            MessageVariable mv;

            this.Variables.TryGetValue(label, out mv);

            return mv;
        }
    }
}
