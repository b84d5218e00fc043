/*
 * Holds one named message variable: its type, label, tag and a text value. Callers change the
 * value only through SetValue.
 */
using System;

namespace IxtaNia.Mobile
{
  internal class MessageVariable
  {
        public string Label { get; }
        public string Tag { get; }
        public string Value { get; private set; }
      public MessageVariableType Type { get; }

      public MessageVariable(MessageVariableType type, string label, string tag, string value = "")
      {
          Type = type;
          Label = label;
          Tag = tag;
          Value = value;
      }

      public void SetValue(string value)
        {
            // Null or empty input is ignored, so Value keeps what it had, which starts as the
            // constructor's value or an empty string.
            if (!string.IsNullOrEmpty(value))
            {
                Value = value;
            }
        }
    }
}
