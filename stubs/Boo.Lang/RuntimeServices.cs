// Stand-in for Boo's runtime (Boo.Lang.Runtime), which no registry serves here: only op_Addition,
// which the shop scripts use to join a text and a number ("OBJECTBUY" + 3 gives "OBJECTBUY3").
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition (object lhs, object rhs)
		{
			return "" + lhs + rhs;
		}
	}
}
