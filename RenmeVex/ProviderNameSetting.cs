/*
 * Provider setting whose provider defaults to a fixed name and, when matching OLE DB providers are
 * installed, can be picked from a list of their short upper-cased names. It writes one key to a
 * default value at construction and after each reset; while that key keeps that value,
 * completeness needs only the provider and one non-empty string, otherwise a third non-empty
 * string is required too.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

public sealed class ProviderNameSetting : DefaultedSetting
{
   public ProviderNameSetting()
      : base(StringTable.Lookup(-2117100764))
   {
      SetDefaultProperties();
   }

   static ProviderNameSetting()
   {
      providerNames = null;
   }

   public override void ResetState()
   {
      base.ResetState();
      SetDefaultProperties();
   }

   public override bool IsComplete()
   {
      if (!base.IsComplete())
         return false;
      if (!(GetValues()[StringTable.Lookup(-2117094171)] is string) || (GetValues()[StringTable.Lookup(-2117094171)] as string).Length == 0)
         return false;
      // The extra value is required only when the key is missing or differs, ignoring case, from
      // the default SetDefaultProperties writes.
      if (GetValues()[StringTable.Lookup(-2117100747)] == null || !GetValues()[StringTable.Lookup(-2117100747)].ToString().Equals(StringTable.Lookup(-2117100769), StringComparison.OrdinalIgnoreCase))
      {
         if (!(GetValues()[StringTable.Lookup(-2117094153)] is string) || (GetValues()[StringTable.Lookup(-2117094153)] as string).Length == 0)
            return false;
      }
      return true;
   }

   protected override System.ComponentModel.PropertyDescriptorCollection GetProperties(Attribute[] attributes)
   {
      System.ComponentModel.PropertyDescriptorCollection toReturn = base.GetProperties(attributes);

      if (HasProviders())
      {
         DescriptorWrapper propDescriptor = toReturn.Find(StringTable.Lookup(-2117100924), true) as DescriptorWrapper;
         if (propDescriptor != null)
         {
            // Unlocks the provider property the base made read-only, unless this object is in
            // read-only mode.
            if (!IsReadOnlyMode())
               propDescriptor.SetIsReadOnly(false);

            propDescriptor.SetConverter(typeof(ProviderListConverter));
         }
      }
      return toReturn;
   }

   private void SetDefaultProperties()
   {
      SetItem(StringTable.Lookup(-2117100747), StringTable.Lookup(-2117100769));
   }

   public static List<string> GetProviderNames()
   {
      // Built on first use and cached for the process, so later calls return the same list.
      if (providerNames == null)
      {
         providerNames = new List<string>();
         List<string> allOleProviders = ProviderSettingBase.GetOleDbProviderNames();
         foreach (string providerName in allOleProviders)
         {
            if (providerName.StartsWith(StringTable.Lookup(-2117100784)))
            {
               // Names are cut at the first separator; a separator at position 0 or none at all
               // skips the name, and the kept part is upper-cased.
               int index = providerName.IndexOf(StringTable.Lookup(-2117075664));
               if (index > 0)
               {
                  providerNames.Add((providerName.Substring(0, index)).ToUpperInvariant());
               }
            }
         }
         providerNames.Sort();
      }
      return providerNames;
   }

   private static bool HasProviders()
   {
      if (!providersChecked)
      {
         // Cached in its own flag so the check is not repeated even when the list turns out empty.
         hasProviders = GetProviderNames().Count > 0;
         providersChecked = true;
      }
      return hasProviders;
   }

   private sealed class ProviderListConverter : StringConverter
   {
      public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
      public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }
      public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
      {
         List<string> providers = new List<string>();
         // The default name comes first, followed by the sorted short names; exclusive values
         // restrict the editor to this list.
         providers.Add(StringTable.Lookup(-2117100764));
         foreach (string provider in ProviderNameSetting.GetProviderNames())
         {
            providers.Add(provider);
         }
         return new StandardValuesCollection(providers);
      }
   }

   private static bool providersChecked;
   private static bool hasProviders;
   private static List<string> providerNames;
}
