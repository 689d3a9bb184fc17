/*
 * Hosts the XNA game loop and passes each load, update and draw to a layer chain built in the
 * constructor, with Enemy outermost and Map innermost. It also sets the player's start point and a
 * window size of 800 by 600.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace WindowsGame3
{
    /// <summary>
    /// 这是游戏的主类。
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        Game game;
        public Game1()
        {  
            Spirit.SpiritLocation = new Point(400, 500);
            // The wrapping order is the run order: Map, Spirit, Bullet, EnemyBullet and then Enemy
            // update and draw in that sequence, and the layers' shared statics rely on it.
            GameEngine ge = new Map();
            game = new Spirit(ge);
            game = new Bullet(game);
            game = new EnemyBullet(game);
            game = new Enemy(game);
            graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferHeight = 600;
            graphics.PreferredBackBufferWidth = 800;
            Content.RootDirectory = "Content";
        }
        protected override void Initialize()
        {
            base.Initialize();
        }
        protected override void LoadContent()// 加载你的图形内容
        {
            // 创建一个新的SpriteBatch，可以用它来绘制纹理。
            spriteBatch = new SpriteBatch(GraphicsDevice);

            // Loading the chain here creates the static shot pools that Enemy.Update reads, so
            // this has to happen before the first Update.
            game.LoadContent(Content);
        }
        protected override void UnloadContent()
        {
        }
        protected override void Update(GameTime gameTime)
        {
            //更新你的游戏状态
            // 允许游戏退出
            if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed)
            this.Exit();
            // One keyboard snapshot is passed down, so every layer sees the same keys in this
            // frame.
            KeyboardState input = Keyboard.GetState();
            game.Update(input);
            base.Update(gameTime);
        }
        protected override void Draw(GameTime gameTime)
        {
            // 使用机器游戏平台的颜色清理屏幕，并进行绘制

            GraphicsDevice.Clear(Color.CornflowerBlue);

            spriteBatch.Begin();
            game.Draw(spriteBatch);
            spriteBatch.End();
            base.Draw(gameTime);
        }
    }
}
