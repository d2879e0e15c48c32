// Stand-in for the Boo runtime that came with Unity's script compilers: edition B's AIComputer and InGamePanel only
// import its namespaces (Boo.Lang, Boo.Lang.Runtime) and use nothing in them.
namespace Boo.Lang.Runtime { }
