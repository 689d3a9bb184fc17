/*
 * Forms a decorator base: each layer wraps an inner GameEngine and forwards LoadContent, Update
 * and Draw to it before doing its own work, so the innermost layer updates first and draws
 * underneath. The static integral and dieCount are the score and death counters shared by every
 * layer.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace WindowsGame3
{
    abstract class Game:GameEngine
    {
        public static int integral = 0;
        public static int dieCount = 0;
        GameEngine ge;
        SpriteFont sf;
        Texture2D texture;
        public int  bulletCount = 8;
        public Game(GameEngine ge)
        {
            this.ge = ge;
        }
        public override void LoadContent(ContentManager content)
        {
            ge.LoadContent(content);
            sf = content.Load<SpriteFont>("SpriteFont1");
            texture = content.Load<Texture2D>("waterbg");
        }
        public override void Update(KeyboardState input)
        {
            ge.Update(input);
        }
        public override void  Draw(SpriteBatch spritebatch)
        {
            ge.Draw(spritebatch);
            // Covers a 128 by 64 pixel corner behind the counters; this runs once per layer, so
            // the panel and text are drawn again over each inner layer's sprites.
            for (int i = 0; i < 2; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    spritebatch.Draw(texture,new Rectangle (j*32,i*32,32,32),Color.AliceBlue );
                }
                spritebatch.Draw(texture, new Rectangle(0, i * 32, 32, 32), Color.AliceBlue);
            }
            spritebatch.DrawString(sf,"Integral:"+string.Format("{0}", integral ),new Vector2(1,1),Color.Beige );
            spritebatch.DrawString(sf, "DieCount:" + string.Format("{0}", dieCount), new Vector2(1, 20), Color.Beige);
        }
    }
}
