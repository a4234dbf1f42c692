/// <summary>
/// 私钥参数: a PairKey with the two primes, their exponents and the coefficient, so BitBlockCodec
/// can work per prime (Chinese remainder). No such key is in this tree.
/// </summary>
internal sealed class fw : PairKey
{
	private readonly gi p, qv, dp, dq, qInv;

	public fw(gi 模数, gi 指数, gi p, gi qv, gi dp, gi dq, gi qInv) : base(true, 模数, 指数)
	{
		this.p = p;
		this.qv = qv;
		this.dp = dp;
		this.dq = dq;
		this.qInv = qInv;
	}

	public gi bcz() { return p; }
	public gi bda() { return qv; }
	public gi bdb() { return dp; }
	public gi bdc() { return dq; }
	public gi bdd() { return qInv; }
}
