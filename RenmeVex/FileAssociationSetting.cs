/*
 * Provider setting for a file-based source whose provider defaults to one value and, when a second
 * provider class is registered on the machine, can switch to it. In that case the provider
 * property becomes an editable two-choice list, and until a provider is set explicitly the ending
 * of the file value picks it automatically. The setting also requires a non-empty file value,
 * shows one property as password text, and leaves that property's value out of the built
 * connection string.
 */
using System;
using System.ComponentModel;
using Microsoft.Win32;

public sealed class FileAssociationSetting : DefaultedSetting
{
   public const string CLIENT_IP_ADDRESS_KEY = "ClientIPAddress";
   public const string PORT_NUMBER_KEY = "PortNumber";
   public const string REPOSITORY_KEY = "Repository";
   public const string DISABLE_FILE_CACHING_KEY = "DisableFileCaching";

   public FileAssociationSetting()
      : base(StringTable.Lookup(-2117100684))
   {
      // The base constructor writes the default provider through the overridden SetItem, which can
      // mark the provider as chosen; resetting here lets the file value drive the choice again.
      providerChosen = false;
      ApplyCachingDefault();
   }

   public override void ResetState()
   {
      base.ResetState();
      // Same reason as in the constructor, since the base reset reapplies the default through
      // SetItem.
      providerChosen = false;
      ApplyCachingDefault();
   }

   /// <summary>
   /// SettingsControl reads the caching flag as a bool, so it always has a value (on, as the check box starts).
   /// </summary>
   private void ApplyCachingDefault()
   {
      // base.SetItem stores the flag without running this class's key checks; the key joins the
      // visualizer name and the flag name with a slash.
      base.SetItem(BubbleVisualizer.NAME_BUBBLE_VISUALIZER + "/" + DISABLE_FILE_CACHING_KEY, true);
   }

   public override void SetItem(string propertyName, object value)
   {
      base.SetItem(propertyName, value);

      // The provider key is compared ignoring case, the file key below exactly.
      if (string.Equals(propertyName, StringTable.Lookup(-2117100924), StringComparison.OrdinalIgnoreCase))
      {
         // A real value marks the provider as chosen, but only when the alternate provider is
         // registered; null or DBNull clears the choice so the file value can set it again.
         if (value != null && value != DBNull.Value)
            OnProviderChanged(GetValues(), EventArgs.Empty);
         else
            providerChosen = false;
      }

      if (string.Equals(propertyName, StringTable.Lookup(-2117094171), StringComparison.Ordinal))
         OnFileNameChanged(GetValues(), EventArgs.Empty);
   }

   public override void RemoveItem(string propertyName)
   {
      base.RemoveItem(propertyName);

      // Removing the provider clears the explicit choice, and a removed file value re-runs
      // automatic selection.
      if (string.Equals(propertyName, StringTable.Lookup(-2117100924), StringComparison.OrdinalIgnoreCase))
         providerChosen = false;
      if (string.Equals(propertyName, StringTable.Lookup(-2117094171), StringComparison.Ordinal))
         OnFileNameChanged(GetValues(), EventArgs.Empty);
   }

   public override void ResetItem(string propertyName)
   {
      base.ResetItem(propertyName);

      if (string.Equals(propertyName, StringTable.Lookup(-2117100924), StringComparison.OrdinalIgnoreCase))
         providerChosen = false;
      if (string.Equals(propertyName, StringTable.Lookup(-2117094171), StringComparison.Ordinal))
         OnFileNameChanged(GetValues(), EventArgs.Empty);
   }

   public override bool IsComplete()
   {
      if (!base.IsComplete())
         return false;
      if (!(GetValues()[StringTable.Lookup(-2117094171)] is string) || (GetValues()[StringTable.Lookup(-2117094171)] as string).Length == 0)
         return false;
      return true;
   }

   public override void Validate()
   {
      string value = GetValues()[StringTable.Lookup(-2117094171)] as string;
      // Checked before base validation, so a missing file value is reported first.
      if (value == null || value.Length == 0)
         throw new InvalidOperationException(StringTable.Lookup(-2117100613));
      base.Validate();
   }

   public override string GetConnectionString()
   {
      string savedValue = null;
      // Only a value that exists and would be serialized is pulled out; otherwise the string is
      // built unchanged.
      if (GetValues().ContainsKey(StringTable.Lookup(-2117094203)) && GetValues().ShouldSerialize(StringTable.Lookup(-2117094203)))
      {
         savedValue = GetValues()[StringTable.Lookup(-2117094203)] as string;
         GetValues().Remove(StringTable.Lookup(-2117094203));
      }

      // The base builds the string while the value is absent, so it is left out of the result.
      string toReturn = base.GetConnectionString();

      // Put back afterward so the setting keeps the value.
      if (savedValue != null)
         GetValues()[StringTable.Lookup(-2117094203)] = savedValue;

      return toReturn;
   }

