/*
 * Fires six homing enemy shots from the point Enemy chose on the previous frame and tests each
 * shot against the player's box. The pool is created in LoadContent with two fewer slots than
 * bulletCount and is refilled one slot per frame in round-robin order.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace WindowsGame3
{
    class EnemyBullet:Game
    {
        Texture2D texture;
        static Rectangle[] rectanlges;
        static Point location;
        int index;
        public static Rectangle[] Rectanlges { get { return rectanlges; } set { rectanlges = value; } }
        public static Point Location { get { return location; } set { location = value; } }
        public EnemyBullet(GameEngine ge)
            : base(ge)
        { }
        public override void LoadContent(ContentManager content)
        {
            base.LoadContent(content);
            texture = content.Load<Texture2D>("bullet");
            rectanlges = new Rectangle[bulletCount-2];
        }
        public override void Update(KeyboardState input)
        {
            base.Update(input);
            index = index < rectanlges.Length ? index : 0;
            // Only a slot at Y 700 or lower is refilled, so the default slots at Y 0 have to fall
            // first: after 117 frames of 6 pixels they reach 702, and only then do the first shots
            // appear.
            if(rectanlges[index].Y>=700)
            {
                rectanlges[index] = new Rectangle(location.X + 10, location.Y, 9, 20);
            }
            index++;

            for (int i = 0; i < rectanlges.Length; i++)
            {
                if (rectanlges[i].Y >= 700) rectanlges[i].X = -1;
                // Shots drift 1 pixel per frame toward the player's X while falling 6 pixels.
                if (rectanlges[i].X < Spirit.SpiritLocation.X)
                {
                    rectanlges[i].X += 1;
                }
                if (rectanlges[i].X > Spirit.SpiritLocation.X)
                {
                    rectanlges[i].X -= 1;
                }
                rectanlges[i].Y += 6;
                // A hit needs the shot inside a 60 by 80 pixel box from the player's top-left
                // corner, bounds inclusive; the player then respawns at (400, 500).
                if (Spirit.SpiritLocation.X <= rectanlges[i].X && Spirit.SpiritLocation.X + 60 >= rectanlges[i].X && Spirit.SpiritLocation.Y <= rectanlges[i].Y && Spirit.SpiritLocation.Y + 80 >= rectanlges[i].Y)
                {
                    dieCount++;
                    Spirit.SpiritLocation = new Point(400, 500);
                }
            }
            
        }
        public override void Draw(SpriteBatch spritebatch)
        {
            base.Draw(spritebatch);
            foreach (Rectangle rectangle in rectanlges)
            {
                spritebatch.Draw(texture, rectangle, Color.AliceBlue);
            }
        }
    }
}
