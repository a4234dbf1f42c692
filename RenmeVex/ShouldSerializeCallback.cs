/// <summary>
/// Answers a yes/no question about a settings object (read-only, should serialize).
/// </summary>
public delegate bool ShouldSerializeCallback(object 数据);
