/*
 * Base for dictionary-backed provider settings, with a read-only mode that changes how the
 * provider property is described and a helper that lists installed OLE DB providers by a registry
 * value for each. A setting is complete once the provider key holds a non-empty string.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using Microsoft.Win32;

public class ProviderSettingBase : DictionaryDescriptor
{
   public ProviderSettingBase()
      : base(StringTable.Lookup(-2117100868))
   {
   }

   public bool IsReadOnlyMode()
   {
      return readOnlyMode;
   }

   public void SetReadOnlyMode(bool value)
   {
      readOnlyMode = value;
   }

   public override bool IsComplete()
   {
      if (!(GetValues()[StringTable.Lookup(-2117100924)] is string) || (GetValues()[StringTable.Lookup(-2117100924)] as string).Length == 0)
         return false;
      return true;
   }

   protected override System.ComponentModel.PropertyDescriptorCollection GetProperties(Attribute[] attributes)
   {
      System.ComponentModel.PropertyDescriptorCollection toReturn = base.GetProperties(attributes);

      // In read-only mode the provider descriptor is wrapped with a ReadOnly attribute and
      // NeverReadOnly as its read-only evaluator; derived settings find this wrapper and may
      // unlock it.
      if (readOnlyMode)
      {
         System.ComponentModel.PropertyDescriptor propDescriptor = toReturn.Find(StringTable.Lookup(-2117100924), true);
         if (propDescriptor != null)
         {
            int index = toReturn.IndexOf(propDescriptor);
            System.ComponentModel.PropertyDescriptor[] newProps = new System.ComponentModel.PropertyDescriptor[toReturn.Count];
            toReturn.CopyTo(newProps, 0);
            newProps[index] = new DescriptorWrapper(propDescriptor, new Attribute[] { System.ComponentModel.ReadOnlyAttribute.Yes });
            (newProps[index] as DescriptorWrapper).SetReadOnlyEvaluator(new ShouldSerializeCallback(NeverReadOnly));
            toReturn = new System.ComponentModel.PropertyDescriptorCollection(newProps, true);
         }
      }
      return toReturn;
   }

   public static List<string> GetOleDbProviderNames()
   {
      // The enumerator COM class is resolved from its CLSID and its rows read through
      // OleDbEnumerator.
      Type enumType = Type.GetTypeFromCLSID(OleDbClassIds.Enumerator);

      Dictionary<string, string> toReturn = new Dictionary<string, string>();
      using (OleDbDataReader enumerator = OleDbEnumerator.GetEnumerator(enumType))
      {
         while (enumerator.Read())
         {
            int type = (int)enumerator[StringTable.Lookup(-2117100907)];
            // Only rows of types 1 and 3 are kept, and using names as dictionary keys drops
            // duplicates.
            if (type == 1 || type == 3)
               toReturn[enumerator[StringTable.Lookup(-2117100826)] as string] = null;
         }
      }

      List<string> values = new List<string>(toReturn.Count);
      using (RegistryKey providers = Registry.ClassesRoot.OpenSubKey(StringTable.Lookup(-2117100814)))
      {
         foreach (KeyValuePair<string, string> provider in toReturn)
         {
            // Each name's subkey with the suffix appended is opened; names without one are
            // skipped, the rest contribute that key's default value.
            using (RegistryKey rk = providers.OpenSubKey(provider.Key + StringTable.Lookup(-2117100858)))
            {
               if (rk != null)
                  values.Add(rk.GetValue(null) as string);
            }
         }
      }
      values.Sort();
      // Every occurrence of one excluded name is removed after sorting, not just the first.
      while (values.Contains(StringTable.Lookup(-2117100844)))
         values.Remove(StringTable.Lookup(-2117100844));
      return values;
   }

   private bool NeverReadOnly(object data)
   {
      return false;
   }

   private bool readOnlyMode;
}
