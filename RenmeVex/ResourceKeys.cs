/// <summary>
/// Shared ResourceKey instances, each created once from a StringTable lookup when the class is
/// first initialized. The fields are public and not readonly, and ResourceKey has SetValue, so a
/// change to any of them is seen by every user.
/// </summary>
public static class ResourceKeys {
    public static ResourceKey TitleKey = new ResourceKey(StringTable.Lookup(-2117093215));
    public static ResourceKey HeaderKey = new ResourceKey(StringTable.Lookup(-2117093198));
    public static ResourceKey FooterKey = new ResourceKey(StringTable.Lookup(-2117093224));
    public static ResourceKey PromptKey = new ResourceKey(StringTable.Lookup(-2117093143));
    public static ResourceKey ErrorKey = new ResourceKey(StringTable.Lookup(-2117093176));
    public static ResourceKey WarningKey = new ResourceKey(StringTable.Lookup(-2117093079));
    public static ResourceKey InfoKey = new ResourceKey(StringTable.Lookup(-2117093106));
    public static ResourceKey NoticeKey = new ResourceKey(StringTable.Lookup(-2117093009));
    public static ResourceKey FallbackKey = new ResourceKey(StringTable.Lookup(-2117092998));
}
