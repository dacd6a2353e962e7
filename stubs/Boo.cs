// Stand-in for Boo's runtime library (Boo.Lang.Runtime), which no package registry serves: only
// the call that the scripts make.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static bool EqualityOperator(object lhs, object rhs)
		{
			return Equals(lhs, rhs);
		}
	}
}
