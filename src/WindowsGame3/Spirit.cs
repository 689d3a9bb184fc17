/*
 * Moves and animates the player from the arrow or WASD keys, 6 pixels per frame, and keeps the
 * position in a static point that Bullet, EnemyBullet and Enemy read for firing and collisions.
 * Because this is the innermost layer, its Update runs before theirs in each frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace WindowsGame3
{
    class Spirit:Game
    {
        static Point spiritLocation =new Point();
        Texture2D texture;
        Rectangle rectanle;
        Rectangle cutout;
        int index;
        public static Point SpiritLocation { get { return spiritLocation; } set { spiritLocation = value; } }
        public Spirit(GameEngine ge):base(ge)
        {}
        public override void LoadContent(ContentManager content)
        {
            base.LoadContent(content);
            texture = content.Load<Texture2D>("Spirit");
        }
        public override void Update(KeyboardState input)
        {
            base.Update(input);


            if (input.IsKeyDown(Keys.Up) || input.IsKeyDown(Keys.W))
            {
                // Each bound is clamped before the step, so the player can overshoot slightly:
                // from Y -2 it is reset to 1 and then moved to -5, giving a range of -5 to 506 in
                // Y and -5 to 736 in X.
                if (spiritLocation.Y < 0) spiritLocation.Y = 1;
                spiritLocation.Y -= 6;
            }
            if (input.IsKeyDown(Keys.Down) || input.IsKeyDown(Keys.S))
            {
                if (spiritLocation.Y > 500) spiritLocation.Y = 500;
                spiritLocation.Y += 6;

            }
            if (input.IsKeyDown(Keys.Left) || input.IsKeyDown(Keys.A))
            {
                if (spiritLocation.X < 0) spiritLocation.X = 1;
                spiritLocation.X -= 6;
            }
            if (input.IsKeyDown(Keys.Right) || input.IsKeyDown(Keys.D))
            {
                if (spiritLocation.X > 730) spiritLocation.X = 730;
                spiritLocation.X += 6;
            }
            if (input.IsKeyDown(Keys.Space))
            {
                Bullet.Location = spiritLocation;
            }
            rectanle = new Rectangle(spiritLocation.X, spiritLocation.Y, 65, 95);
            // The sprite sheet has three 65-pixel frames, picked in turn at source X 0, 65 and
            // 130.
            index = index < 3 ? index : 0;
            cutout = new Rectangle(index*65, 0, 65, 95);
            index++;
        }
        public override void Draw(SpriteBatch spritebatch)
        {
            base.Draw(spritebatch);
            spritebatch.Draw(texture, rectanle,cutout, Color.AliceBlue);   
        }
    }
}
