// Stand-in for Keiwando's BigInteger (namespace Keiwando.BigInteger): hands on to System.Numerics.BigInteger.
namespace Keiwando.BigInteger
{
    public class BigInteger
    {
        readonly System.Numerics.BigInteger value;

        public BigInteger(string digits) => value = System.Numerics.BigInteger.Parse(digits);

        BigInteger(System.Numerics.BigInteger value) => this.value = value;

        public static implicit operator BigInteger(long value) => new BigInteger(value);

        public static int Compare(BigInteger a, BigInteger b) => System.Math.Sign(System.Numerics.BigInteger.Compare(a.value, b.value));
    }
}
