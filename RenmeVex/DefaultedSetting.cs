/*
 * Base for settings that carry a default provider value: it writes that value at construction and
 * again after each reset, and builds property descriptors with read-only mode forced on.
 */
using System;
using System.ComponentModel;

public class DefaultedSetting : ProviderSettingBase
{
   public DefaultedSetting(string defaultValue)
   {
      this.defaultValue = defaultValue;
      ApplyDefault();
   }

   public override void ResetState()
   {
      base.ResetState();
      ApplyDefault();
   }

   protected override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
   {
      bool previousMode = IsReadOnlyMode();
      try
      {
         SetReadOnlyMode(true);
         return base.GetProperties(attributes);
      }
      finally
      {
         // Restored in finally so the caller's mode survives even if building the descriptors
         // throws.
         SetReadOnlyMode(previousMode);
      }
   }

   private void ApplyDefault()
   {
      SetItem(StringTable.Lookup(-2117100924), defaultValue);
   }

   private string defaultValue;
}
