/*
 * Binds input controls to CreditAppField objects and validates them, both when a control loses
 * focus and on demand. Each registered control becomes a ValidationItem, which subscribes to that
 * control's LostFocus event. Validation trims the control's text and parses it by ValidateOption.
 * It passes the parsed value, or null when parsing fails, to the field's SetValue. A non-empty
 * returned string counts as the error and is shown on a separate error control through the shared
 * ErrorProvider. At most one item exists per focus control, because adding again replaces the
 * earlier one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxtaNia.CreditFacility
{
   internal class ControlValidationHandler
   {
      public enum ValidateOption
      {
         STRING,
         INT,
         SHORT,
         LONG,
         FLOAT,
         DOUBLE,
         DECIMAL,
         DATE
      }

      private ErrorProvider _errorProvider;
      private List<ValidationItem> _validationItems;

      public ControlValidationHandler(ErrorProvider errorProvider)
      {
         _errorProvider = errorProvider;
         _validationItems = new List<ValidationItem>();
      }

      public void AddValidationItem(Control focusControl, Control errorControl, CreditAppField creditAppField, ValidateOption validationOption = ValidateOption.STRING)
      {
         // Registration is silently skipped when any argument is null, including a handler built
         // without an ErrorProvider.
         if (_errorProvider != null && focusControl != null && errorControl != null && creditAppField != null)
         {
            ValidationItem item = new ValidationItem(_errorProvider, focusControl, errorControl, creditAppField, validationOption);

            // The old item must be detached, not just removed from the list. Otherwise its
            // LostFocus handler would keep firing and writing to its own field.
            ValidationItem vItem = _validationItems.Find(x => x.ContainsFocusControl(focusControl));
            if (vItem != null)
            {
               vItem.Detach();
               _validationItems.Remove(vItem);
            }

            _validationItems.Add(item);
         }
      }

      public void RemoveValidationItem(Control focusControl)
      {
         // The loop stops at the first match; AddValidationItem keeps at most one item per
         // control, so no other match can remain.
         for (int i = 0; i < _validationItems.Count; ++i)
         {
            if (_validationItems[i].ContainsFocusControl(focusControl))
            {
               _validationItems[i].Detach();
               _validationItems.Remove(_validationItems[i]);
               break;
            }
         }
      }

      /// <summary>
      /// Every item is validated even after one fails, so with showErrors all invalid controls get
      /// markers at once. An empty list returns true.
      /// </summary>
      public bool ValidateItems(bool showErrors)
      {
         bool validated = true;

         foreach (ValidationItem item in _validationItems)
         {
            if (!item.Validate(showErrors))
            {
               validated = false;
            }
         }

         return validated;
      }

      /// <summary>
      /// The result is discarded and an unregistered control does nothing; use ValidateItems when a
      /// pass/fail answer is needed.
      /// </summary>
      public void ValidateItem(Control focusControl, bool showError)
      {
         foreach (ValidationItem item in _validationItems)
         {
            if (item.ContainsFocusControl(focusControl))
            {
               item.Validate(showError);
            }
         }
      }

      private class ValidationItem
      {
         private ErrorProvider _errorProvider;
         private Control _focusControl;
         private Control _errorControl;
         private CreditAppField _creditAppField;
         private ValidateOption _validateOption;

         public ValidationItem(ErrorProvider errorProvider, Control focusControl, Control errorControl, CreditAppField creditAppField, ValidateOption validateOption)
         {
            _errorProvider = errorProvider;
            _focusControl = focusControl;
            _errorControl = errorControl;
            _creditAppField = creditAppField;
            _validateOption = validateOption;

            _focusControl.LostFocus += FocusControl_LostFocus;
         }

         ~ValidationItem()
         {
            _focusControl.LostFocus -= FocusControl_LostFocus;
         }

         public void Detach()
         {
            _focusControl.LostFocus -= FocusControl_LostFocus;
         }

         /// <summary>
         /// Validation on focus loss always shows or clears the marker.
         /// </summary>
         private void FocusControl_LostFocus(object sender, EventArgs e)
         {
            Validate(true);
         }

         public bool Validate(bool showError)
         {
            string error = string.Empty;
            // Trimming means " 42 " validates as 42, and blank input reaches SetValue as an empty
            // string for STRING or as null for the numeric and date options.
            string textValue = _focusControl.Text.Trim();

            switch (_validateOption)
            {
               case ValidateOption.STRING:
                  error = ValidateString(textValue);
                  break;

               case ValidateOption.INT:
                  error = ValidateInt(textValue);
                  break;

               case ValidateOption.SHORT:
                  error = ValidateShort(textValue);
                  break;

               case ValidateOption.LONG:
                  // Parsing uses the current culture's formats. Text such as "abc" becomes null,
                  // and whether null counts as an error is decided by the field's SetValue.
                  error = _creditAppField.SetValue(long.TryParse(textValue, out long longValue) ? (object)longValue : null);
                  break;

               case ValidateOption.FLOAT:
                  error = _creditAppField.SetValue(float.TryParse(textValue, out float floatValue) ? (object)floatValue : null);
                  break;

               case ValidateOption.DOUBLE:
                  error = _creditAppField.SetValue(double.TryParse(textValue, out double doubleValue) ? (object)doubleValue : null);
                  break;

               case ValidateOption.DECIMAL:
                  error = ValidateDecimal(textValue);
                  break;

               case ValidateOption.DATE:
                  error = _creditAppField.SetValue(DateTime.TryParse(textValue, out DateTime dateValue) ? (object)dateValue : null);
                  break;
            }

            // A null or empty string from SetValue means the value was accepted.
            bool validated = string.IsNullOrEmpty(error);
            // With showError false, any marker already shown is left as it was, neither set nor
            // cleared.
            if (showError)
            {
               if (!string.IsNullOrEmpty(error))
               {
                  _errorProvider.SetError(_errorControl, error);
               }
               else
               {
                  // Setting a null message clears the marker once the value becomes valid.
                  _errorProvider.SetError(_errorControl, null);
               }
            }

            return validated;
         }

         private string ValidateString(string rawText)
         {
            return _creditAppField.SetValue(rawText);
         }

         private string ValidateInt(string rawText)
         {
            string error = string.Empty;
            int temp = 0;
            // On failure TryParse resets temp to zero, but null, not temp, is passed on, so the
            // field can reject the missing value.
            if (!int.TryParse(rawText, out temp))
            {
               error = _creditAppField.SetValue(null);
            }
            else
            {
               error = _creditAppField.SetValue(temp);
            }

            return error;
         }

         private string ValidateShort(string rawText)
         {
            string error = string.Empty;
            short temp = -1;
            if (!short.TryParse(rawText, out temp))
            {
               error = _creditAppField.SetValue(null);
            }
            else
            {
               error = _creditAppField.SetValue(temp);
            }

            return error;
         }

         private string ValidateDecimal(string rawText)
         {
            string error = string.Empty;
            decimal temp = -1.0M;
            if (!decimal.TryParse(rawText, out temp))
            {
               error = _creditAppField.SetValue(null);
            }
            else
            {
               error = _creditAppField.SetValue(temp);
            }

            return error;
         }

         public bool ContainsFocusControl(Control focusControl)
         {
            // Compares control references, so only the exact control instance matches.
            return focusControl == _focusControl;
         }
      }
   }
}
