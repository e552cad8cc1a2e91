// Declares the namespace Debugger, which UIDepth.cs and UnitySingleton.cs name in a using; it
// holds nothing here. An empty namespace is only seen within its own project, so it lives in src.
namespace Debugger
{
}
