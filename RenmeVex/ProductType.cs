/// <summary>
/// 产品类型 (3 bits of a licence key).
/// </summary>
public enum ProductType
{
	RenmeVex
}
