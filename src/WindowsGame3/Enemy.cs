/*
 * Moves ten falling enemies, scores the player's hits and kills the player on contact, all through
 * static state shared with the other layers. Its Update body runs last in the chain, after Bullet
 * and EnemyBullet have moved their shots. Hits therefore use this frame's shot positions, and the
 * firing point it sets is only used by EnemyBullet on the next frame.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace WindowsGame3
{
    class Enemy:Game
    {
        Random random = new Random(13213);
        Texture2D texture;
        Rectangle cutout;
        Rectangle[] rectangles = new Rectangle[10];
        int index;
        public Enemy(GameEngine ge):base(ge)
        {   
            for (int i = 0; i < rectangles.Length; i++)
            {
                rectangles[i] = new Rectangle(random.Next(1000), random.Next(1000) - 1000, 40, 55);
            }
        }
        public override void LoadContent(ContentManager content)
        {
            base.LoadContent(content);
            texture = content.Load<Texture2D>("enemy");
        }
        public override void Update(KeyboardState input)
        {
            base.Update(input);
            for (int i = 0; i < rectangles.Length; i++)
            {
                if (rectangles[i].Y < 500)
                {
                    // Speed steps stack because the tests are not exclusive: integral 600 adds 3
                    // then 4, which is 7 pixels per frame, and above 1000 the total is 12.
                    if (integral <= 100) rectangles[i].Y +=2;
                    if (integral > 100) rectangles[i].Y += 3;
                    if (integral > 500) rectangles[i].Y += 4;
                    if (integral > 1000) rectangles[i].Y += 5;
                }
             else
                {
                 rectangles[i].Y =0;
                 }
                // Next(1, 10) returns 1 to 9, so enemy 0 never sets the firing point; when several
                // enemies match in one frame, the last one wins.
                if (i == random.Next(1,rectangles.Length))
                {
                    
                    EnemyBullet.Location = new Point(rectangles[i].X, rectangles[i].Y);
                }
                for (int j = 0; j < Bullet.Rectanlges.Length; j++)
                {
                    // A hit needs the shot's X strictly inside the enemy's 40-pixel width and its
                    // Y within the 55 pixels above the enemy's Y; the enemy restarts at -100 and
                    // adds 2 to the score.
                    if (Bullet.Rectanlges[j].X > rectangles[i].X && Bullet.Rectanlges[j].X < rectangles[i].X + 40 && Bullet.Rectanlges[j].Y < rectangles[i].Y && Bullet.Rectanlges[j].Y > rectangles[i].Y - 55)
                {
                    rectangles[i].Y = -100;
                    integral += 2;
                }
                }
                if (Spirit.SpiritLocation.X+20 > rectangles[i].X&& Spirit.SpiritLocation.X+20 < rectangles[i].X + 32 && Spirit.SpiritLocation.Y <rectangles[i].Y && rectangles[i].Y < Spirit.SpiritLocation.Y + 95)
                {
                    Spirit.SpiritLocation = new Point(400, 500);
                    dieCount++;
                }
            }
            index = index < 3 ? index : 0;
            cutout = new Rectangle(index * 40, 0, 40, 55);
            index++;
        }

        public override void Draw(SpriteBatch spritebatch)
        {
            base.Draw(spritebatch);
            for (int i = 0; i < rectangles.Length; i++)
            {
                spritebatch.Draw(texture, rectangles[i],cutout, Color.AliceBlue);
            }
        }
    }
}