   protected override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
   {
      PropertyDescriptorCollection toReturn = base.GetProperties(attributes);

      // The base has already wrapped the provider descriptor in read-only mode; it is unlocked
      // here unless this object is itself in read-only mode.
      if (IsAlternateProviderRegistered())
      {
         DescriptorWrapper providerDescriptor = toReturn.Find(StringTable.Lookup(-2117100924), true) as DescriptorWrapper;
         if (providerDescriptor != null)
         {
            if (!IsReadOnlyMode())
               providerDescriptor.SetIsReadOnly(false);

            providerDescriptor.SetConverter(typeof(AssociationConverter));
            // Edits through the property editor mark the provider as chosen, stopping automatic
            // selection from the file value.
            providerDescriptor.AddValueChanged(GetValues(), new EventHandler(OnProviderChanged));
         }

         PropertyDescriptor fileDescriptor = toReturn.Find(StringTable.Lookup(-2117100601), true);
         if (fileDescriptor != null)
         {
            int index = toReturn.IndexOf(fileDescriptor);
            PropertyDescriptor[] newProps = new PropertyDescriptor[toReturn.Count];
            toReturn.CopyTo(newProps, 0);
            // The file descriptor is wrapped so a value-changed handler can be attached, then a
            // new read-only collection is built from the edited array.
            newProps[index] = new DescriptorWrapper(fileDescriptor);
            newProps[index].AddValueChanged(GetValues(), new EventHandler(OnFileNameChanged));
            toReturn = new PropertyDescriptorCollection(newProps, true);
         }
      }

      PropertyDescriptor secretDescriptor = toReturn.Find(StringTable.Lookup(-2117094203), true);
      if (secretDescriptor != null)
      {
         int index = toReturn.IndexOf(secretDescriptor);
         PropertyDescriptor[] newProps = new PropertyDescriptor[toReturn.Count];
         toReturn.CopyTo(newProps, 0);
         // Shown as password text, so editors mask the value.
         newProps[index] = new DescriptorWrapper(secretDescriptor, new Attribute[] { PasswordPropertyTextAttribute.Yes });
         toReturn = new PropertyDescriptorCollection(newProps, true);
      }
      return toReturn;
   }

   private sealed class AssociationConverter : StringConverter
   {
      /// <summary>
      /// Exclusive standard values make the editor offer only the two providers below, the default
      /// first.
      /// </summary>
      public override bool GetStandardValuesSupported(ITypeDescriptorContext context) { return true; }
      public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) { return true; }
      public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
      {
         string[] providers = new string[2];
         providers[0] = StringTable.Lookup(-2117100684);
         providers[1] = StringTable.Lookup(-2117100710);
         return new StandardValuesCollection(providers);
      }
   }

   private static bool IsAlternateProviderRegistered()
   {
      // The registry is checked once per process and the result cached in static fields; the key
      // is opened only to test that it exists and is closed in finally.
      if (!alternateChecked)
      {
         RegistryKey rk = null;
         try
         {
            rk = Registry.ClassesRoot.OpenSubKey(StringTable.Lookup(-2117100710));
            alternateRegistered = rk != null;
         }
         finally
         {
            if (rk != null)
               rk.Close();
         }
         alternateChecked = true;
      }
      return alternateRegistered;
   }

   private void OnProviderChanged(object sender, EventArgs e)
   {
      if (IsAlternateProviderRegistered())
         providerChosen = true;
   }

   private void OnFileNameChanged(object sender, EventArgs e)
   {
      // Automatic choice applies only while no provider has been set explicitly.
      if (IsAlternateProviderRegistered() && !providerChosen)
      {
         string extension = GetItem(StringTable.Lookup(-2117094171)) as string;

         if (extension != null)
         {
            // Trimming and upper-casing make the ending test ignore surrounding spaces and letter
            // case.
            extension = extension.Trim().ToUpperInvariant();

            // base.SetItem is used so the automatic choice is not taken as an explicit one;
            // through the override it would set providerChosen and stop further updates.
            if (extension.EndsWith(StringTable.Lookup(-2117100586), StringComparison.Ordinal))
               base.SetItem(StringTable.Lookup(-2117100924), StringTable.Lookup(-2117100710));
            else
               base.SetItem(StringTable.Lookup(-2117100924), StringTable.Lookup(-2117100684));
         }
      }
   }

   private static bool alternateRegistered;
   private static bool alternateChecked;
   /// <summary>
   /// True once a provider was set explicitly, which blocks automatic selection from the file
   /// value.
   /// </summary>
   private bool providerChosen;
}
