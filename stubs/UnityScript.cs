// Stand-in for the UnityScript runtime (Boo.Lang and UnityScript.Lang) that the engine ships beside
// scripts converted from UnityScript.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string left, string right)
        {
            return left + right;
        }
    }
}

namespace UnityScript.Lang
{
}
