/// <summary>
/// A provider setting with a fixed default provider that counts as complete only when the base
/// check passes and two further keys each hold a non-empty string.
/// </summary>
public sealed class ConnectionSetting : DefaultedSetting
{
   public ConnectionSetting()
      : base(StringTable.Lookup(-2117100698))
   {
   }

   public override bool IsComplete()
   {
      if (!base.IsComplete())
         return false;
      if (!(GetValues()[StringTable.Lookup(-2117094171)] is string) || (GetValues()[StringTable.Lookup(-2117094171)] as string).Length == 0)
         return false;
      if (!(GetValues()[StringTable.Lookup(-2117094153)] is string) || (GetValues()[StringTable.Lookup(-2117094153)] as string).Length == 0)
         return false;
      return true;
   }
}
