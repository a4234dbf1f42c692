/// <summary>
/// Mutable wrapper for one string value, read with GetValue and replaced with SetValue.
/// </summary>
public sealed class ResourceKey {
    private string _value;

    public ResourceKey(string value) {
        _value = value;
    }

    public string GetValue() {
        return _value;
    }

    public void SetValue(string value) {
        _value = value;
    }
}
