// Stand-in for XNA's Microsoft.Xna.Framework.GamerServices (the Xbox LIVE sign-in
// service), which MonoGame does not ship. The game only names the namespace in its
// using lines and calls nothing of it, so the stand-in declares the namespace alone.
namespace Microsoft.Xna.Framework.GamerServices
{
}
