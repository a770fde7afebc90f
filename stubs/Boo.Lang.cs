// Stand-in for the UnityScript runtime (Boo.Lang): only what the scripts call.
namespace Boo.Lang.Runtime;

public static class RuntimeServices {
   public static string op_Addition (string text, object value) {
      return text + value;
   }
}
