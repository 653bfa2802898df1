// Stand-in for the Boo runtime (Boo.Lang.dll) that decompiled UnityScript calls: only the member
// that the scripts in src/ use. Boo's `+` with a string operand joins both operands as text.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(object lhs, object rhs)
		{
			return string.Concat(lhs, rhs);
		}
	}
}
