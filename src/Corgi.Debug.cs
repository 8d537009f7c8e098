// The project's debug namespace: nodes import it, and nothing in it is used by them.
namespace Corgi.Debug
{
}
