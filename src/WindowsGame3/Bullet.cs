/*
 * Manages the player's shots as a static pool shared with Enemy, which reads Rectanlges for its
 * hit tests, so LoadContent must create the pool before any Update runs. Spirit is updated earlier
 * in the same frame and sets Location while Space is held. Update then fills one slot per frame in
 * round-robin order and moves every shot up 10 pixels.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace WindowsGame3
{
    class Bullet :Game
    {
        Texture2D texture;
        static Rectangle[] rectanlges;
        static Point location;
        int index;
        public static Rectangle[] Rectanlges { get { return rectanlges; } set { rectanlges = value; } }
        public static Point Location { get { return location; } set { location = value; } }
        public Bullet(GameEngine ge)
            : base(ge)
        {}
        public override void LoadContent(ContentManager content)
        {
            base.LoadContent(content);
            texture = content.Load<Texture2D>("bullet");
            rectanlges = new Rectangle[bulletCount];
            
        }
        public override void Update(KeyboardState input)
        {
            base.Update(input);
            if (input.IsKeyDown(Keys.Space))
            {
                index = index < rectanlges.Length ? index : 0;
                // A slot is reusable once its shot is at Y 0 or above the top edge; fresh slots
                // start at Y 0, so every slot is free at first.
                if (rectanlges[index].Y <= 0)
                {
                    int X = 0, Y = 0;
                    if (index % 2 != 0) { X = location.X + 50; Y = location.Y; }
                    else { X = location.X; Y = location.Y; }
                    rectanlges[index] = new Rectangle(X,Y, 9, 20);
                }
                index++;
            }
            for(int i=0;i<rectanlges.Length;i++)
            {
                // Setting X to -1 keeps spent shots out of Enemy's hit test, which needs a shot X
                // greater than an enemy X of at least 0.
                if (rectanlges[i].Y <=-10) rectanlges[i].X = -1;
                rectanlges[i].Y -= 10;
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
