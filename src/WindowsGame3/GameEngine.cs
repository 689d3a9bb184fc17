/*
 * Defines the three calls that the Map and every layer implement, so Game1 can drive the whole
 * wrapped chain through one reference.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace WindowsGame3
{
    abstract class GameEngine
    {
        public abstract void  LoadContent(ContentManager content);
        public abstract void Update(KeyboardState input);
        public abstract void Draw(SpriteBatch spritebatch);
    }
}
