/*
 * Draws the scrolling background at the bottom of the chain. It lays a 25 by 25 grid of 32-pixel
 * water tiles, 800 by 800 pixels, over the 800 by 600 window and slides two clouds down.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace WindowsGame3
{
    class Map : GameEngine
    {
        public const int mapSize = 25;

        Texture2D texture;
        Texture2D cloud1;
        Texture2D cloud2;

        Point cloudOffset = new Point();
        Rectangle rectcloud1;
        Rectangle rectcloud2;

        public override void LoadContent(ContentManager content)
        {
            texture = content.Load<Texture2D>("waterbg");
            cloud1 = content.Load<Texture2D>("cloud");
            cloud2 = content.Load<Texture2D>("cloud2");
        }
        public override void Update(KeyboardState input)
        {
            // Clouds move down 1 pixel per frame, and both rectangles end at cloudOffset.Y. The
            // offset wraps at Y 1151, once the taller cloud's top, 1151 minus 405 = 746, is below
            // the window.
            if (cloudOffset.Y - 450 > 700) cloudOffset.Y = 0;
            cloudOffset.Y +=1;
            rectcloud1 = new Rectangle(130, cloudOffset.Y-89, 255, 89);
            rectcloud2 = new Rectangle(600, cloudOffset.Y-405, 207, 405);
        }
        public override void Draw(SpriteBatch spritebatch)
        {
            for (int i = 0; i < mapSize; i++)
            {
                for (int j = 0; j < mapSize; j++)
                {
                    spritebatch.Draw(texture, new Rectangle(j * 32, i * 32, 32, 32), Color.AliceBlue);
                }
                spritebatch.Draw(texture, new Rectangle(0, i * 32, 32, 32), Color.AliceBlue);
            }
            spritebatch.Draw(cloud1, rectcloud1, Color.Beige);
            spritebatch.Draw(cloud2, rectcloud2, Color.Beige);
        }
    }
}
