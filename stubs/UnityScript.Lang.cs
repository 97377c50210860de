// Stand-in for the engine's UnityScript.Lang namespace, which the scripts import. It holds no type;
// an empty namespace is only seen when it is compiled with the scripts, so src/ compiles this file.
namespace UnityScript.Lang
{
}
