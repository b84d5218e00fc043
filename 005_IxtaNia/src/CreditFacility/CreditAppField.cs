/*
 * Abstract base for one credit-application field: an ID, a promptable flag, a stored value and a
 * required state held as bit flags. Subclasses implement SetValue and return an error message,
 * which ControlValidationHandler treats as accepted when null or empty. IsRequired and IsOptional
 * each test their own bit, so both can be true. A new field starts as NOT_REQUESTED.
 */
using IxtaNia.NorleTra;

namespace IxtaNia.CreditFacility
{
   internal abstract class CreditAppField : System.ICloneable
   {
      public int RequiredState { get; private set; }
      public CreditAppFieldId ID { get; }
      public bool Promptable { get; }

      protected object _value;

      public CreditAppField(CreditAppFieldId id, bool promptable)
      {
         RequiredState = CreditAppUtil.NOT_REQUESTED;
         ID = id;
         Promptable = promptable;
      }

      public abstract string SetValue(object value);
      public abstract object Clone();
      public object GetValue()
      {
         return _value;
      }

      public void SetRequiredState(int state)
      {
         RequiredState = state;
      }

      public bool IsRequired()
      {
         return ((RequiredState & CreditAppUtil.REQUIRED) == CreditAppUtil.REQUIRED);
      }

      public bool IsOptional()
      {
         return ((RequiredState & CreditAppUtil.OPTIONAL) == CreditAppUtil.OPTIONAL);
      }
   }
}
